using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Xunit;

namespace Proofs.Tests.ICUMonitorLogging
{
    /// <summary>
    /// The message log queues its lines for a writer loop that runs only under a WPF Application
    /// (not under Mono), so the tests read the queue the loop would write from.
    /// </summary>
    public class LoggingTests
    {
        private static readonly object Gate = new object();

        private static List<string> Logged(System.Action act)
        {
            lock (Gate)
            {
                if (!MessageLogging.IsLoggingEnabled)
                    MessageLogging.InitializeLogging(true);
                var queue = (Queue<string>)typeof(MessageLogging).GetField("_bufferedMessages", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                lock (queue) queue.Clear();
                MessageLogging.Verbosity = MessageLoggingVerbosity.Verbose;
                MessageLogging.Detail = 0;
                MessageLogging.LogFilter = null;
                act();
                lock (queue) return queue.Where(l => l.Contains("|Test|") || l.Contains("Workflow")).ToList();
            }
        }

        [Fact]
        public void WorkflowTimesAddUpAndAreLoggedAtTheEnd()
        {
            var lines = Logged(() =>
            {
                WorkflowLogging.Log(new WorkflowLogRequest { ID = "doc7", Workflow = "PatientLoad", ClientExecutionTime = 0.5, ServerExecutionTime = 0.25, Globals = 3 });
                WorkflowLogging.Log(new WorkflowLogRequest { ID = "doc7", Workflow = "PatientLoad", ClientExecutionTime = 0.25, ServerExecutionTime = 0.5, Globals = 4 });
                // Ending in the request itself hands the end to the WPF dispatcher; the direct end is this.
                WorkflowLogging.EndLog("doc7", "PatientLoad");
            });
            Assert.Single(lines, l => l.Contains("--Start Workflow PatientLoad [doc7]--"));
            Assert.Single(lines, l => l.Contains("--End Workflow PatientLoad [doc7]--  client=0.750s server=0.750s g=7"));
        }

        [Fact]
        public void VerbosityAndFilterDecideWhatIsLogged()
        {
            var lines = Logged(() =>
            {
                MessageLogging.Verbosity = MessageLoggingVerbosity.Warning;
                MessageLogging.Log("too chatty", TraceEventType.Verbose, LogEntryType.Event, "Test");
                MessageLogging.Log("kept warning", TraceEventType.Warning, LogEntryType.Event, "Test");
                MessageLogging.LogFilter = "~skip";
                MessageLogging.Log("skip this error", TraceEventType.Error, LogEntryType.Error, "Test");
            });
            Assert.Single(lines);
            Assert.Contains("|Warning|Event|Test|kept warning", lines[0]);
        }
    }
}
