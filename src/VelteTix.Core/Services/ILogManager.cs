namespace VelteTix.Core.Services
{
    #region using Statements

    using System.Collections.Generic;

    #endregion

    /// <summary>
    ///     Logging related functions
    /// </summary>
    public interface ILogManager
    {
        #region Public Methods and Operators

        /// <summary>
        ///     Gets the logging files.
        /// </summary>
        /// <returns>List{System.String}.</returns>
        IList<string> GetLoggingFiles();

        /// <summary>
        ///     Gets the logging directory.
        /// </summary>
        /// <returns>System.String.</returns>
        string GetLoggingDirectory();

        #endregion
    }
}
