using IManage;
using VelteTix.Worksite.Extensibility.Commands.Base;

namespace VelteTix.Worksite.Extensibility.Commands.Base
{
    /// <summary>
    /// Base class for IExtensibility commands
    /// </summary>
    /// <typeparam name="TSettings">Type class used to pass setings to the command</typeparam>
    /// <typeparam name="TResult">Type class used to return results from the command execution</typeparam>
    public abstract class ExtensibilityCommandBase<TSettings, TResult>
        : IExtensibilityCommand<TSettings, TResult>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ExtensibilityCommandBase class.
        /// </summary>
        /// <param name="connectionFactory">Worksite connection factory</param>
        protected ExtensibilityCommandBase(IWorksiteConnectionFactory connectionFactory)
        {
            // The connection is fetched once, at construction, and kept for the life of the
            // command, so a command resolved from the container holds the connection it was built
            // with.
            WorksiteConnection = connectionFactory.GetConnection();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the Worksite connection used to interact with Worksite WorkSite
        /// </summary>
        public IWorksiteConnection WorksiteConnection { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="settings">Type class used to pass setings to the command</param>
        /// <returns>Type class used to return results from the command execution</returns>
        public abstract TResult Execute(TSettings settings);
        #endregion
    }

    /// <summary>
    /// Base class for IExtensibility commands
    /// with no results returned by Execute()
    /// </summary>
    /// <typeparam name="TSettings">Type class used to pass setings to the command</typeparam>
    public abstract class ExtensibilityCommandBase<TSettings>
        : IExtensibilityCommand<TSettings>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ExtensibilityCommandBase class.
        /// </summary>
        /// <param name="connectionFactory">Worksite connection factory</param>
        protected ExtensibilityCommandBase(IWorksiteConnectionFactory connectionFactory)
        {
            // Same rule as the two-parameter base: the connection is taken once here and never
            // replaced, because the setter is private.
            WorksiteConnection = connectionFactory.GetConnection();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the Worksite connection used to interact with Worksite WorkSite
        /// </summary>
        public IWorksiteConnection WorksiteConnection { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Executes the command with no results returned
        /// </summary>
        /// <param name="settings">Type class used to pass setings to the command</param>
        public abstract void Execute(TSettings settings = default(TSettings));

        #endregion
    }
}
