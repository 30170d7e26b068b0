/*
 * Keeps a writable Windows performance counter and increments it on a background thread on
 * request. The static constructor runs on first use of the class and starts a background
 * initialization. That initialization opens the counter only if its category exists on the
 * machine, and sets its raw value to 1; a completion handler then stores the result. Until that
 * result arrives, or if it is null, Increment does nothing. Each outcome is logged at Verbose
 * level.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.Logging;

namespace Epic.Clinical.ICU.ICUMonitor.Logging
{
    public static class PerformanceCounterLogging
    {
        private static BackgroundThread<PerformanceCounterIncrementArgs, bool> _perfCounterIncrement;
        private const string PerformanceCategory = "Epic Monitor";
        private const string PerformanceCounterName = "Refresh Rate";
        private static PerformanceCounter _performanceCounter;

        static PerformanceCounterLogging()
        {
            BackgroundThread<PerformanceCounter> perfCheck
                = new BackgroundThread<PerformanceCounter>(PerformanceCounterInitFunction);

            perfCheck.ThreadCompleted += perfCounterCheck_ThreadCompleted;
            perfCheck.Run();

            // One reusable worker for increments, created after the initialization worker has been
            // started.
            _perfCounterIncrement =
                new BackgroundThread<PerformanceCounterIncrementArgs, bool>(PerformanceCounterIncrementFunction);
        }

        private static void perfCounterCheck_ThreadCompleted(ThreadResults<PerformanceCounter> results)
        {
            // May be null when the category is missing or access failed, which leaves Increment
            // disabled.
            _performanceCounter = results.Result;
        }

        private static PerformanceCounter PerformanceCounterInitFunction()
        {
            try
            {
                PerformanceCounter counter = null;
                if (PerformanceCounterCategory.Exists(PerformanceCategory))
                {
                    // Opened with readOnly set to false, so Increment and RawValue can change it.
                    counter = new PerformanceCounter(PerformanceCategory, PerformanceCounterName, false);
                    counter.RawValue = 1;

                    MessageLogging.Log("Performance counter initialized successfully: 1", "", TraceEventType.Verbose, LogEntryType.Event, "Logging");
                }
                else
                {
                    // Performance category is not initialized on this workstation
                    MessageLogging.Log("Performance counter doesn't exist.", "", TraceEventType.Verbose, LogEntryType.Error, "Logging");
                }

                return counter;
            }
            catch (Exception ex)
            {
                MessageLogging.Log("Unable to access performance counter.", ex.Message, TraceEventType.Verbose, LogEntryType.Error, "Logging");
                return null;
            }
        }

        private class PerformanceCounterIncrementArgs
        {
            public PerformanceCounter Counter { get; set; }
            public string Activity { get; set; }
        }

        /// <summary>
        /// When incrementing fails, it logs the exception message and returns false, so the
        /// exception does not escape the worker.
        /// </summary>
        private static bool PerformanceCounterIncrementFunction(PerformanceCounterIncrementArgs counter)
        {
            try 
            { 
                counter.Counter.Increment(); 
                MessageLogging.Log("Performance counter incremented (" + counter.Activity + "): " + counter.Counter.RawValue, "", TraceEventType.Verbose, LogEntryType.Event, "Logging");
            }
            catch (Exception ex)
            {
                // Unable to use performance counter with this workstation
                MessageLogging.Log("Unable to increment performance counter (" + counter.Activity + ").", ex.Message, TraceEventType.Verbose, LogEntryType.Error, "Logging");

                return false;
            }

            return true;
        }
        /// <summary>
        /// Calls made before initialization finishes are dropped, not queued.
        /// </summary>
        public static void Increment(string activity)
        {
            if (_performanceCounter != null)
            {
                _perfCounterIncrement.Run(new PerformanceCounterIncrementArgs() { Activity = activity, Counter = _performanceCounter });
            }
        }
    }
}
