using System;
using VelteTix.Core;
using VelteTix.Worksite.Extensibility;

namespace VelteTix.Worksite.Extensibility.Commands
{
    /// <summary>
    /// Settings for the New Version Dialog
    /// </summary>
    public class CopyNewVersionWhenCheckedOutCmdSettings
    {
        /// <summary>
        /// Id of the previoous version of the document
        /// the settings were taken from
        /// </summary>
        public string DocumentId { get; set; }

        /// <summary>
        /// Handle to window calling this command implementation
        /// </summary>
        public int WindowHandle { get; set; }

        /// <summary>
        /// Serialises the settings as JSON, so logging an instance shows every property value.
        /// </summary>
        public override string ToString()
        {
            return this.ToJson();
        }
    }
}
