using VelteTix.Worksite.Extensibility.Commands.Base;
using IMANEXTLib;
using IMANEXT2Lib;
using System.IO;
using IManage;
using VelteTix.Core;

namespace VelteTix.Worksite.Extensibility.Commands
{
    /// <summary>
    /// Contract resolved from the container for the enhanced save dialog; the class's Execute
    /// override is in EnhancedFileSaveCmd.Execute.cs.
    /// </summary>
    public interface IEnhancedFileSaveCmd
        : IExtensibilityCommand<EnhancedFileSaveCmdSettings, EnhancedFileSaveCmdResult>
    {
    }

    /// <summary>
    /// Enhanced File Save dialog
    /// </summary>
    public partial class EnhancedFileSaveCmd
        : ExtensibilityCommandBase<EnhancedFileSaveCmdSettings, EnhancedFileSaveCmdResult>
        , IEnhancedFileSaveCmd
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the EnhancedFileSaveCmd class.
        /// </summary>
        /// <param name="connectionFactory">Worksite connection factory</param>
        public EnhancedFileSaveCmd(IWorksiteConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }

        #endregion
    }
}
