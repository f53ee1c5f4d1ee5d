/*
 * Declares a levelled logging contract: configure the logger, ask which levels are enabled, then
 * log at five levels from Debug to Fatal. Every level has the same set of overloads: a message, a
 * message with an exception, and format calls with one, two, three or any number of arguments.
 * Error alone also accepts a bare exception.
 */
using System;
using System.IO;

namespace VelteTix.Core.Services
{
	/// <summary>
	/// The logging members that Logger, Log4NetLogger and BlockLog share.
	/// </summary>
	public interface ILogger
	{
		/// <summary>
		/// The four overloads cover an optional configuration file combined with an optional logger
		/// name.
		/// </summary>
		void Configure();
		void Configure(string loggerName);
		void Configure(FileInfo fileInfo);
		void Configure(FileInfo fileInfo, string loggerName);

		/// <summary>
		/// Callers can test these flags before building costly messages.
		/// </summary>
		bool IsDebugEnabled { get; }
		bool IsInfoEnabled { get; }
		bool IsWarnEnabled { get; }
		bool IsErrorEnabled { get; }
		bool IsFatalEnabled { get; }

		void Debug(string message);
		void Debug(string message, Exception ex);
		/// <summary>
		/// The fixed-arity overloads sit beside the params form, so calls with one to three
		/// arguments bind to them without building an array.
		/// </summary>
		void DebugFormat(string format, object arg0);
		void DebugFormat(string format, object arg0, object arg1);
		void DebugFormat(string format, object arg0, object arg1, object arg2);
		void DebugFormat(string format, params object[] args);

		void Info(string message);
		void Info(string message, Exception ex);
		void InfoFormat(string format, object arg0);
		void InfoFormat(string format, object arg0, object arg1);
		void InfoFormat(string format, object arg0, object arg1, object arg2);
		void InfoFormat(string format, params object[] args);

		void Warn(string message);
		void Warn(string message, Exception ex);
		void WarnFormat(string format, object arg0);
		void WarnFormat(string format, object arg0, object arg1);
		void WarnFormat(string format, object arg0, object arg1, object arg2);
		void WarnFormat(string format, params object[] args);

		/// <summary>
		/// The only overload at any level that takes an exception with no message.
		/// </summary>
		void Error(Exception ex);
		void Error(string message);
		void Error(string message, Exception ex);
		void ErrorFormat(string format, object arg0);
		void ErrorFormat(string format, object arg0, object arg1);
		void ErrorFormat(string format, object arg0, object arg1, object arg2);
		void ErrorFormat(string format, params object[] args);

		void Fatal(string message);
		void Fatal(string message, Exception ex);
		void FatalFormat(string format, object arg0);
		void FatalFormat(string format, object arg0, object arg1);
		void FatalFormat(string format, object arg0, object arg1, object arg2);
		void FatalFormat(string format, params object[] args);
	}
}
