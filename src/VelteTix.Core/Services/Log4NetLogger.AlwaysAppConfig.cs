using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Permissions;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace VelteTix.Core.Services
{
    /// <summary>
    /// A default Logger implementation that uses Log4Net.
    /// Will use an external logging configuration file if one
    /// is present. Otherwise the application configuration is used.
    /// </summary>
    public class Log4NetLogger : ILogger
    {
        /// <summary>
        /// Instance of the Log4Net logger.
        /// </summary>
        private ILog _logger;
        /// <summary>
        /// These three fields feed the LoggingEvent built in WriteToLog, and
        /// AssertLocalLoggerAndLevels refreshes them every time _logger changes.
        /// </summary>
        private log4net.Repository.ILoggerRepository _loggerRepository;
        private log4net.Core.ILogger _loggerImpl;
        private string _loggerName;
        /// <summary>
        /// This is the stack boundary type given to log4net. Location info such as %method is taken
        /// from the frame just above the last frame of this type, so calls coming in through the
        /// Logger wrapper report the code that called the wrapper.
        /// </summary>
        private readonly Type _loggerTypeBoundary = typeof (Logger);

        /// <summary>
        /// The constructor configures the repository only when it was not configured yet, and
        /// binds the default log4net logger either way; Configure(loggerName) rebinds it by name,
        /// as Logger.For does.
        /// </summary>
        public Log4NetLogger()
        {
           Configure();
        }

        ///<summary>
        /// true if the logger is configured for the debug level of messages
        ///</summary>
        public bool IsDebugEnabled { get; private set; }

       
        ///<summary>
        /// true if the logger is configured for the info level of messages
        ///</summary>
        public bool IsInfoEnabled { get; private set; }

        ///<summary>
        /// true only if the logger is configured for the warn level of messages
        ///</summary>
        public bool IsWarnEnabled { get; private set; }

        ///<summary>
        /// true if the logger is configured for the error level of messages
        ///</summary>
        public bool IsErrorEnabled { get; private set; }

        ///<summary>
        /// true if the logger is configured for the fatal level of messages
        ///</summary>
        public bool IsFatalEnabled { get; private set; }

        ///<summary>
        /// Configures the logger using defaults - assumes app.config
        ///</summary>
        public void Configure()
        {
            // The repository is process-wide, so configuring it affects every logger, not just
            // this instance.
            var hierarchy = (Hierarchy)LogManager.GetRepository();

            //If this logger repository has already been configured, do not re-configure it
            // This will prevent any subsequent configuration when invoked from WCF services
            if (hierarchy.Configured)
            {
                // Returning early still binds _logger and the level flags to the default logger.
                _logger = LogManager.GetLogger(GetType());
                AssertLocalLoggerAndLevels();
                return;
            }

            // Root appenders are cleared before loading, so configuring again does not duplicate
            // appenders and repeat every message.
            InitialiseRootLogger(hierarchy);

            // The external file is looked for next to the calling assembly; if it is absent,
            // log4net falls back to the application's config file.
            string loggingPath = GetExternalLoggingConfigurationPath();

            // Use the external log4net configuration file if it exists, otherwise use the default configuration
            if (string.IsNullOrEmpty(loggingPath) || !File.Exists(loggingPath))
            {
                XmlConfigurator.Configure();
            }
            else
            {
                XmlConfigurator.Configure(new FileInfo(loggingPath));
            }

            // This binds to a logger named after Log4NetLogger's own full type name. Named use
            // replaces it through Configure(loggerName).
            _logger = LogManager.GetLogger(GetType());

            AssertLocalLoggerAndLevels();
        }

        ///<summary>
        /// Configures the logger by its name.
        ///</summary>
        ///<param name="loggerName">Name of the logger.</param>
        public void Configure(string loggerName)
        {
            //Default configuration
            _logger = LogManager.GetLogger(loggerName);
            // The cast in AssertLocalLoggerAndLevels relies on LogManager.GetLogger returning an
            // ILoggerWrapper, which log4net's own implementation does.
            AssertLocalLoggerAndLevels();
        }

        ///<summary>
        /// configures the logger using an external file
        ///</summary>
        ///<param name="fileInfo">logging configuration file</param>
        public void Configure(FileInfo fileInfo)
        {
            // Unlike Configure(), this overload reconfigures even a repository that is already
            // configured, wiping all existing appenders first.
            var hierarchy = (Hierarchy) LogManager.GetRepository();

            InitialiseRootLogger(hierarchy);
            XmlConfigurator.Configure(fileInfo);

            // The current logger name is kept if one is bound; otherwise the short type name is
            // used, which differs from the full name that Configure() uses.
            string loggerName = _logger != null ? _logger.Logger.Name : GetType().Name;

            _logger = LogManager.GetLogger(loggerName);

            AssertLocalLoggerAndLevels();
        }

        ///<summary>
        /// configures the logger by name using an external file
        ///</summary>
        ///<param name="fileInfo">logging configuration file</param>
        ///<param name="loggerName">the name of the logger</param>
        public void Configure(FileInfo fileInfo, string loggerName)
        {
            // This overload loads the file without clearing the root first, so appenders already
            // attached stay in place alongside the new ones.
            XmlConfigurator.Configure(fileInfo);
            _logger = LogManager.GetLogger(loggerName);
            AssertLocalLoggerAndLevels();
        }

        ///<summary>
        /// logs a debug level message
        ///</summary>
        ///<param name="message">the message string</param>
        public void Debug(string message)
        {
            WriteToLog(Level.Debug, message);
        }

        ///<summary>
        /// logs a debug level message with its exception
        ///</summary>
        ///<param name="message">the message</param>
        ///<param name="ex">th exception</param>
        public void Debug(string message, Exception ex)
        {
            WriteToLog(Level.Debug, message, ex);
        }

        ///<summary>
        /// logs a formatted debug message with one parameter
        ///</summary>
        ///<param name="format"></param>
        ///<param name="arg0"></param>
        public void DebugFormat(string format, object arg0)
        {
            // The fixed-argument overloads format with the current culture implicitly, and a
            // format string whose placeholders exceed the arguments throws FormatException.
            // Formatting happens before the level check, so disabled levels still pay the
            // formatting cost.
            WriteToLog(Level.Debug, string.Format(format, arg0));
        }

        ///<summary>
        /// logs a formatted debug message with two parameters
        ///</summary>
        ///<param name="format"></param>
        ///<param name="arg0"></param>
        ///<param name="arg1"></param>
        public void DebugFormat(string format, object arg0, object arg1)
        {
            WriteToLog(Level.Debug, string.Format(format, arg0, arg1));
        }

        ///<summary>
        /// logs a formatted debug message with three parameters
        ///</summary>
        ///<param name="format"></param>
        ///<param name="arg0"></param>
        ///<param name="arg1"></param>
        ///<param name="arg2"></param>
        public void DebugFormat(string format, object arg0, object arg1, object arg2)
        {
            WriteToLog(Level.Debug, string.Format(format, arg0, arg1, arg2));
        }

        ///<summary>
        /// logs a formatted debug message with an array of parameters
        ///</summary>
        ///<param name="format"></param>
        ///<param name="args"></param>
        public void DebugFormat(string format, params object[] args)
        {
            WriteToLog(Level.Debug, string.Format(CultureInfo.CurrentCulture, format, args));
        }

        ///<summary>
        /// logs an info level message
        ///</summary>
        ///<param name="message">the message string</param>
        public void Info(string message)
        {
            WriteToLog(Level.Info, message);
        }

        ///<summary>
        /// logs an info level message with its exception
        ///</summary>
        ///<param name="message">the message</param>
        ///<param name="ex">th exception</param>
        public void Info(string message, Exception ex)
        {
            WriteToLog(Level.Info, message, ex);
        }

        ///<summary>
        /// logs a formatted info message with one parameter
        ///</summary>
        ///<param name="format"></param>
        ///<param name="arg0"></param>
        public void InfoFormat(string format, object arg0)
        {
            WriteToLog(Level.Info, string.Format(format, arg0));
        }

        ///<summary>
        /// logs a formatted info message with two parameters
        ///</summary>
        ///<param name="format"></param>
        ///<param name="arg0"></param>
        ///<param name="arg1"></param>
        public void InfoFormat(string format, object arg0, object arg1)
        {
            WriteToLog(Level.Info, string.Format(format, arg0, arg1));
        }

        ///<summary>
        /// logs a formatted info message with three parameters
        ///</summary>
        ///<param name="format"></param>
        ///<param name="arg0"></param>
        ///<param name="arg1"></param>
        ///<param name="arg2"></param>
        public void InfoFormat(string format, object arg0, object arg1, object arg2)
        {
            WriteToLog(Level.Info, string.Format(format, arg0, arg1, arg2));
        }

        ///<summary>
        /// logs a formatted info message with an array of parameters
        ///</summary>
        ///<param name="format"></param>
        ///<param name="args"></param>
        public void InfoFormat(string format, params object[] args)
        {
            WriteToLog(Level.Info, string.Format(CultureInfo.CurrentCulture, format, args));
        }

        ///<summary>
        /// logs a warn level message
        ///</summary>
        ///<param name="message">the message string</param>
        public void Warn(string message)
        {
            WriteToLog(Level.Warn, message);
        }

        ///<summary>
        /// logs a warn level message with its exception
        ///</summary>
        ///<param name="message">the message</param>
        ///<param name="ex">th exception</param>
        public void Warn(string message, Exception ex)
        {
            WriteToLog(Level.Warn, message, ex);
        }

        ///<summary>
        /// logs a formatted warn message with one parameter
        ///</summary>
        ///<param name="format"></param>
        ///<param name="arg0"></param>
        public void WarnFormat(string format, object arg0)
        {
            WriteToLog(Level.Warn, string.Format(format, arg0));
        }

        ///<summary>
        /// logs a formatted warn message with two parameters
        ///</summary>
        ///<param name="format"></param>
        ///<param name="arg0"></param>
        ///<param name="arg1"></param>
        public void WarnFormat(string format, object arg0, object arg1)
        {
            WriteToLog(Level.Warn, string.Format(format, arg0, arg1));
        }

        ///<summary>
        /// logs a formatted warn message with three parameters
        ///</summary>
        ///<param name="format"></param>
        ///<param name="arg0"></param>
        ///<param name="arg1"></param>
        ///<param name="arg2"></param>
        public void WarnFormat(string format, object arg0, object arg1, object arg2)
        {
            WriteToLog(Level.Warn, string.Format(format, arg0, arg1, arg2));
        }

        ///<summary>
        /// logs a formatted warn message with an array of parameters
        ///</summary>
        ///<param name="format"></param>
        ///<param name="args"></param>
        public void WarnFormat(string format, params object[] args)
        {
            WriteToLog(Level.Warn, string.Format(CultureInfo.CurrentCulture, format, args));
        }

        ///<summary>
        /// logs an exception at the error level
        ///</summary>
        ///<param name="ex"></param>
        public void Error(Exception ex)
        {
            // A null exception throws NullReferenceException here, before anything is logged.
            WriteToLog(Level.Error, ex.Message, ex);
        }

        ///<summary>
        /// logs an error level message
        ///</summary>
        ///<param name="message">the message string</param>
        public void Error(string message)
        {
            WriteToLog(Level.Error, message);
        }

        ///<summary>
        /// logs an error level message with its exception
        ///</summary>
        ///<param name="message">the message</param>
        ///<param name="ex">th exception</param>
        public void Error(string message, Exception ex)
        {
            WriteToLog(Level.Error, message, ex);
        }

        ///<summary>
        /// logs a formatted error message with one parameter
        ///</summary>
        ///<param name="format"></param>
        ///<param name="arg0"></param>
        public void ErrorFormat(string format, object arg0)
        {
            WriteToLog(Level.Error, string.Format(format, arg0));
        }

        ///<summary>
        /// logs a formatted error message with two parameters
        ///</summary>
        ///<param name="format"></param>
        ///<param name="arg0"></param>
        ///<param name="arg1"></param>
        public void ErrorFormat(string format, object arg0, object arg1)
        {
            WriteToLog(Level.Error, string.Format(format, arg0, arg1));
        }

        ///<summary>
        /// logs a formatted error message with three parameters
        ///</summary>
        ///<param name="format"></param>
        ///<param name="arg0"></param>
        ///<param name="arg1"></param>
        ///<param name="arg2"></param>
        public void ErrorFormat(string format, object arg0, object arg1, object arg2)
        {
            WriteToLog(Level.Error, string.Format(format, arg0, arg1, arg2));
        }

        ///<summary>
        /// logs a formatted error message with an array of parameters
        ///</summary>
        ///<param name="format"></param>
        ///<param name="args"></param>
        public void ErrorFormat(string format, params object[] args)
        {
            WriteToLog(Level.Error, string.Format(CultureInfo.CurrentCulture, format, args));
        }

        ///<summary>
        /// logs a fatal level message
        ///</summary>
        ///<param name="message">the message string</param>
        public void Fatal(string message)
        {
            WriteToLog(Level.Fatal, message);
        }

        ///<summary>
        /// logs a fatal level message with its exception
        ///</summary>
        ///<param name="message">the message</param>
        ///<param name="ex">th exception</param>
        public void Fatal(string message, Exception ex)
        {
            WriteToLog(Level.Fatal, message, ex);
        }

        ///<summary>
        /// logs a formatted fatal message with one parameter
        ///</summary>
        ///<param name="format"></param>
        ///<param name="arg0"></param>
        public void FatalFormat(string format, object arg0)
        {
            WriteToLog(Level.Fatal, string.Format(format, arg0));
        }

        ///<summary>
        /// logs a formatted fatal message with two parameters
        ///</summary>
        ///<param name="format"></param>
        ///<param name="arg0"></param>
        ///<param name="arg1"></param>
        public void FatalFormat(string format, object arg0, object arg1)
        {
            WriteToLog(Level.Fatal, string.Format(format, arg0, arg1));
        }

        ///<summary>
        /// logs a formatted fatal message with three parameters
        ///</summary>
        ///<param name="format"></param>
        ///<param name="arg0"></param>
        ///<param name="arg1"></param>
        ///<param name="arg2"></param>
        public void FatalFormat(string format, object arg0, object arg1, object arg2)
        {
            WriteToLog(Level.Fatal, string.Format(format, arg0, arg1, arg2));
        }
        
        ///<summary>
        /// logs a formatted fatal message with an array of parameters
        ///</summary>
        ///<param name="format"></param>
        ///<param name="args"></param>
        public void FatalFormat(string format, params object[] args)
        {
            WriteToLog(Level.Fatal, string.Format(CultureInfo.CurrentCulture, format, args));
        }
      
        /// <summary>
        /// Clear empties the hierarchy's logger table, so logger objects obtained earlier are no
        /// longer the ones the hierarchy hands out; callers must fetch their loggers again
        /// afterwards, which every Configure overload does.
        /// </summary>
        private static log4net.Repository.Hierarchy.Logger InitialiseRootLogger(Hierarchy hierarchy)
        {
            // Get the root logger of the named repository
            log4net.Repository.Hierarchy.Logger rootLogger = hierarchy.Root;
            rootLogger.RemoveAllAppenders();
            rootLogger.Hierarchy.Clear();
            return rootLogger;
        }

        private void AssertLocalLoggerAndLevels()
        {
            IsDebugEnabled = _logger.IsDebugEnabled;
            IsInfoEnabled = _logger.IsInfoEnabled;
            IsWarnEnabled = _logger.IsWarnEnabled;
            IsErrorEnabled = _logger.IsErrorEnabled;
            IsFatalEnabled = _logger.IsFatalEnabled;

            // The underlying log4net logger is cached so that WriteToLog can build events directly
            // with the chosen stack boundary type.
            _loggerImpl = ((ILoggerWrapper) _logger).Logger;
            _loggerRepository = _loggerImpl.Repository;
            _loggerName = _loggerImpl.Name;

        }

  
        [EventLogPermissionAttribute(SecurityAction.Demand, PermissionAccess = EventLogPermissionAccess.Write)]
        private static void CreateEventLogAppender(IAppenderAttachable logger)
        {
            // This ensures all notifications get written to the event log at a level that will show up in Windows monitoring (e.g. MOM or SCOM)
            ThreadContext.Properties["EventID"] = 4450;
            var appEvent = new EventLogAppender
                {
                    LogName = "VelteTix",
                    ApplicationName = "VelteTix"
                };

            var loggingLayout = new PatternLayout(
                /*Sample event layout generated below */
                /*Notification: [Information|Warning]
                  Location: <Type.Method>
                  Thread: <[#]> 
                  Message:
                  <message contents here, Exception outputted here>
                  */
                "Notification: %level" +
                "%newline" +
                "Location: <%type{1}.%method>" +
                "%newline" +
                "Thread: %thread" +
                "%newline" +
                "%newline" +
                "Message:" +
                "%newline" +
                "%message" +
                "%newline");

            appEvent.Layout = loggingLayout;
            appEvent.ActivateOptions();
            logger.AddAppender(appEvent);
        }

        private static string GetExternalLoggingConfigurationPath()
        {
            // When the calling assembly has been shadow copied by ASP.NET, its location is
            // inside the temporary files folder, so we need to get the code base instead.

            Assembly callingAssembly = Assembly.GetCallingAssembly();
            string fileLocation = callingAssembly.Location;
            // Under ASP.NET shadow copying, Location points into a temporary copy, so the path is
            // rebuilt from CodeBase to find the logging file in the real deployment folder.
            if (fileLocation.Contains("Temporary ASP.NET Files"))
            {
                fileLocation = callingAssembly.CodeBase;
                fileLocation = new Uri(fileLocation).LocalPath;
            }

            var fileInfo = new FileInfo(fileLocation);
            string directoryName = fileInfo.DirectoryName;

            // A null result makes Configure fall back to the application configuration.
            return !string.IsNullOrEmpty(directoryName)
                       ? Path.Combine(directoryName, "VelteTix.Logging.xml")
                       : null;
        }

       
        private void WriteToLog(Level loggingLevel, string message)
        {
            WriteToLog(loggingLevel, message, null);
        }

        /// <summary>
        /// The event is handed straight to the logger with no enabled-level check here; log4net's
        /// Logger.Log applies the level threshold itself.
        /// </summary>
        private void WriteToLog(Level loggingLevel, string message, Exception exception)
        {
            // Create a logging event for the appender
            var loggingEvent = new LoggingEvent(_loggerTypeBoundary,
                                                _loggerRepository,
                                                _loggerName, loggingLevel,
                                                message, exception);

            // Call the ILogger Log method which does the actual logging
            _loggerImpl.Log(loggingEvent);
        }
    }
}
