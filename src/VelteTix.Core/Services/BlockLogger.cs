using System;
using System.Collections.Generic;
using System.Threading;

namespace VelteTix.Core.Services
{
	/// <summary>
	/// Provides access to functionality for logging to file
	/// </summary>
	public static class BlockLogger
	{
		/// <summary>
		/// Guards only the first creation of the shared default. Once it exists, reads take no lock
		/// at all.
		/// </summary>
		private static readonly object m_Lock = new object();

		/// <summary>
		/// Marked volatile so that a thread which sees a non-null value also sees a fully
		/// constructed BlockLog. The unlocked first check depends on this.
		/// </summary>
		private static volatile BlockLog _defaultLog;

		public static BlockLog Default
		{
			get
			{
				if (_defaultLog == null)
				{
					// Need two blocks of locking for thread safe double-checked locking (which is for faster locking for subsequent requests of Log).
					lock (m_Lock)
					{
						// Checked again inside the lock because another thread may have created
						// the log between the first check and entering the lock. Without this
						// second check, two instances could be built, and callers would hold
						// different indentation tables.
						if (_defaultLog == null)
						{
							// Wraps the shared Logger.Default, so every user of
							// BlockLogger.Default shares one per-thread indentation table.
							_defaultLog = new BlockLog(Logger.Default);
						}
					}
				}
				return _defaultLog;
			}
		}
	}

	/// <summary>
	/// Allows logging of data that is displayed in a tree style structure with indentions,
	/// containing contained concerns into easily read sections.
	/// </summary>
	public class BlockLog : ILogger
	{
		/// <summary>
		/// Spaces per nesting level. For example, a depth of 3 gives 6 leading spaces.
		/// </summary>
		private const int TabSize = 2;

		private readonly ILogger m_Logger;

		/// <summary>
		/// Maps a managed thread id to that thread's nesting depth, so sections opened on one
		/// thread never shift lines written by another. Entries are added on first Indent or
		/// Unindent and are never removed.
		/// </summary>
		private readonly Dictionary<int,int> m_ThreadIndent;
		/// <summary>
		/// Guards m_ThreadIndent, because a Dictionary does not support concurrent writes.
		/// </summary>
		private readonly ReaderWriterLockSlim m_ThreadIndentLock;

		internal BlockLog(ILogger underlyingLogger)
		{
			m_Logger = underlyingLogger;
			m_ThreadIndent = new Dictionary<int, int>();
			m_ThreadIndentLock = new ReaderWriterLockSlim();
		}

		/// <summary>
		/// Returns the leading spaces for the calling thread's depth. A thread with no entry is
		/// treated as depth 0.
		/// </summary>
		private string GetIndent()
		{
			m_ThreadIndentLock.EnterReadLock();
			int indent;
			try
			{
				if (!m_ThreadIndent.TryGetValue(Thread.CurrentThread.ManagedThreadId, out indent))
				{
					indent = 0;
				}
			}
			finally
			{
				m_ThreadIndentLock.ExitReadLock();
			}

			// Depth can drop below zero when Unindent runs more often than Indent. A negative
			// depth prints as no indent instead of reaching new string with a negative count,
			// which would throw. For example, depth -1 gives "".
			indent = (indent < 0) ? 0 : indent;
			
			return new string(' ', indent * TabSize);
		}

		/// <summary>
		/// Raises the calling thread's depth by one, starting from 0 when the thread has no entry
		/// yet.
		/// </summary>
		public void Indent()
		{
			// Upgradeable mode keeps the read and the following write together, so no other writer
			// can change the value in between and two increments cannot collapse into one. Only
			// one thread holds upgradeable mode at a time, so Indent and Unindent calls run one
			// after another.
			m_ThreadIndentLock.EnterUpgradeableReadLock();
			try
			{
				int indent;
				if (!m_ThreadIndent.TryGetValue(Thread.CurrentThread.ManagedThreadId, out indent))
				{
					indent = 0;
				}

				m_ThreadIndentLock.EnterWriteLock();
				try
				{
					m_ThreadIndent[Thread.CurrentThread.ManagedThreadId] = indent + 1;
				}
				finally
				{
					m_ThreadIndentLock.ExitWriteLock();
				}

			}
			finally
			{
				m_ThreadIndentLock.ExitUpgradeableReadLock();
			}
		}

		/// <summary>
		/// Lowers the calling thread's depth by one with no floor. A thread with no entry goes to
		/// -1, and GetIndent clamps negatives only when it reads them. After that, a later Indent
		/// brings the depth back to 0, not 1.
		/// </summary>
		public void Unindent()
		{
			m_ThreadIndentLock.EnterUpgradeableReadLock();
			try
			{
				int indent;
				if (!m_ThreadIndent.TryGetValue(Thread.CurrentThread.ManagedThreadId, out indent))
				{
					indent = 0;
				}

				m_ThreadIndentLock.EnterWriteLock();
				try
				{
					m_ThreadIndent[Thread.CurrentThread.ManagedThreadId] = indent - 1;
				}
				finally
				{
					m_ThreadIndentLock.ExitWriteLock();
				}

			}
			finally
			{
				m_ThreadIndentLock.ExitUpgradeableReadLock();
			}
		}

		/// <summary>
		/// Informs this log that you wish to open a new debug section so it can
		/// properly output the section starting message and put in the ident level
		/// </summary>
		/// <param name="sectionName"></param>
		/// <param name="sectionData"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		public DebugSection OpenDebugSection(string sectionName, string sectionData = null, params object[] args)
		{
			// The returned section writes its Begin line and indents in its constructor, so it
			// must be closed or disposed to restore the depth. A non-empty sectionData is always
			// passed through String.Format, so literal braces in it must be doubled even when no
			// args are given.
			return new DebugSection(this, sectionName, String.IsNullOrEmpty(sectionData) ? null : String.Format(sectionData, args));
		}

		[Obsolete]
		public DebugSectionAutoClose OpenDebugSectionAutoClose(string sectionName, string sectionData = null, params object[] args)
		{
			return new DebugSectionAutoClose(this, sectionName, String.IsNullOrEmpty(sectionData) ? null : String.Format(sectionData, args));
		}

		public InfoSection OpenInfoSection(string sectionName, string sectionData = null, params object[] args)
		{
			return new InfoSection(this, sectionName, String.IsNullOrEmpty(sectionData) ? null : String.Format(sectionData, args));
		}

		[Obsolete]
		public InfoSectionAutoClose OpenInfoSectionAutoClose(string sectionName, string sectionData = null, params object[] args)
		{
			return new InfoSectionAutoClose(this, sectionName, String.IsNullOrEmpty(sectionData) ? null : String.Format(sectionData, args));
		}

		#region ILogger Implementation

		public void Configure()
		{
			m_Logger.Configure();
		}

		/// <summary>
		/// Configure your logging implementation.
		/// </summary>
		/// <param name="loggerName">Name of the logger from which to source config data</param>
		public void Configure(string loggerName)
		{
			m_Logger.Configure(loggerName);
		}

		/// <summary>
		///     Specify the location of your Logging Configuration file so it can be referenced when configuring your logging implementation.
		/// </summary>
		/// <param name="fileInfo">A System.IO.FileInfo object that allows access to the underlying logging config file.</param>
		public void Configure(System.IO.FileInfo fileInfo)
		{
			m_Logger.Configure(fileInfo);
		}

		/// <summary>
		///     Specify the location of your Logging Configuration file so it can be referenced when configuring your logging implementation.
		/// </summary>
		/// <param name="fileInfo">A System.IO.FileInfo object that allows access to the underlying logging config file.</param>
		/// <param name="loggerName">Name of the logger from which to source config data</param>
		public void Configure(System.IO.FileInfo fileInfo, string loggerName)
		{
			m_Logger.Configure(fileInfo, loggerName);
		}

		public void Debug(string message)
		{
			// The indent comes before the message text, so it appears after whatever prefix the
			// log4net layout adds.
			m_Logger.Debug(GetIndent() + message);
		}

		public void Debug(string message, Exception ex)
		{
			m_Logger.Debug(GetIndent() + message, ex);
		}

		/// <summary>
		/// With no arguments this goes to the plain Debug call, so the text is written as-is and
		/// braces in it are not treated as placeholders.
		/// </summary>
		public void DebugFormat(string format)
		{
			m_Logger.Debug(GetIndent() + format);
		}

		public void DebugFormat(string format, object arg0)
		{
			// The indent is joined to the format string. Because it holds only spaces, it cannot
			// shift or break placeholders.
			m_Logger.DebugFormat(GetIndent() + format, arg0);
		}

		public void DebugFormat(string format, object arg0, object arg1)
		{
			m_Logger.DebugFormat(GetIndent() + format, arg0, arg1);
		}

		public void DebugFormat(string format, object arg0, object arg1, object arg2)
		{
			m_Logger.DebugFormat(GetIndent() + format, arg0, arg1, arg2);
		}

		public void DebugFormat(string format, params object[] args)
		{
			m_Logger.DebugFormat(GetIndent() + format, args);
		}

		public void Info(string message)
		{
			m_Logger.Info(GetIndent() + message);
		}

		public void Info(string message, Exception ex)
		{
			m_Logger.Info(GetIndent() + message, ex);
		}

		public void InfoFormat(string format)
		{
			m_Logger.Info(GetIndent() + format);
		}

		public void InfoFormat(string format, object arg0)
		{
			m_Logger.InfoFormat(GetIndent() + format, arg0);
		}

		public void InfoFormat(string format, object arg0, object arg1)
		{
			m_Logger.InfoFormat(GetIndent() + format, arg0, arg1);
		}

		public void InfoFormat(string format, object arg0, object arg1, object arg2)
		{
			m_Logger.InfoFormat(GetIndent() + format, arg0, arg1, arg2);
		}

		public void InfoFormat(string format, params object[] args)
		{
			m_Logger.InfoFormat(GetIndent() + format, args);
		}

		public void Warn(string message)
		{
			m_Logger.Warn(GetIndent() + message);
		}

		public void Warn(string message, Exception ex)
		{
			m_Logger.Warn(GetIndent() + message, ex);
		}

		public void WarnFormat(string format)
		{
			m_Logger.Warn(GetIndent() + format);
		}

		public void WarnFormat(string format, object arg0)
		{
			m_Logger.WarnFormat(GetIndent() + format, arg0);
		}

		public void WarnFormat(string format, object arg0, object arg1)
		{
			m_Logger.WarnFormat(GetIndent() + format, arg0, arg1);
		}

		public void WarnFormat(string format, object arg0, object arg1, object arg2)
		{
			m_Logger.WarnFormat(GetIndent() + format, arg0, arg1, arg2);
		}

		public void WarnFormat(string format, params object[] args)
		{
			m_Logger.WarnFormat(GetIndent() + format, args);
		}

		public void Error(Exception ex)
		{
			// The exception-only overload has no message to prefix, so its line is written without
			// indentation.
			m_Logger.Error(ex);
		}

		public void Error(string message)
		{
			m_Logger.Error(GetIndent() + message);
		}

		public void Error(string message, Exception ex)
		{
			m_Logger.Error(GetIndent() + message, ex);
		}

		public void ErrorFormat(string format)
		{
			m_Logger.Error(GetIndent() + format);
		}

		public void ErrorFormat(string format, object arg0)
		{
			m_Logger.ErrorFormat(GetIndent() + format, arg0);
		}

		public void ErrorFormat(string format, object arg0, object arg1)
		{
			m_Logger.ErrorFormat(GetIndent() + format, arg0, arg1);
		}

		public void ErrorFormat(string format, object arg0, object arg1, object arg2)
		{
			m_Logger.ErrorFormat(GetIndent() + format, arg0, arg1, arg2);
		}

		public void ErrorFormat(string format, params object[] args)
		{
			m_Logger.ErrorFormat(GetIndent() + format, args);
		}

		public void Fatal(string message)
		{
			m_Logger.Fatal(GetIndent() + message);
		}

		public void Fatal(string message, Exception ex)
		{
			m_Logger.Fatal(GetIndent() + message, ex);
		}

		public void FatalFormat(string format)
		{
			m_Logger.Fatal(GetIndent() + format);
		}

		public void FatalFormat(string format, object arg0)
		{
			m_Logger.FatalFormat(GetIndent() + format, arg0);
		}

		public void FatalFormat(string format, object arg0, object arg1)
		{
			m_Logger.FatalFormat(GetIndent() + format, arg0, arg1);
		}

		public void FatalFormat(string format, object arg0, object arg1, object arg2)
		{
			m_Logger.FatalFormat(GetIndent() + format, arg0, arg1, arg2);
		}

		public void FatalFormat(string format, params object[] args)
		{
			m_Logger.FatalFormat(GetIndent() + format, args);
		}

		/// <summary>
		/// Level checks pass straight through; indentation never affects whether a line is written.
		/// </summary>
		public bool IsDebugEnabled
		{
			get { return m_Logger.IsDebugEnabled; }
		}

		public bool IsInfoEnabled
		{
			get { return m_Logger.IsInfoEnabled; }
		}

		public bool IsWarnEnabled
		{
			get { return m_Logger.IsWarnEnabled; }
		}

		public bool IsErrorEnabled
		{
			get { return m_Logger.IsErrorEnabled; }
		}

		public bool IsFatalEnabled
		{
			get { return m_Logger.IsFatalEnabled; }
		}

		#endregion
	}
}
