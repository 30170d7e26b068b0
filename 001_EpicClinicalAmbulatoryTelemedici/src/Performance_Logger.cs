/*
 * Exposes two COM-creatable helpers. MRPerformanceTracker samples total processor usage and the
 * current process's working set on a dispatcher timer and raises Tick with an MRPerformanceData,
 * which COM clients receive through the IMRPerformanceTracker source interface. StartTracking must
 * run before any sample is taken, and Destroy stops the timer and releases both counters.
 * MRWebCamEnumerator counts DirectShow video input devices through the system device enumerator.
 */
using System;
using System.Threading;
using System.Diagnostics;
using System.Windows.Threading;
using System.Runtime.InteropServices;

namespace Epic.Clinical.Ambulatory.Telemedicine.Interop
{
    [ComVisible(true)]
    [ComSourceInterfaces(typeof(IMRPerformanceTracker))]
    [Guid("B5DD5DF1-00A1-41C3-AFE5-CE9CCF127BA3")]
    [ProgId("EMRRemoteVisitInterop04.MRPerformanceTracker")]
    public class MRPerformanceTracker
    {
        private DispatcherTimer _timer;
        /// <summary>
        /// Holds the shortened span from StartTracking, so each timer rebuilt in timerFired uses
        /// the same period.
        /// </summary>
        private TimeSpan _interval;
        private PerformanceCounter _cpu;
        private PerformanceCounter _mem;

        public event NewData Tick;

        public void StartTracking(int Interval)
        {
            _cpu = new PerformanceCounter();
            _cpu.CategoryName = "Processor";
            _cpu.CounterName = "% Processor Time";
            _cpu.InstanceName = "_Total";
            // Takes a first reading to prime the counter, because a rate counter such as processor
            // time needs an earlier sample to compare with.
            _cpu.NextValue();

            _mem = new PerformanceCounter();
            _mem.CategoryName = "Process";
            _mem.CounterName = "Working Set";
            _mem.InstanceName = Process.GetCurrentProcess().ProcessName;
            _mem.NextValue();

            //we want to select slightly before the interval because we'll delay for about 150ms
            //to get a better "now" reading
            Interval -= 150;
            
            // Example: Interval 2000 becomes 1850, giving ms 850 and s 1, so the span is 1.850
            // seconds.
            int ms = Interval % 1000;
            int s = (Interval - ms) / 1000;
            
            this._interval = new TimeSpan(0, 0, 0, s, ms);

            _timer = new DispatcherTimer();
            _timer.Interval = _interval;
            _timer.Tick += new EventHandler(timerFired);
            _timer.Start();
        }

        //implements tick method
        void timerFired(object sender, EventArgs e)
        {
            // The timer is taken down before sampling, so the 150 ms sleep and the handler's run
            // time are not counted in the next period.
            _timer.Tick -= new EventHandler(timerFired);
            _timer.Stop();
            _timer = null;

            // These reads set a fresh baseline, so the processor value read after the sleep covers
            // only that 150 ms window.
            _cpu.NextValue();
            _mem.NextValue();

            // Blocks the dispatcher thread for the length of the sampling window.
            Thread.Sleep(150);
            MRPerformanceData d = new MRPerformanceData();
            d.Cpu = _cpu.NextValue();
            d.Memory = _mem.NextValue();

            NewData handler = Tick;
            if (null != handler)
            {
                handler(this, d);
            }

            // No new timer is made if Destroy ran during the handler and cleared _cpu, or if a
            // timer already exists again.
            if (null == _cpu || null != _timer)
            {
                return;
            }

            _timer = new DispatcherTimer();
            _timer.Interval = _interval;
            _timer.Tick += new EventHandler(timerFired);
            _timer.Start();
        }

        public void Destroy()
        {
            if (null != _timer)
            {
                _timer.Tick -= new EventHandler(timerFired);
                _timer.Stop();
                _timer = null;
            }

            if (null != _cpu)
            {
                _cpu.Dispose();
                _cpu = null;
            }

            if (null != _mem)
            {
                _mem.Dispose();
                _mem = null;
            }
        }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("6561B19E-CAAF-4873-8813-7EEDA73A317C")]
    public interface IMRPerformanceTracker
    {
        /// <summary>
        /// COM clients bind the Tick event by this dispatch ID, and the method's shape matches the
        /// NewData delegate.
        /// </summary>
        [DispId(1)]
        void Tick(Object sender, MRPerformanceData e);
    }

    public delegate void NewData(Object sender, MRPerformanceData e);

    /// <summary>
    /// AutoDual exposes Cpu and Memory to both early-bound and late-bound COM clients.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Guid("9A565E05-69AD-4270-85D9-4F8D5874B5A7")]
    public class MRPerformanceData : EventArgs
    {
        public double Cpu { get; set; }
        public double Memory { get; set; }
    }


    [ComVisible(true)]
    [Guid("17429F7D-4449-4E18-8F75-DA581453F20B")]
    [ProgId("EMRRemoteVisitInterop04.MRWebCamEnumerator")]
    public class MRWebCamEnumerator
    {
        [ComImport]
        [Guid("29840822-5B84-11D0-BD3B-00A0C911CE86")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        [ComVisible(true)]
        interface ICreateDevEnum
        {
            [PreserveSig]
            int CreateClassEnumerator([In] ref Guid clsidDeviceClass,
            out System.Runtime.InteropServices.ComTypes.IEnumMoniker ppEnumMoniker,
            [In] int dwFlags);
        }

        public int WebCamCount()
        {
            int NumberWebcams = 0;

            try
            {

                Guid CLSID_SystemDeviceEnum = new Guid("62BE5D10-60EB-11D0-BD3B-00A0C911CE86");
                Guid CLSID_VideoInputDeviceCategory = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
                ICreateDevEnum CE;

                CE = (ICreateDevEnum)Activator.CreateInstance(Type.GetTypeFromCLSID(CLSID_SystemDeviceEnum));

                System.Runtime.InteropServices.ComTypes.IEnumMoniker em = null;
                System.Runtime.InteropServices.ComTypes.IMoniker[] m = new System.Runtime.InteropServices.ComTypes.IMoniker[1];

                bool bDone = false;
                IntPtr p = new IntPtr(0);

                // Only a return of 0 (S_OK) goes on; any other code means no enumerator to walk,
                // and the count stays 0.
                if ((CE.CreateClassEnumerator(ref CLSID_VideoInputDeviceCategory, out em, 0) == 0))
                {
                    while (!bDone)
                    {
                        // Each call asks for one moniker, passing a null pointer for the fetched
                        // count, and stops once Next returns non-zero or yields nothing.
                        if ((em.Next(1, m, p) == 0) && (m[0] != null))
                        {
                            NumberWebcams++;
                        }
                        else
                        {
                            bDone = true;
                        }
                    }
                }
            }
            catch { }
            return NumberWebcams;
        }
    }

}
