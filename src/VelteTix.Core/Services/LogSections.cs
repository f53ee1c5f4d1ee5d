/*
 * Writes a "Begin" line when a section is built and an "End" line when it closes, raising the
 * calling thread's BlockLog indent in between so that lines logged inside the section appear
 * nested. Subclasses only choose the level, Debug or Info, through the two write hooks. Plain
 * sections log their End line only from Close, while the auto-close kinds also log it from
 * Dispose, which suits a using block. The indent is kept per managed thread, so close or dispose a
 * section on the thread that opened it.
 */
using System;

namespace VelteTix.Core.Services
{
	public abstract class LogSection : IDisposable
	{
		protected readonly BlockLog Logger;
		protected readonly string SectionName;
		protected readonly string SectionData;
		/// <summary>
		/// Set by Close, so Dispose can tell whether the constructor's indent has already been
		/// undone.
		/// </summary>
		protected bool IsClosed;

		protected abstract void WriteBeginSection(string message);
		protected abstract void WriteEndSection(string message);

		protected LogSection(BlockLog logger, string sectionName, string sectionData = null)
		{
			Logger = logger;
			SectionName = sectionName;
			SectionData = sectionData;
			
			if (String.IsNullOrEmpty(sectionData))
			{
				WriteBeginSection("Begin " + sectionName);
			}
			else
			{
				WriteBeginSection("Begin " + sectionName + ". " + sectionData);
			}

			// The Begin line is written before the indent rises, so it sits at the outer level: at
			// depth 1, "Begin Load" gets 2 spaces and the lines inside get 4.
			Logger.Indent();
		}

		/// <summary>
		/// Closes the given log section, allowing more in depth details to be supplied with the End statement.
		/// If this method is not called before the object is disposed, the logging section is
		/// unindented on dispose.
		/// </summary>
		/// <param name="data"></param>
		/// <param name="args"></param>
		public void Close(string data = null, params object[] args)
		{
			if (IsClosed)
			{
				Logger.WarnFormat("Log section '{0}' is trying to close more than once", SectionName);
			}

			IsClosed = true;
			// Lowering first lines the End line up with its Begin line. A repeated call logs the
			// warning and then runs these same steps again.
			Logger.Unindent();

			if (String.IsNullOrEmpty(data))
			{
				WriteEndSection("End " + SectionName);
			}
			else
			{
				// data is used as a format string only when it is non-empty, so any braces in it
				// must match args.
				WriteEndSection("End " + SectionName + ". " + String.Format(data, args));
			}
			
		}

		/// <summary>
		/// Unindents the section by 1 if it has not been closed
		/// </summary>
		public virtual void Dispose()
		{
			// This only restores the indent and writes no End line.
			if (!IsClosed)
			{
				Logger.Unindent();
			}
		}
	}

	public abstract class AutoCloseLogSection : LogSection
	{
		protected AutoCloseLogSection(BlockLog logger, string sectionName, string sectionData) : base(logger, sectionName, sectionData)
		{
		}

		public override void Dispose()
		{
			// Calls Close with no data, so the End line is just "End " plus the section name.
			if (!IsClosed)
			{
				Close();
			}
		}
	}

	public class DebugSection : LogSection
	{
		internal DebugSection(BlockLog logger, string sectionName, string sectionData = null) : base(logger, sectionName, sectionData)
		{
		}

		protected override void WriteBeginSection(string message)
		{
			Logger.Debug(message);
		}

		protected override void WriteEndSection(string message)
		{
			Logger.Debug(message);
		}
	}

	public class DebugSectionAutoClose : AutoCloseLogSection
	{
		internal DebugSectionAutoClose(BlockLog logger, string sectionName, string sectionData = null) : base(logger, sectionName, sectionData)
		{
		}

		protected override void WriteBeginSection(string message)
		{
			Logger.Debug(message);
		}

		protected override void WriteEndSection(string message)
		{
			Logger.Debug(message);
		}
	}

	public class InfoSection : LogSection
	{
		internal InfoSection(BlockLog logger, string sectionName, string sectionData = null) : base(logger, sectionName, sectionData)
		{
		}

		protected override void WriteBeginSection(string message)
		{
			Logger.Info(message);
		}

		protected override void WriteEndSection(string message)
		{
			Logger.Info(message);
		}
	}

	public class InfoSectionAutoClose : AutoCloseLogSection
	{
		internal InfoSectionAutoClose(BlockLog logger, string sectionName, string sectionData = null)
			: base(logger, sectionName, sectionData)
		{
		}
		protected override void WriteBeginSection(string message)
		{
			Logger.Info(message);
		}

		protected override void WriteEndSection(string message)
		{
			Logger.Info(message);
		}
	}
}
