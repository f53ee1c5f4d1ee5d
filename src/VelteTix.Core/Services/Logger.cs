/*
 * Keeps one shared ILogger per name, each wrapping a Log4NetLogger bound to the log4net logger of
 * that name, and forwards every log and configure call to it. For is the only path that creates
 * instances: it looks up the name in a static dictionary under a reader/writer lock, and on a miss
 * it builds, configures and stores a new wrapper. The static constructor makes the "Default"
 * entry, so the first use of the class also runs Log4NetLogger's initial configuration. The level
 * flags are reread from the wrapped logger on every read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace VelteTix.Core.Services
{
	/// <summary>
	/// Logger object we use to ensure Uniform logging techniques.
	/// </summary>
	public class Logger : ILogger
	{
		/// <summary>
		/// This is the wrapped implementation. Each member below checks it for null and does
		/// nothing, or returns the cached flag, when it is absent.
		/// </summary>
		private readonly ILogger _loggerImpl;
		private static readonly ILogger _defaultLogger;
		/// <summary>
		/// Keyed by logger name with the default ordinal comparer, so names that differ only in
		/// case get separate entries.
		/// </summary>
		private static readonly Dictionary<string, ILogger> _loggers = new Dictionary<string, ILogger>();
		private static readonly ReaderWriterLockSlim _locker = new ReaderWriterLockSlim();

		static Logger()
		{
			// Static field initializers run before this body, so _loggers and _locker already
			// exist when For is called here.
			_defaultLogger = For("Default");
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Logger" /> class.
		/// </summary>
		private Logger(ILogger logger)
		{
			_loggerImpl = logger;

			// A snapshot of the levels right after Configure(loggerName). The getters below
			// replace these values on each read.
			_isDebugEnabled = logger.IsDebugEnabled;
			_isInfoEnabled = logger.IsInfoEnabled;
			_isWarnEnabled = logger.IsWarnEnabled;
			_isErrorEnabled = logger.IsErrorEnabled;
			_isFatalEnabled = logger.IsFatalEnabled;
		}

		public static ILogger Default
		{
			get { return _defaultLogger; }
		}

		public static ILogger For(string loggerName)
		{
			// Only one thread at a time can hold the upgradeable lock, so the lookup and the later
			// Add cannot interleave with another For call. Two threads that ask for a new name get
			// one instance, and Add never sees a duplicate key.
			_locker.EnterUpgradeableReadLock();
			try
			{
				ILogger logger;

				// A null name makes the dictionary throw ArgumentNullException.
				if (!_loggers.TryGetValue(loggerName, out logger))
				{
					// The constructor runs the parameterless Configure, which sets up log4net only
					// if the repository is not yet configured. Configure(loggerName) then rebinds
					// the logger to the named one and refreshes its level flags.
					var logImpl = new Log4NetLogger();
					logImpl.Configure(loggerName);

					logger = new Logger(logImpl);

					_locker.EnterWriteLock();
					_loggers.Add(loggerName, logger);
					_locker.ExitWriteLock();
				}
			
				// Later calls with the same name return this same instance, so every holder shares
				// its configuration.
				return logger;
			}
			finally
			{
				_locker.ExitUpgradeableReadLock();
			}
		}

		public void Configure()
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.Configure();
			}
		}

		/// <summary>
		/// Forwards to the shared implementation, so rebinding here changes the output for every
		/// caller that holds this instance. Its dictionary key keeps the name it was created under.
		/// </summary>
		public void Configure(string loggerName)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.Configure(loggerName);
			}
		}

		public void Configure(FileInfo fileInfo)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.Configure(fileInfo);
			}
		}

		public void Configure(FileInfo fileInfo, string loggerName)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.Configure(fileInfo, loggerName);
			}
		}

		#region Log Level Indicators

		private bool _isFatalEnabled;
		public bool IsDebugEnabled
		{
			get
			{
				if (_loggerImpl != null)
				{
					// Log4NetLogger updates its flags after each Configure, so reading through
					// here reflects a later reconfiguration instead of the constructor's snapshot.
					_isDebugEnabled = _loggerImpl.IsDebugEnabled;
				}

				return _isDebugEnabled;
			}
		}

		private bool _isInfoEnabled;
		public bool IsInfoEnabled
		{
			get
			{
				if (_loggerImpl != null)
				{
					_isInfoEnabled = _loggerImpl.IsInfoEnabled;
				}

				return _isInfoEnabled;
			}
		}

		private bool _isWarnEnabled;
		public bool IsWarnEnabled
		{
			get
			{
				if (_loggerImpl != null)
				{
					_isWarnEnabled = _loggerImpl.IsWarnEnabled;
				}

				return _isWarnEnabled;
			}
		}

		private bool _isErrorEnabled;
		public bool IsErrorEnabled
		{
			get
			{
				if (_loggerImpl != null)
				{
					_isErrorEnabled = _loggerImpl.IsErrorEnabled;
				}

				return _isErrorEnabled;
			}
		}

		private bool _isDebugEnabled;
		public bool IsFatalEnabled
		{
			get
			{
				if (_loggerImpl != null)
				{
					_isFatalEnabled = _loggerImpl.IsFatalEnabled;
				}

				return _isFatalEnabled;
			}
		}

		#endregion

		#region Log Simple Message Types

		public void Debug(string message)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.Debug(message);
			}
		}



		public void Debug(string message, Exception ex)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.Debug(message, ex);
			}
		}



		public void DebugFormat(string format, object arg0)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.DebugFormat(format, arg0);
			}
		}



		public void DebugFormat(string format, object arg0, object arg1)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.DebugFormat(format, arg0, arg1);
			}
		}



		public void DebugFormat(string format, object arg0, object arg1, object arg2)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.DebugFormat(format, arg0, arg1, arg2);
			}
		}



		/// <summary>
		/// Formatting happens in the implementation, and Log4NetLogger applies the current culture
		/// for this params overload.
		/// </summary>
		public void DebugFormat(string format, params object[] args)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.DebugFormat(format, args);
			}
		}



		public void Info(string message)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.Info(message);
			}
		}



		public void Info(string message, Exception ex)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.Info(message, ex);
			}
		}



		public void InfoFormat(string format, object arg0)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.InfoFormat(format, arg0);
			}
		}



		public void InfoFormat(string format, object arg0, object arg1)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.InfoFormat(format, arg0, arg1);
			}
		}



		public void InfoFormat(string format, object arg0, object arg1, object arg2)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.InfoFormat(format, arg0, arg1, arg2);
			}
		}



		public void InfoFormat(string format, params object[] args)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.InfoFormat(format, args);
			}
		}



		public void Warn(string message)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.Warn(message);
			}
		}



		public void Warn(string message, Exception ex)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.Warn(message, ex);
			}
		}



		public void WarnFormat(string format, object arg0)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.WarnFormat(format, arg0);
			}
		}



		public void WarnFormat(string format, object arg0, object arg1)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.WarnFormat(format, arg0, arg1);
			}
		}



		public void WarnFormat(string format, object arg0, object arg1, object arg2)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.WarnFormat(format, arg0, arg1, arg2);
			}
		}



		public void WarnFormat(string format, params object[] args)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.WarnFormat(format, args);
			}
		}



		/// <summary>
		/// Log4NetLogger logs this at Error level and uses the exception's Message as the text.
		/// </summary>
		public void Error(Exception ex)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.Error(ex);
			}
		}



		public void Error(string message)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.Error(message);
			}
		}



		public void Error(string message, Exception ex)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.Error(message, ex);
			}
		}



		public void ErrorFormat(string format, object arg0)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.ErrorFormat(format, arg0);
			}
		}



		public void ErrorFormat(string format, object arg0, object arg1)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.ErrorFormat(format, arg0, arg1);
			}
		}



		public void ErrorFormat(string format, object arg0, object arg1, object arg2)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.ErrorFormat(format, arg0, arg1, arg2);
			}
		}



		public void ErrorFormat(string format, params object[] args)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.ErrorFormat(format, args);
			}
		}



		public void Fatal(string message)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.Fatal(message);
			}
		}



		public void Fatal(string message, Exception ex)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.Fatal(message, ex);
			}
		}



		public void FatalFormat(string format, object arg0)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.FatalFormat(format, arg0);
			}
		}



		public void FatalFormat(string format, object arg0, object arg1)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.FatalFormat(format, arg0, arg1);
			}
		}



		public void FatalFormat(string format, object arg0, object arg1, object arg2)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.FatalFormat(format, arg0, arg1, arg2);
			}
		}



		public void FatalFormat(string format, params object[] args)
		{
			if (_loggerImpl != null)
			{
				_loggerImpl.FatalFormat(format, args);
			}
		}


		#endregion
	}
}
