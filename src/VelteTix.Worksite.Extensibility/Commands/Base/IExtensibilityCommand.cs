using VelteTix.Worksite.Extensibility.Commands.Base;

namespace VelteTix.Worksite.Extensibility.Commands.Base
{
    /// <summary>
    /// The interface for all Extensibility commands
    /// </summary>
    /// <typeparam name="TSettings">Type class used to pass setings to the command</typeparam>
    /// <typeparam name="TResult">Type class used to return results from the command execution</typeparam>
    public interface IExtensibilityCommand<in TSettings, out TResult>
    {
        #region Properties

        /// <summary>
        /// Gets the Worksite connection used to interact with Worksite WorkSite
        /// </summary>
        IWorksiteConnection WorksiteConnection { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="settings">Type class used to pass setings to the command</param>
        /// <returns>Type class used to return results from the command execution</returns>
        TResult Execute(TSettings settings = default(TSettings));
        #endregion
    }

    /// <summary>
    /// The interface for all Extensibility commands
    /// with no results returned by Execute()
    /// </summary>
    /// <typeparam name="TSettings">Type class used to pass setings to the command</typeparam>
    public interface IExtensibilityCommand<in TSettings>
    {
        #region Properties

        /// <summary>
        /// Gets the Worksite connection used to interact with Worksite WorkSite
        /// </summary>
        IWorksiteConnection WorksiteConnection { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Executes the command with no results returned
        /// </summary>
        /// <param name="settings">Type class used to pass setings to the command</param>
        void Execute(TSettings settings);
        #endregion
    }
}
