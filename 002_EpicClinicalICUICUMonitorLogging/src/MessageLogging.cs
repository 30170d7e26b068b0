/*
 * Buffers formatted log lines in a queue and writes them to a redirected output or to the console
 * from one long-running background task. Log turns a MessageLogEntry into a line through LogCore,
 * which applies the verbosity level, the Detail bit flags and the regex filter, and then
 * LogLiteralMessage enqueues that line under _logBufferLock. The background loop polls every 250
 * ms but drains the queue at most every 2 seconds. FlushLog cuts that short by setting
 * _logImmediately and interrupting the loop's sleep, then waits up to 2 seconds for the write to
 * finish. InitializeLogging must run once before anything is logged, and OverrideLogOutput may be
 * called once to replace the console.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Windows;
using System.Text.RegularExpressions;
using System.Text;
using System.Threading.Tasks;

namespace Epic.Clinical.ICU.ICUMonitor.Logging
{
    public static class MessageLogging
    {
        #region Properties
        /// <summary>
        /// Set once by OverrideLogOutput; while it is null, output goes to Console.Out.
        /// </summary>
        private static Action<string> _logOutputRedirector = null;
        private static Action _logOutputFlushRedirector = null;

        /// <summary>
        /// Started only by InitializeLogging with logging enabled, so otherwise TimeSinceLaunch
        /// reports zero.
        /// </summary>
        private static Stopwatch startupWatch = new Stopwatch();

        /// <summary>
        /// True from the moment the logging thread takes messages out of the queue until it has
        /// written and flushed them; FlushLog waits on it together with _logImmediately.
        /// </summary>
        private static bool _writingToConsole = false;
        /// <summary>
        /// Recorded by the logging thread itself when it starts, so FlushLog can interrupt its
        /// sleep.
        /// </summary>
        private static Thread LogMessagesFromBufferThread = null;

        private const int MAX_MILLISECONDS_TO_WAIT_FOR_IMMEDIATE_LOG_REQUEST = 2000;

        /// <summary>
        /// Guards _bufferedMessages and the check-and-set of _logImmediately shared between callers
        /// and the logging thread.
        /// </summary>
        private static object _logBufferLock = new object();
        /// <summary>
        /// Handshake flag: FlushLog sets it, and GetMessagesToWriteFromBuffer clears it after
        /// draining the queue, whether or not the 2 second interval has passed.
        /// </summary>
        private static bool _logImmediately = false;
        private static Queue<string> _bufferedMessages = new Queue<string>();

        /// <summary>
        /// Null until the first write, so the first pass writes at once; it is restarted after each
        /// write to space later writes 2 seconds apart.
        /// </summary>
        private static Stopwatch _TimeSinceLastWriteToOutput;

        /// <summary>
        /// Regex pattern stored without the leading tilde; _reverseFilter says whether matching
        /// lines are dropped instead of kept.
        /// </summary>
        private static string _filter;
        private static bool _reverseFilter;
        
        /// <summary>
        /// Verbosity controls the filtering on displaying only error and event log messages we care about.
        /// 
        /// If the verbosity is equal to or greater than the message type written in a log call, the message will
        /// go through.  When verbosity is set to None, nothing is written.
        /// </summary>
        public static MessageLoggingVerbosity? Verbosity { get; set; }
        /// <summary>
        /// Bit flags of MessageLoggingDetail passed to MessageLogEntry.ToString; LogCore treats
        /// null as 0, which yields time|severity|type|subtype|message.
        /// </summary>
        public static int? Detail { get; set; }
        #endregion

        /// <summary>
        /// When true, Log will add messages to a queue.  When flushed to disk, we clear the queue.  
        /// There's no maximum queue length, so be judicious.  Measuring app health
        /// now on somewhat often basis.  Address the exception queue separately.
        /// </summary>
        public static bool IsLoggingEnabled { get; private set; } = false;
        /// <summary>
        /// Set even when logging is disabled, so a call with enabled false prevents enabling
        /// logging later.
        /// </summary>
        private static bool _initialized = false;

        /// <summary>
        /// Time elapsed since logging was initialized
        /// </summary>
        public static TimeSpan TimeSinceLaunch()
        {
            return startupWatch.Elapsed;
        }

        #region Startup
        /// <summary>
        /// Do not add any calls to this class before this method is explicitly called.  This initializes the class
        /// and starts the logging thread.
        /// </summary>
        public static void InitializeLogging(bool enabled = true)
        {
            // A second call throws, so this method starts at most one logging loop over the queue.
            if (_initialized)
            {
                throw new InvalidOperationException("MessageLogging has already been initialized, you can't do it again");
            }

            _initialized = true;

            IsLoggingEnabled = enabled;
            // With logging disabled, no thread starts, and Log, LogLiteralMessage and FlushLog all
            // return at once.
            if (IsLoggingEnabled)
            {
                // LongRunning asks the default scheduler for a dedicated thread, so
                // LogMessagesFromBuffer does not hold a pool thread for the whole life of its
                // loop.
                startupWatch.Start();
                // Need to spark logging thread this way to fix memory leak
                Task.Factory.StartNew(LogMessagesFromBuffer, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default);
            }
        }

        /// <summary>
        /// Overwrite the hosting example logging functions with a new output 
        /// redirector (eg, Debug.Write).
        /// </summary>
        public static void OverrideLogOutput(Action<string> outputRedirector, Action outputFlushRedirector = null)
        {
            // Only one redirector is accepted and a second assignment throws. The flush action is
            // optional; without it, FlushLogToOutput does nothing while a redirector is set.
            if ( _logOutputRedirector != null )
            {
                throw new InvalidOperationException("An output redirector should only be assigned once.  MessageLogging will not output to multiple places, and should not be changed after configured.");
            }

            _logOutputRedirector = outputRedirector;
            _logOutputFlushRedirector = outputFlushRedirector;
        }
        #endregion

        #region Basic Logging

        /// <summary>
        /// If we log something with this context, it'll go to the log.
        /// Anything else, it gets skipped.  A leading "~" reverses the filter.
        /// Set to null or String.Empty to turn filtering off.
        /// </summary>
        public static string LogFilter
        {
            get
            {
                // Rebuilds the tilde form so that reading the property returns the reversed
                // pattern as it was assigned.
                if (_reverseFilter) return "~" + _filter;
                return _filter;
            }
            set
            {
                // Null turns filtering off, and so does an empty string, because LogCore skips
                // filtering when _filter is null or empty.
                if (value == null)
                {
                    _filter = null;
                }
                else if (value.StartsWith("~"))
                {
                    // For example, "~Logging" stores "Logging" and drops every line that matches
                    // it, case-insensitively.
                    _filter = value.Substring(1);
                    _reverseFilter = true;
                }
                else
                {
                    _filter = value;
                    _reverseFilter = false;
                }
            }
        }

        /// <summary>
        /// // Because the [CallerMemberName] argument is a compile-time literal, it can't be assigned from a one-line function expression.
        /// </summary>
        public static string GetCallerMemberName([CallerMemberName] string name = "")
        {
            // Called with no argument, the compiler fills name with the calling member's name.
            return name;
        }

        /// <summary>
        /// This is the primary logging method.  You should only use this method from LogUtility() or LogErrorUtility() unless you 
        /// are creating a special case log file.
        /// </summary>
        public static void Log(MessageLogEntry log)
        {
            if (!IsLoggingEnabled)
                return;

            if (log == null)
                return;

            bool logMessageShouldBeWritten;
            // LogCore decides whether the entry passes the verbosity check and the filter, and
            // returns the formatted line.
            string message = LogCore(log, out logMessageShouldBeWritten);

            if (logMessageShouldBeWritten)
            {
                LogLiteralMessage(message, log.LogImmediately);
            }
            else if (log.LogImmediately)
            {
                // The entry itself was filtered out, but its request to log immediately still
                // flushes whatever is already queued.
                FlushLog();
            }
        }

        private static string LogCore(MessageLogEntry log, out bool shouldLog)
        {
            shouldLog = false;
            // Defaults are filled in lazily on the first logged entry: Warning verbosity and
            // Detail 0.
            if (Verbosity == null) Verbosity = MessageLoggingVerbosity.Warning;
            if (Detail == null) Detail = 0;

            // Test verbosity first
            if (Verbosity == MessageLoggingVerbosity.None) return string.Empty;

            MessageLoggingVerbosity logMessageType;
            // Maps the TraceEventType onto the verbosity scale. Start, Stop, Suspend, Resume and
            // Transfer fall to All, so they pass only when Verbosity compares at least equal to
            // All.
            switch (log.Severity)
            {
                case TraceEventType.Critical:
                    logMessageType = MessageLoggingVerbosity.Critical;
                    break;
                case TraceEventType.Error:
                    logMessageType = MessageLoggingVerbosity.Error;
                    break;
                case TraceEventType.Warning:
                    logMessageType = MessageLoggingVerbosity.Warning;
                    break;
                case TraceEventType.Information:
                    logMessageType = MessageLoggingVerbosity.Info;
                    break;
                case TraceEventType.Verbose:
                    logMessageType = MessageLoggingVerbosity.Verbose;
                    break;
                default:
                    logMessageType = MessageLoggingVerbosity.All;
                    break;
            }

            // Verbosity is compared against the message's level using the enum's ordering; with
            // the default Warning, a Warning message passes because the two are equal.
            if (!AtLeastThisVerbose(logMessageType))
                return string.Empty;

            string log_out = log.ToString(Detail.Value);

            if (string.IsNullOrEmpty(log_out))
                return string.Empty;

            string report = log_out;

            // Messageonly keeps the first field of the line and replaces the rest with severity
            // and message; for example "10:15:02.123 AM|Error|Event|Logging|Disk full" becomes
            // "10:15:02.123 AM|Error|Disk full".
            if(Detail.HasValue && (Detail.Value & (int)MessageLoggingDetail.Messageonly) > 0 && log_out.Contains("|")) {
                report = log_out.Substring(0, log_out.IndexOf("|") + 1) + log.Severity.ToString() + "|" + log.Message.Replace("\n", " ").Replace("|", "^");
            }

            string consoleReport = report;
            // With Fullfilter, the regex is tested against the full line even when Messageonly
            // shortened the reported one, so fields such as SubType can still be filtered on.
            if (Detail.HasValue && (Detail.Value & (int)MessageLoggingDetail.Fullfilter) > 0)
            {
                consoleReport = log_out;
            }


            // The pattern is a regular expression matched case-insensitively anywhere in the line;
            // normal mode keeps only matching lines and reversed mode drops them.
            if (string.IsNullOrEmpty(_filter) == false)
            {
                if(_reverseFilter)
                {
                    if (Regex.IsMatch(consoleReport, _filter, RegexOptions.IgnoreCase))
                        return string.Empty;
                }
                else
                {
                    if (Regex.IsMatch(consoleReport, _filter, RegexOptions.IgnoreCase) == false)
                        return string.Empty;
                }
            }

            shouldLog = true;
            return report;
        }

        /// <summary>
        /// Wakes the logging thread and blocks the caller until the queue has been written or 2
        /// seconds have passed. With nothing queued, it returns at once without waiting.
        /// </summary>
        public static void FlushLog()
        {
            if (!IsLoggingEnabled)
                return;

            bool logImmediateRequested = false;
            lock (_logBufferLock)
            {
                if (_bufferedMessages.Count > 0)
                {
                    logImmediateRequested = true;
                    _logImmediately = true;
                    // Interrupt raises ThreadInterruptedException in the thread's Sleep, or at its
                    // next blocking call if it is busy, so it loops again without waiting out the
                    // 250 ms.
                    if (LogMessagesFromBufferThread != null && LogMessagesFromBufferThread.IsAlive)
                        LogMessagesFromBufferThread.Interrupt();
                }
            }

            if (logImmediateRequested)
            {
                Stopwatch stopwatch = Stopwatch.StartNew();
                // Polls every 20 ms until the logging thread has cleared _logImmediately and
                // finished writing; a write that takes 100 ms returns after about five polls, and
                // the 2000 ms cap bounds the wait.
                while (_logImmediately || _writingToConsole)
                {
                    if (stopwatch.Elapsed.TotalMilliseconds > MAX_MILLISECONDS_TO_WAIT_FOR_IMMEDIATE_LOG_REQUEST)
                    {
                        break;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(20);
                    }
                }
            }

        }

        /// <summary>
        /// Enqueues the string as it is, skipping verbosity, Detail formatting and the filter; the
        /// queue has no size limit.
        /// </summary>
        public static void LogLiteralMessage(string message, bool logImmediately = false)
        {
            if (!IsLoggingEnabled)
                return;

            lock (_logBufferLock)
            {
                _bufferedMessages.Enqueue(message);
            }
            if (logImmediately)
                FlushLog();
        }

        /// <summary>
        /// Body of the logging task. It runs only while a WPF Application exists and its dispatcher
        /// has not started shutting down; if there is no Application when the task starts, it
        /// writes the exit line and ends at once.
        /// </summary>
        private static void LogMessagesFromBuffer()
        {
            LogMessagesFromBufferThread = System.Threading.Thread.CurrentThread;
            int exceptionCount = 0;

            while (Application.Current != null
                && Application.Current.Dispatcher.HasShutdownStarted == false)
            {
                try
                {
                    // Returns an empty string when the 2 second interval has not passed and no
                    // flush was requested, leaving the messages queued.
                    string log = GetMessagesToWriteFromBuffer();
                    if (string.IsNullOrEmpty(log) == false)
                    {
                        WriteLogToOutput(log);
                        FlushLogToOutput();

                        // Restarting the timer here spaces regular writes 2 seconds apart, and
                        // clearing _writingToConsole afterwards releases a waiting FlushLog.
                        _TimeSinceLastWriteToOutput = Stopwatch.StartNew();
                        _writingToConsole = false;
                    }

                    // Flush immediately, or wait 250 MS.
                    try
                    {
                        // A message queued right after a write goes out on the first 250 ms pass
                        // after the 2 second interval has elapsed, so about 2 to 2.25 seconds
                        // later.
                        System.Threading.Thread.Sleep(250);
                    }
                    catch (ThreadInterruptedException)
                    {
                        // Flush logs command
                    }
                    catch (Exception ex)
                    {
                        WriteLogToOutput("Unexpected exception occurred in logging thread: " + ex.Message + ":" + Environment.NewLine + ex.StackTrace + Environment.NewLine);
                    }

                    // Reset after each pass that gets this far, so only consecutive failures
                    // count; the loop stops after the fourth failure in a row.
                    exceptionCount = 0;
                }
                catch (Exception anyex)
                {
                    WriteLogToOutput("Unexpected exception occurred in logging thread: " + anyex.Message + ":" + Environment.NewLine + anyex.StackTrace + Environment.NewLine);
                    exceptionCount++;
                }

                if (exceptionCount > 3)
                    break;
            }

            try
            {
                WriteLogToOutput("Logging thread exiting");
                FlushLogToOutput();
            }
            catch { }
        }

        /// <summary>
        /// Goes to the redirector when one is set, otherwise to the console.
        /// </summary>
        private static void WriteLogToOutput(string log)
        {
            if (_logOutputRedirector != null)
                _logOutputRedirector(log);
            else
                Console.Out.Write(log);
        }
        private static void FlushLogToOutput()
        {
            if (_logOutputRedirector != null)
            {
                _logOutputFlushRedirector?.Invoke();
            }
            else
            {
                Console.Out.Flush();
            }
        }
        #endregion

        #region Buffered Logging
        /// <summary>
        /// Drains the whole queue into one string, one line per message, under the lock so that
        /// callers cannot enqueue in the middle of the drain.
        /// </summary>
        private static string GetMessagesToWriteFromBuffer()
        {
            lock (_logBufferLock)
            {
                StringBuilder output = new StringBuilder();

                // Write messages that have been buffered no more frequently
                // than once per 2 seconds in order to decrease I/O costs, but flush immediately
                // when flush is called.
                if (IsTimeToWriteMessages() || _logImmediately)
                {
                    while (_bufferedMessages.Count > 0)
                    {
                        output.AppendLine(_bufferedMessages.Dequeue());
                    }

                    // _writingToConsole is raised only when there is something to write, so
                    // FlushLog does not wait on an empty pass.
                    if (string.IsNullOrEmpty(output.ToString()) == false)
                        _writingToConsole = true;

                    _logImmediately = false;
                }

                return output.ToString();
            }
        }

        /// <summary>
        /// True before the first write, and afterwards only once more than 2 seconds have passed
        /// since the last one.
        /// </summary>
        private static bool IsTimeToWriteMessages()
        {
            if (_TimeSinceLastWriteToOutput == null)
                return true;
            else
                return _TimeSinceLastWriteToOutput.Elapsed > TimeSpan.FromSeconds(2);
        }
        #endregion

        #region Convenience Wrappers
        public static void Log(string message)
        {
            Log(message, TraceEventType.Information);
        }

        /// <summary>
        /// Uses LogEntryType.Error as the type and, unlike the other wrappers, passes no thread
        /// name.
        /// </summary>
        public static void Log(string message, TraceEventType severity, bool logImmediately = false)
        {
            Log(message, null, severity, LogEntryType.Error, null, null, logImmediately);
        }
        public static void Log(string message, TraceEventType severity, LogEntryType type, bool logImmediately = false)
        {
            Log(message, null, severity, type, null, System.Threading.Thread.CurrentThread.Name, logImmediately);
        }
        public static void Log(string message, TraceEventType severity, LogEntryType type, string subType, bool logImmediately = false)
        {
            Log(message, null, severity, type, subType, System.Threading.Thread.CurrentThread.Name, logImmediately);
        }
        public static void Log(string message, string details, TraceEventType severity, bool logImmediately = false)
        {
            Log(message, details, severity, LogEntryType.Error, null, System.Threading.Thread.CurrentThread.Name, logImmediately);
        }
        public static void Log(string message, string details, TraceEventType severity, LogEntryType type, bool logImmediately = false)
        {
            Log(message, details, severity, type, null, System.Threading.Thread.CurrentThread.Name, logImmediately);
        }
        public static void Log(string message, string details, TraceEventType severity, LogEntryType type, string subType, bool logImmediately = false)
        {
            Log(message, details, severity, type, subType, System.Threading.Thread.CurrentThread.Name, logImmediately);
        }
        /// <summary>
        /// Builds an entry stamped with local DateTime.Now; properties go through AddProperty,
        /// which skips null keys and keeps the first value for a duplicate key.
        /// </summary>
        public static void Log(string message, string details, TraceEventType severity, LogEntryType type, string subType, string threadName, bool logImmediately, params KeyValuePair<string, object>[] properties)
        {
            MessageLogEntry log = new MessageLogEntry();
            log.TimeStamp = DateTime.Now;
            log.Message = message;
            log.Details = details;
            log.Severity = severity;
            log.Type = type;
            log.SubType = subType;
            log.ManagedThreadName = threadName;
            log.LogImmediately = logImmediately;

            if (properties != null)
            {
                foreach (KeyValuePair<string, object> kvp in properties)
                {
                    log.AddProperty(kvp.Key, kvp.Value);
                }
            }

            Log(log);
        }
        #endregion

        #region Assertions
        /// <summary>
        /// Compares nullable values, so it returns false while Verbosity is still null, which holds
        /// before the first Log call unless Verbosity was set directly.
        /// </summary>
        public static bool AtLeastThisVerbose(MessageLoggingVerbosity minVerbosity)
        {
            if (Verbosity >= minVerbosity)
                return true;
            else
                return false;
        }
        #endregion
    }
}
