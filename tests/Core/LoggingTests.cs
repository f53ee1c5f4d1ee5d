/*
 * Tests logging by writing entries and searching the log file for the expected level, logger name
 * and message text. A workflow test checks that an activity logs through the logger its workflow
 * serves.
 */
using System;
using System.IO;
using VelteTix.Core.Services;
using VelteTix.Core.Workflows;
using Xunit;

namespace IMHandler.Tests.Core
{
    public class LoggingTests
    {
        internal static string LogText()
        {
            Logger.Default.Debug("flush");
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VelteTix.Core.Tests.log");
            // ReadWrite and Delete sharing keep the read from conflicting with a writer that has
            // the file open.
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                return new StreamReader(stream).ReadToEnd();
        }

        [Fact]
        public void LoggerWritesThroughLog4Net()
        {
            var id = Guid.NewGuid();
            // For names the logger, which appears after the level; Default appears when none is
            // named.
            Logger.For("Orders").InfoFormat("placed {0} by {1}", id, "ann");
            Logger.Default.Error(new InvalidOperationException("broken " + id));
            var log = LogText();
            Assert.Contains("INFO Orders placed " + id + " by ann", log);
            Assert.Contains("ERROR Default broken " + id, log);
        }

        [Fact]
        public void BlockLoggerIndentsSectionLines()
        {
            var id = Guid.NewGuid();
            // The section writes a Begin line on opening and an End line on Close, and lines
            // logged inside are indented by two spaces.
            using (var section = BlockLogger.Default.OpenDebugSection("Import", "file {0}", id))
            {
                BlockLogger.Default.Info("inner " + id);
                section.Close("done {0}", id);
            }
            var log = LogText();
            Assert.Contains("DEBUG Default Begin Import. file " + id, log);
            Assert.Contains("INFO Default   inner " + id, log);
            Assert.Contains("DEBUG Default End Import. done " + id, log);
        }

        [Fact]
        public void ObjectLoggerWritesPropertiesButNoPasswords()
        {
            var id = Guid.NewGuid();
            // The expected entry ends right after the Id value, so nothing follows it on that
            // line, and the password value must appear nowhere in the file.
            ObjectLogger.LogPropertiesFromObject("order", new { Id = id, UserPassword = "hunter2", Note = "skip" }, "note");
            var log = LogText();
            Assert.Contains("DEBUG Default order: Id=" + id + Environment.NewLine, log);
            Assert.DoesNotContain("hunter2", log);
        }
    }

    public class LogManagerTests
    {
        [Fact]
        public void LogManagerListsTheStaticLogFile()
        {
            Logger.Default.Info("listed");
            Assert.Contains(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VelteTix.Core.Verbose.log"), new LogManager().GetLoggingFiles());
        }
    }

    public class WorkflowTests
    {
        private class Workflow : IWorkflow
        {
            /// <summary>
            /// Hands out a logger named Workflow for ILogger and null for any other service.
            /// </summary>
            public object GetService(Type serviceType) => serviceType == typeof(ILogger) ? Logger.For("Workflow") : null;
            public T GetService<T>() => (T)GetService(typeof(T));
        }

        private class Step : LoggingActivity
        {
            public Step(IWorkflow workflow) : base(workflow) { }
            public string Id = Guid.NewGuid().ToString();
            public override void Execute() => Logger.Info("step " + Id);
        }

        [Fact]
        public void InvokerExecutesActivityLoggingThroughWorkflowLogger()
        {
            var step = new Step(new Workflow());
            new ActivityInvoker().ExecuteActivity(step);
            // Both lookups on the activity must give the same logger instance.
            Assert.Same(step.GetService<ILogger>(), step.GetService(typeof(ILogger)));
            // The Workflow name in the entry shows Execute logged through the workflow's logger.
            Assert.Contains("INFO Workflow step " + step.Id, LoggingTests.LogText());
        }
    }
}
