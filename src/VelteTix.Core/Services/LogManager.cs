namespace VelteTix.Core.Services
{
    #region using Statements

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    using log4net.Appender;

    #endregion

    /// <summary>
    ///     Class LogManager
    /// </summary>
    public class LogManager : ILogManager
    {
        #region Fields

        /// <summary>
        ///     The logging last days
        /// </summary>
        private const int m_LoggingLastDays = 28;

        /// <summary>
        ///     The m_log4net base file name
        /// </summary>
        private const string m_Log4netBaseFileName = "m_baseFileName";

        /// <summary>
        ///     The m_appender name
        /// </summary>
        private const string m_AppenderName = "VerboseLogFileAppendder";

        /// <summary>
        ///     The m_default search pattern
        /// </summary>
        private const string m_DefaultSearchPattern = "*";

        /// <summary>
        ///     The m_appender
        /// </summary>
        private RollingFileAppender m_Appender;

        /// <summary>
        ///     The m_search pattern
        /// </summary>
        private string m_SearchPattern;

        /// <summary>
        ///     The m_logging directory
        /// </summary>
        private string m_LoggingDirectory;

        #endregion

        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="LogManager" /> class.
        /// </summary>
        public LogManager()
        {
            // The appender is looked up by this exact name, so renaming it in the log4net
            // configuration makes the constructor throw.
            this.m_Appender = log4net.LogManager.GetRepository()
                                  .GetAppenders()
                                  .FirstOrDefault(x => x.Name == m_AppenderName) as
                              RollingFileAppender;

            if (this.m_Appender == null)
            {
                // Construction fails outright rather than leaving an instance with no appender,
                // because the other members read m_Appender without checking it.
                throw new NotSupportedException("Operation is not supported because no logging is configured.");
            }

            this.m_LoggingDirectory = Path.GetDirectoryName(this.m_Appender.File);

            this.m_SearchPattern = m_DefaultSearchPattern;

            // With a static file name, the configured file's name becomes the search pattern.
            if (this.m_Appender.StaticLogFileName)
            {
                this.m_SearchPattern = Path.GetFileName(this.m_Appender.File);
            }
            else
            {
                // all trick for log files in search folder in case of
                // generation of file names with date/time in file name pattern mode
                var fi = this.m_Appender.GetType()
                    .GetField(m_Log4netBaseFileName, BindingFlags.Instance | BindingFlags.NonPublic);

                // The private base file name is read through reflection by its field name. If
                // log4net has no such field, the pattern stays "*" and every file in the folder is
                // matched.
                if (fi != null)
                {
                    string baseFileName = fi.GetValue(this.m_Appender).ToString();

                    if (!string.IsNullOrEmpty(baseFileName))
                    {
                        var baseFileNameWithoutExt = Path.GetFileNameWithoutExtension(baseFileName);
                        // Dropping the extension lets dated variants match. For example, "app.log"
                        // gives "app*", which matches "app.log2024..." style names.
                        this.m_SearchPattern = baseFileNameWithoutExt + "*";
                    }
                }
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        ///     Gets the logging files.
        /// </summary>
        /// <returns>List{System.String}.</returns>
        public IList<string> GetLoggingFiles()
        {
            IList<string> result = new List<string>();

            try
            {
                var dir = new DirectoryInfo(this.m_LoggingDirectory);
                IEnumerable<FileInfo> files = dir.GetFiles(this.m_SearchPattern);

                foreach (FileInfo file in files)
                {
                    // Dates are compared without their times, so a file last written exactly 28
                    // days before today is still included.
                    if (file.LastWriteTime.Date >= DateTime.Today.AddDays(-m_LoggingLastDays))
                    {
                        result.Add(file.FullName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed. Callers then get the files gathered so far,
                // or an empty list, and never an exception.
                Logger.Default.Error("Exception occurred when searching logging files.", ex);
            }

            return result;
        }

        /// <summary>
        ///     Gets the logging directory.
        /// </summary>
        /// <returns>System.String.</returns>
        public string GetLoggingDirectory()
        {
            // This is worked out from the appender's current File each time, not from the
            // directory cached at construction.
            return Path.GetDirectoryName(this.m_Appender.File);
        }

        #endregion
    }
}
