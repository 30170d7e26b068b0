/*
 * Reports this process's working set in whole megabytes, with -1 when the counter cannot be read,
 * and forces a full garbage collection.
 */
using System;
using System.Diagnostics;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    public static class MonitorPerformanceCounter
    {
        private const int Mbytes = 1048576;

        public static int GetMemoryCounter()
        {
            int usedMemory = default(int);
            try
            {
                PerformanceCounter performanceCounter = null;
                Process proc = Process.GetCurrentProcess();
                performanceCounter = new PerformanceCounter("Process", "Working Set", proc.ProcessName);
                // The cast truncates, so 157,286,400 bytes divided by 1,048,576 gives 150.
                usedMemory = (int)(performanceCounter.NextValue() / Mbytes);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception encountered while accessing performance counters: " + ex.Message);
                usedMemory = -1;
            }

            return usedMemory;
        }

        public static void ForceGarbageCollect()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // The second collection reclaims objects whose finalizers ran during the wait.
            GC.Collect();
        }
    }
}
