using System;
using System.Threading;

namespace Epic.Release.Administration.Web
{
    /// <summary>Waits between retries (a seam so the retry runners can be driven without waiting).</summary>
    internal interface ISleep
    {
        void Sleep(int milliseconds);
    }

    internal class SleepProxy : ISleep
    {
        public void Sleep(int milliseconds) => Thread.Sleep(milliseconds);
    }
}
