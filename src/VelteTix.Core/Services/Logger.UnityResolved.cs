using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Microsoft.Practices.Unity;

namespace VelteTix.Core.Services
{
    /// <summary>
    /// Logger class to support lazy configuration by log4net.
    /// Named loggers are created once and cached for reuse.
    /// </summary>
    public class Logger : ILogger
    {
        /// <summary>
        /// Store the default logger.
        /// </summary>
        private static readonly ILogger _defaultLogger;

        /// <summary>
        /// Store the implementing logger
        /// </summary>
        private readonly ILogger _loggerImpl;

        /// <summary>
        /// Store a cache of loggers by name.
        /// </summary>
        private static readonly Dictionary<string, ILogger> _loggers;

        /// <summary>
        /// A mutex to lock around the mutable loggers dictionary.
        /// </summary>
        private static readonly ReaderWriterLockSlim _locker;

        /// <summary>
        /// Initialises class
        /// </summary>
        static Logger()
        {
            // The dictionary and lock must exist before For runs below, because For reads both of
            // them; moving the _defaultLogger line above these two would hit null fields.
            _loggers = new Dictionary<string, ILogger>();
            _locker = new ReaderWriterLockSlim();
            // The default logger goes through the same cached path as any named logger, so
            // Logger.For("Default") later returns this same instance.
            _defaultLogger = For("Default");
        }

        /// <summary>
        /// Private constructor to initialise the defaults.
        /// </summary>
        /// <param name="logger">The logger.</param>
        private Logger(ILogger logger)
        {
            // _loggerImpl is only ever set here, so the null checks in every member below can only
            // be true if a caller passes null; For never does.
            _loggerImpl = logger;
            // These flags are snapshots taken at construction. Each IsXxxEnabled getter refreshes
            // its flag from _loggerImpl on every read, so after a reconfigure the caller sees the
            // new level.
            _isDebugEnabled = logger.IsDebugEnabled;
            _isInfoEnabled = logger.IsInfoEnabled;
            _isWarnEnabled = logger.IsWarnEnabled;
            _isErrorEnabled = logger.IsErrorEnabled;
            _isFatalEnabled = logger.IsFatalEnabled;
        }
  
        #region Instance methods

        /// <summary>
        /// These fields back the IsXxxEnabled getters and keep the last value read. They only
        /// matter as a fallback when _loggerImpl is null.
        /// </summary>
        private bool _isFatalEnabled;
        private bool _isErrorEnabled;
        private bool _isWarnEnabled;
        private bool _isInfoEnabled;
        private bool _isDebugEnabled;

        /// <summary>
        /// Returns the default logger.
        /// </summary>
        /// <value>Default Logger.</value>
        public static ILogger Default
        {
            get { return _defaultLogger; }
        }

        /// <summary>
        /// Returns the specified logger.
        /// </summary>
        /// <param name="loggerName">Name of the logger.</param>
        /// <returns>specific logger.</returns>
        public static ILogger For(string loggerName)
        {
            // An upgradeable read lock admits ordinary readers but only one upgradeable holder at
            // a time. This means two threads asking for the same missing name cannot both reach
            // the Add below; the second one waits and then finds the entry.
            _locker.EnterUpgradeableReadLock();
            try
            {
                // TryGetValue will return the logger for the specified name
                ILogger value;
                // Names are matched with the default ordinal, case-sensitive string comparison, so
                // "Default" and "default" become separate cached loggers. A null name throws
                // ArgumentNullException here, before any lock upgrade takes place.
                if (!_loggers.TryGetValue(loggerName, out value))
                {
                    // Get the Unity container to resolve a new ILogger
                    var container = UnityInstance.Container;
                    // Register the logger against its name as a singleton, so that the 
                    // same logger instance will be used on subsequent calls to container.Resolve()
                    if (!container.IsRegistered<ILogger>(loggerName))
                    {
                        // The registration uses a container-controlled lifetime, so every Resolve
                        // with this name returns one shared Log4NetLogger. The IsRegistered check
                        // keeps a second call from replacing that registration.
                        container.RegisterType<ILogger, Log4NetLogger>(loggerName,
                            new ContainerControlledLifetimeManager());
                    }
                    
                    // Resolving runs the Log4NetLogger constructor. On the first resolve in the
                    // process, that constructor configures the whole log4net repository.
                    var logger = container.Resolve<ILogger>(loggerName);
                    // Configure(loggerName) binds the implementation to the log4net logger with
                    // this name, and it must run before the wrapper below copies the level flags.
                    logger.Configure(loggerName);
                    // The wrapper is what gets cached and returned, not the Log4NetLogger itself,
                    // so callers always go through the null-guarded members of this class.
                    value = new Logger(logger);
                    // As we're working in an upgradeable read lock, we need to 
                    // swap to a write lock to do our changes.
                    // Process the write lock as quickly as possible.
                    _locker.EnterWriteLock();
                    // Dictionary.Add throws on a duplicate key. Only the upgradeable lock holder
                    // can reach this line, and it has just confirmed the key is absent.
                    _loggers.Add(loggerName, value);
                    // If Add throws, this exit is skipped and the write lock is still held when
                    // the finally block tries to release the upgradeable lock.
                    _locker.ExitWriteLock();
                }
                // A cached logger is returned without touching the container, so changes to the
                // Unity registration after the first call do not affect names already cached.
                return value;
            }
            finally
            {
                // Release the read lock
                _locker.ExitUpgradeableReadLock();
            }
        }
        
        /// <summary>
        /// Forces configure for this logger.
        /// </summary>
        public void Configure()
        {
            // Every method below delegates to _loggerImpl only when it is non-null, so a wrapper
            // built on null drops all calls silently instead of throwing.
            if (_loggerImpl != null)
            {
                _loggerImpl.Configure();
            }
        }

        /// <summary>
        /// Forces configure for the named logger.
        /// </summary>
        /// <param name="loggerName">Name of the logger.</param>
        public void Configure(string loggerName)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.Configure(loggerName);
            }
        }

        /// <summary>
        /// Configures the specified file info.
        /// </summary>
        /// <param name="fileInfo">The file info.</param>
        public void Configure(FileInfo fileInfo)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.Configure(fileInfo);
            }
        }

        /// <summary>
        /// Configures the specified file info.
        /// </summary>
        /// <param name="fileInfo">The file info.</param>
        /// <param name="loggerName">Name of the logger.</param>
        public void Configure(FileInfo fileInfo, string loggerName)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.Configure(fileInfo, loggerName);
            }
        }

        /// <summary>
        /// Determines whether Debug level logging is enabled.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [is debug enabled]; otherwise, <c>false</c>.
        /// </value>
        public bool IsDebugEnabled
        {
            get
            {
                if (_loggerImpl != null)
                {
                    // The flag is re-read on each access rather than trusting the snapshot from
                    // the constructor, because the implementation can be reconfigured with a
                    // different level after creation.
                    _isDebugEnabled = _loggerImpl.IsDebugEnabled;
                }
                return _isDebugEnabled;
            }
        }

        /// <summary>
        /// Determines whether Info level logging is enabled.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [is info enabled]; otherwise, <c>false</c>.
        /// </value>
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


        /// <summary>
        /// Determines whether Warn level logging is enabled.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [is warn enabled]; otherwise, <c>false</c>.
        /// </value>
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

        /// <summary>
        /// Determines whether Error level logging is enabled.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [is error enabled]; otherwise, <c>false</c>.
        /// </value>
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

        /// <summary>
        /// Determines whether Fatal level logging is enabled.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [is fatal enabled]; otherwise, <c>false</c>.
        /// </value>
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

        /// <summary>
        /// Log a message object with the <see cref="Debug"/> level.
        /// </summary>
        /// <param name="message">The message to log.</param>
        public void Debug(string message)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.Debug(message);
            }
        }

        /// <summary>
        /// Logs a message and exception at the <see cref="Debug"/> level..
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="ex">The ex.</param>
        public void Debug(string message, Exception ex)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.Debug(message, ex);
            }
        }

        /// <summary>
        /// Logs a formatted message at the <see cref="Debug"/> level.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="arg0">Object parameter.</param>
        public void DebugFormat(string format, object arg0)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.DebugFormat(format, arg0);
            }
        }

        /// <summary>
        /// Logs a formatted message at the <see cref="Debug"/> level.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="arg0">Object parameter.</param>
        /// <param name="arg1">Object parameter.</param>
        public void DebugFormat(string format, object arg0, object arg1)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.DebugFormat(format, arg0, arg1);
            }
        }

        /// <summary>
        /// Logs a formatted message at the <see cref="Debug"/> level.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="arg0">Object parameter.</param>
        /// <param name="arg1">Object parameter.</param>
        /// <param name="arg2">Object parameter.</param>
        public void DebugFormat(string format, object arg0, object arg1, object arg2)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.DebugFormat(format, arg0, arg1, arg2);
            }
        }

        /// <summary>
        /// Logs a formatted message at the <see cref="Debug"/> level.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="args">Array of parameters.</param>
        public void DebugFormat(string format, params object[] args)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.DebugFormat(format, args);
            }
        }


        /// <summary>
        /// Log a message object with the <see cref="Info"/> level.
        /// </summary>
        /// <param name="message">The message to log.</param>
        public void Info(string message)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.Info(message);
            }
        }

        /// <summary>
        /// Logs a message and exception at the <see cref="Info"/> level.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="ex">The exeception.</param>
        public void Info(string message, Exception ex)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.Info(message, ex);
            }
        }

        /// <summary>
        /// Logs a formatted message at the <see cref="Info"/> level.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="arg0">Object parameter.</param>
        public void InfoFormat(string format, object arg0)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.InfoFormat(format, arg0);
            }
        }

        /// <summary>
        /// Logs a formatted message at the <see cref="Info"/> level.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="arg0">Object parameter.</param>
        /// <param name="arg1">Object parameter.</param>
        public void InfoFormat(string format, object arg0, object arg1)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.InfoFormat(format, arg0, arg1);
            }
        }

        /// <summary>
        /// Logs a formatted message at the <see cref="Info"/> level.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="arg0">Object parameter.</param>
        /// <param name="arg1">Object parameter.</param>
        /// <param name="arg2">Object parameter.</param>
        public void InfoFormat(string format, object arg0, object arg1, object arg2)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.InfoFormat(format, arg0, arg1, arg2);
            }
        }

        /// <summary>
        /// Logs a formatted message at the <see cref="Info"/> level.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="args">Array of parameters.</param>
        public void InfoFormat(string format, params object[] args)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.InfoFormat(format, args);
            }
        }


        /// <summary>
        /// Log a message object with the <see cref="Warn"/> level.
        /// </summary>
        /// <param name="message">The message to log.</param>
        public void Warn(string message)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.Warn(message);
            }
        }

        /// <summary>
        /// Logs a message and exception at the <see cref="Warn"/> level.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="ex">The exception.</param>
        public void Warn(string message, Exception ex)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.Warn(message, ex);
            }
        }

        /// <summary>
        /// Logs a formatted message at the <see cref="Warn"/> level.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="arg0">Object parameter.</param>
        public void WarnFormat(string format, object arg0)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.WarnFormat(format, arg0);
            }
        }

        /// <summary>
        /// Logs a formatted message at the <see cref="Warn"/> level.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="arg0">Object parameter.</param>
        /// <param name="arg1">Object parameter.</param>
        public void WarnFormat(string format, object arg0, object arg1)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.WarnFormat(format, arg0, arg1);
            }
        }

        /// <summary>
        /// Logs a formatted message at the <see cref="Warn"/> level.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="arg0">Object parameter.</param>
        /// <param name="arg1">Object parameter.</param>
        /// <param name="arg2">Object parameter.</param>
        public void WarnFormat(string format, object arg0, object arg1, object arg2)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.WarnFormat(format, arg0, arg1, arg2);
            }
        }

        /// <summary>
        /// Logs a formatted message at the <see cref="Warn"/> level.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="args">Array of parameters.</param>
        public void WarnFormat(string format, params object[] args)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.WarnFormat(format, args);
            }
        }


        /// <summary>
        /// Log a message object with the <see cref="Error"/> level.
        /// </summary>
        /// <param name="ex">The exception to log.</param>
        public void Error(Exception ex)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.Error(ex);
            }
        }

        /// <summary>
        /// Log a message object with the <see cref="Error"/> level.
        /// </summary>
        /// <param name="message">The message to log.</param>
        public void Error(string message)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.Error(message);
            }
        }

        /// <summary>
        /// Logs a message and exception at the <see cref="Error"/> level.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="ex">The exception.</param>
        public void Error(string message, Exception ex)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.Error(message, ex);
            }
        }

        /// <summary>
        /// Logs a formatted message at the <see cref="Error"/> level.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="arg0">Object parameter.</param>
        public void ErrorFormat(string format, object arg0)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.ErrorFormat(format, arg0);
            }
        }

        /// <summary>
        /// Logs a formatted message at the <see cref="Error"/> level.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="arg0">Object parameter.</param>
        /// <param name="arg1">Object parameter.</param>
        public void ErrorFormat(string format, object arg0, object arg1)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.ErrorFormat(format, arg0, arg1);
            }
        }

        /// <summary>
        /// Logs a formatted message at the <see cref="Error"/> level.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="arg0">Object parameter.</param>
        /// <param name="arg1">Object parameter.</param>
        /// <param name="arg2">Object parameter.</param>
        public void ErrorFormat(string format, object arg0, object arg1, object arg2)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.ErrorFormat(format, arg0, arg1, arg2);
            }
        }


        /// <summary>
        /// Logs a formatted message at the <see cref="Error"/> level.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="args">Array of parameters.</param>
        public void ErrorFormat(string format, params object[] args)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.ErrorFormat(format, args);
            }
        }


        /// <summary>
        /// Log a message object with the <see cref="Fatal"/> level.
        /// </summary>
        /// <param name="message">The message to log.</param>
        public void Fatal(string message)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.Fatal(message);
            }
        }

        /// <summary>
        /// Logs a message and exception at the <see cref="Fatal"/> level.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="ex">The ex.</param>
        public void Fatal(string message, Exception ex)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.Fatal(message, ex);
            }
        }


        /// <summary>
        /// Logs a formatted message at the <see cref="Fatal"/> level.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="arg0">Object parameter.</param>
        public void FatalFormat(string format, object arg0)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.FatalFormat(format, arg0);
            }
        }

        /// <summary>
        /// Logs a formatted message at the <see cref="Fatal"/> level.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="arg0">Object parameter.</param>
        /// <param name="arg1">Object parameter.</param>
        public void FatalFormat(string format, object arg0, object arg1)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.FatalFormat(format, arg0, arg1);
            }
        }

        /// <summary>
        /// Logs a formatted message at the <see cref="Fatal"/> level.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="arg0">Object parameter.</param>
        /// <param name="arg1">Object parameter.</param>
        /// <param name="arg2">Object parameter.</param>
        public void FatalFormat(string format, object arg0, object arg1, object arg2)
        {
            if (_loggerImpl != null)
            {
                _loggerImpl.FatalFormat(format, arg0, arg1, arg2);
            }
        }


        /// <summary>
        /// Logs a formatted message at the <see cref="Fatal"/> level.
        /// </summary>
        /// <param name="format">Format of the message.</param>
        /// <param name="args">Array of parameters.</param>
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
