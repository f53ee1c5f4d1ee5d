using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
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
	/// Out of the Box Logging Provider for VelteTix. Uses the apache log4net framework.
	/// </summary>
	public class Log4NetLogger : ILogger
	{
		private ILog _logger;

		/// <summary>
		/// Passed as the boundary type on every event. log4net resolves caller location (%type,
		/// %method) from the stack frame just past this type, which is the wrapping Logger class
		/// rather than this one.
		/// </summary>
		private readonly Type _loggerTypeBoundary = typeof (Services.Logger);

		private log4net.Repository.ILoggerRepository _loggerRepository;
		private log4net.Core.ILogger _loggerImpl;
		private string _loggerName;

		/// <summary>
		/// Construction runs the parameterless Configure, so the first instance in a domain resets
		/// and loads the log4net repository.
		/// </summary>
		public Log4NetLogger()
		{
			Configure();
		}

		public bool IsDebugEnabled { get; private set; }

		public bool IsInfoEnabled { get; private set; }

		public bool IsWarnEnabled { get; private set; }

		public bool IsErrorEnabled { get; private set; }

		public bool IsFatalEnabled { get; private set; }

		/// <summary>
		///     Configures Logging for the current application domain. You should call this method
		///     as close to Main as possible or before any logging statements.
		/// </summary>
		public void Configure()
		{
			// The cast relies on the default repository being a Hierarchy, which is log4net's
			// default repository type.
			var hierarchy = (Hierarchy) log4net.LogManager.GetRepository();

			// Once the repository is configured, this binds the default logger and returns.
			// Callers may rebind one by name, as Logger.For does right after construction.
			if (hierarchy.Configured)
			{
				_logger = log4net.LogManager.GetLogger(GetType());
				AssertLocalLoggerAndLevels();
				return;
			}

			// Clears appenders and loggers before loading, so reconfiguring does not leave earlier
			// appenders attached alongside the new ones.
			InitialiseRootLogger(hierarchy);

			var externalConfigFile = GetExternalLoggingConfigurationPath();

			// We want to specify the configuration through code rather than using the XML file in the client
			// because the logger can be used in 2 fundamentally different environments.
			// 1) Used by Client applications.
			// 2) Accessed through calls to .asmx which are also 'service' dlls that are then deployed to the Client.
			var externalLoggingConfigFileExists = (string.IsNullOrEmpty(externalConfigFile) == false) && File.Exists(externalConfigFile);

			// Check for the App.config file. 
			// If the developer has implemented one, we want to check that it has Logging settings. 
			// If not, we don't want to throw the load error.
			if (externalLoggingConfigFileExists == false)
			{
				// Falls back to the application's own config file only when no external file sits
				// beside the component.
				var config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);

				var configSections = config.Sections.Cast<System.Configuration.ConfigurationSection>();

				// Matches on the handler's short type name inside the declared type string, so
				// assembly-qualified declarations also match. With no such section,
				// XmlConfigurator is not called, and logging stays unconfigured instead of
				// reporting a load error. Mono leaves Type null for machine.config's sections.
				var hasLog4NetSection = configSections.Any(s => (s.SectionInformation.Type ?? "").Contains(typeof(log4net.Config.Log4NetConfigurationSectionHandler).Name));

				if (hasLog4NetSection == true)
				{
					XmlConfigurator.Configure();
				}
			}
			else
			{
				// When the external file exists, it takes priority over any section in the
				// application config.
				XmlConfigurator.Configure(new FileInfo(externalConfigFile));
			}

			// Named after this class's full type name.
			_logger = log4net.LogManager.GetLogger(GetType());
			AssertLocalLoggerAndLevels();
		}


		/// <summary>
		///     Configure your logging implementation.
		/// </summary>
		/// <param name="loggerName">Name of the logger from which to source config data</param>
		public void Configure(string loggerName)
		{
			_logger = log4net.LogManager.GetLogger(loggerName);
			AssertLocalLoggerAndLevels();
		}

		/// <summary>
		///     Specify the location of your Logging Configuration file so it can be referenced when configuring your logging
		///     implementation.
		/// </summary>
		/// <param name="fileInfo">A System.IO.FileInfo object that allows access to the underlying logging config file.</param>
		public void Configure(FileInfo fileInfo)
		{
			var hierarchy = (Hierarchy) log4net.LogManager.GetRepository();
			InitialiseRootLogger(hierarchy);

			XmlConfigurator.Configure(fileInfo);

			// Keeps the name of the logger already bound across the reload. When none is bound
			// yet, the short class name is used, which differs from the full name used by the
			// parameterless Configure.
			var loggerName = _logger != null ? _logger.Logger.Name : GetType().Name;

			_logger = log4net.LogManager.GetLogger(loggerName);
			AssertLocalLoggerAndLevels();
		}

		/// <summary>
		///     Specify the location of your Logging Configuration file so it can be referenced when configuring your logging
		///     implementation.
		/// </summary>
		/// <param name="fileInfo">A System.IO.FileInfo object that allows access to the underlying logging config file.</param>
		/// <param name="loggerName">Name of the logger from which to source config data</param>
		public void Configure(FileInfo fileInfo, string loggerName)
		{
			// Unlike Configure(FileInfo), this loads the file without first clearing the root
			// logger's appenders or the hierarchy.
			XmlConfigurator.Configure(fileInfo);

			_logger = log4net.LogManager.GetLogger(loggerName);
			AssertLocalLoggerAndLevels();
		}

		#region Log Message Functionality

		public void Debug(string message)
		{
			WriteToLog(Level.Debug, message);
		}

		public void Debug(string message, Exception ex)
		{
			WriteToLog(Level.Debug, message, ex);
		}

		public void DebugFormat(string format, object arg0)
		{
			WriteToLog(Level.Debug, string.Format(format, arg0));
		}

		public void DebugFormat(string format, object arg0, object arg1)
		{
			WriteToLog(Level.Debug, string.Format(format, arg0, arg1));
		}

		public void DebugFormat(string format, object arg0, object arg1, object arg2)
		{
			WriteToLog(Level.Debug, string.Format(format, arg0, arg1, arg2));
		}

		public void DebugFormat(string format, params object[] args)
		{
			// The params overloads format with the current culture explicitly, while the
			// fixed-argument overloads rely on string.Format's default, which is also the current
			// culture.
			WriteToLog(Level.Debug, string.Format(System.Globalization.CultureInfo.CurrentCulture, format, args));
		}

		public void Info(string message)
		{
			WriteToLog(Level.Info, message);
		}

		public void Info(string message, Exception ex)
		{
			WriteToLog(Level.Info, message, ex);
		}

		public void InfoFormat(string format, object arg0)
		{
			WriteToLog(Level.Info, string.Format(format, arg0));
		}

		public void InfoFormat(string format, object arg0, object arg1)
		{
			WriteToLog(Level.Info, string.Format(format, arg0, arg1));
		}

		public void InfoFormat(string format, object arg0, object arg1, object arg2)
		{
			WriteToLog(Level.Info, string.Format(format, arg0, arg1, arg2));
		}

		public void InfoFormat(string format, params object[] args)
		{
			WriteToLog(Level.Info, string.Format(System.Globalization.CultureInfo.CurrentCulture, format, args));
		}

		public void Warn(string message)
		{
			WriteToLog(Level.Warn, message);
		}

		public void Warn(string message, Exception ex)
		{
			WriteToLog(Level.Warn, message, ex);
		}

		public void WarnFormat(string format, object arg0)
		{
			WriteToLog(Level.Warn, string.Format(format, arg0));
		}

		public void WarnFormat(string format, object arg0, object arg1)
		{
			WriteToLog(Level.Warn, string.Format(format, arg0, arg1));
		}

		public void WarnFormat(string format, object arg0, object arg1, object arg2)
		{
			WriteToLog(Level.Warn, string.Format(format, arg0, arg1, arg2));
		}

		public void WarnFormat(string format, params object[] args)
		{
			WriteToLog(Level.Warn, string.Format(System.Globalization.CultureInfo.CurrentCulture, format, args));
		}

		public void Error(Exception ex)
		{
			// Uses the exception's own message as the log text, so ex must not be null.
			WriteToLog(Level.Error, ex.Message, ex);
		}

		public void Error(string message)
		{
			WriteToLog(Level.Error, message);
		}

		public void Error(string message, Exception ex)
		{
			WriteToLog(Level.Error, message, ex);
		}

		public void ErrorFormat(string format, object arg0)
		{
			WriteToLog(Level.Error, string.Format(format, arg0));
		}

		public void ErrorFormat(string format, object arg0, object arg1)
		{
			WriteToLog(Level.Error, string.Format(format, arg0, arg1));
		}

		public void ErrorFormat(string format, object arg0, object arg1, object arg2)
		{
			WriteToLog(Level.Error, string.Format(format, arg0, arg1, arg2));
		}

		public void ErrorFormat(string format, params object[] args)
		{
			WriteToLog(Level.Error, string.Format(System.Globalization.CultureInfo.CurrentCulture, format, args));
		}

		public void Fatal(string message)
		{
			WriteToLog(Level.Fatal, message);
		}

		public void Fatal(string message, Exception ex)
		{
			WriteToLog(Level.Fatal, message, ex);
		}

		public void FatalFormat(string format, object arg0)
		{
			WriteToLog(Level.Fatal, string.Format(format, arg0));
		}

		public void FatalFormat(string format, object arg0, object arg1)
		{
			WriteToLog(Level.Fatal, string.Format(format, arg0, arg1));
		}

		public void FatalFormat(string format, object arg0, object arg1, object arg2)
		{
			WriteToLog(Level.Fatal, string.Format(format, arg0, arg1, arg2));
		}

		public void FatalFormat(string format, params object[] args)
		{
			WriteToLog(Level.Fatal, string.Format(System.Globalization.CultureInfo.CurrentCulture, format, args));
		}

		#endregion

		#region Private Methods

		/// <summary>
		///     Initialises the root logger in the hierarchy to remove all appenders assigned.
		/// </summary>
		/// <param name="hierarchy">The logger hierarchy.</param>
		/// <returns></returns>
		private static log4net.Repository.Hierarchy.Logger InitialiseRootLogger(Hierarchy hierarchy)
		{
			var root = hierarchy.Root;

			// Remove all previous auto appender initialisations, to allow logging system to be
			// consistently configured (even if the file to configure it with is changed).
			root.RemoveAllAppenders();
			// Resets the hierarchy's loggers as well as the root appenders, so loggers fetched
			// afterwards pick up the newly loaded settings.
			root.Hierarchy.Clear();
			return root;
		}

		/// <summary>
		///     Asserts the local logging settings to match what is specified in the logging configuration file.
		/// </summary>
		private void AssertLocalLoggerAndLevels()
		{
			// Get Enabled Message Types
			IsDebugEnabled = _logger.IsDebugEnabled;
			// These flags are snapshots taken at bind time. They only change when a Configure
			// overload runs again.
			IsInfoEnabled = _logger.IsInfoEnabled;
			IsWarnEnabled = _logger.IsWarnEnabled;
			IsErrorEnabled = _logger.IsErrorEnabled;
			IsFatalEnabled = _logger.IsFatalEnabled;

			// Because some methods in this LogClass change the logger instance, we
			// need to ensure that we are always using the correct references here,
			// rather than referring back to "_logger" all the time.
			_loggerImpl = ((ILoggerWrapper) _logger).Logger;
			// Cached so that WriteToLog can build events without going back through _logger.
			_loggerRepository = _loggerImpl.Repository;
			_loggerName = _loggerImpl.Name;
		}

		/// <summary>
		///     Creates the event log appender.
		/// </summary>
		/// <param name="logger">The logger.</param>
		[EventLogPermission(SecurityAction.Demand, PermissionAccess = EventLogPermissionAccess.Write)]
		private static void CreateEventLogAppender(IAppenderAttachable logger)
		{
			// ThreadContext properties belong to the calling thread, so this EventID applies only
			// to events logged on that thread.
			ThreadContext.Properties["EventID"] = 4450;

			var eventLog = new EventLogAppender
			{
				LogName = "VelteTix",
				ApplicationName = "VelteTix",
			};

			var layout = new PatternLayout("Notification: %level%newlineLocation: <%type{1}.%method>%newlineThread: %thread%newline%newlineMessage:%newline%message%newline");

			eventLog.Layout = layout;
			// Must run after the layout and names are set and before the appender is attached, or
			// the appender uses incomplete settings.
			eventLog.ActivateOptions();
			logger.AddAppender(eventLog);
		}

		/// <summary>
		///     Gets the external logging configuration path.
		/// </summary>
		/// <returns></returns>
		private static string GetExternalLoggingConfigurationPath()
		{
			// This is called from inside this class, so the calling assembly is the one that holds
			// this class. The settings file is therefore looked for beside this component's
			// assembly.
			var callingAssembly = Assembly.GetCallingAssembly();
			var requestedCallingAssemblyPath = callingAssembly.Location;

			// As a Web Method, the path returned is just a random folder in %WINDIR%
			// so change it to be the codebase property.
			if (requestedCallingAssemblyPath.Contains("Temporary ASP.NET Files"))
			{
				requestedCallingAssemblyPath = callingAssembly.CodeBase;

				// This strips the file:/// from http://msdn.microsoft.com/en-us/library/system.reflection.assembly.codebase.aspx
				requestedCallingAssemblyPath = new Uri(requestedCallingAssemblyPath).LocalPath;
			}

			var assemblyFile = new FileInfo(requestedCallingAssemblyPath);
			var directoryName = assemblyFile.DirectoryName;

			// Returns null when the assembly path has no directory part, and the caller treats
			// null as "no external file".
			if (!String.IsNullOrEmpty(directoryName))
			{
				return Path.Combine(directoryName, "VelteTix.Logging.xml");
			}

			return null;
		}


		/// <summary>
		///     Write directly to the log without any consideration of which client it should be targetted at.
		/// </summary>
		/// <param name="loggingLevel">The logging level.</param>
		/// <param name="message">The message.</param>
		private void WriteToLog(Level loggingLevel, string message)
		{
			WriteToLog(loggingLevel, message, null);
		}


		/// <summary>
		///     Write directly to the log without any consideration of which client it should be targetted at.
		/// </summary>
		/// <param name="loggingLevel">The logging level.</param>
		/// <param name="message">The super message.</param>
		/// <param name="exception">The exception.</param>
		private void WriteToLog(Level loggingLevel, string message, Exception exception)
		{
			// Builds the event directly instead of calling ILog, so that the boundary type above
			// decides caller location. Level filtering still happens inside Log.
			var loggingEvent = new LoggingEvent(_loggerTypeBoundary, _loggerRepository, _loggerName, loggingLevel, message, exception);
			_loggerImpl.Log(loggingEvent);
		}

		#endregion
	}
}
