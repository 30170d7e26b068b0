using System;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities {
    public interface IMonitorTimer {

        /// <summary>
        /// The duration can only be changed when the timer has not been started.
        /// </summary>
        TimeSpan Duration {
            // Setting is only valid before Start, so a new duration needs a timer that has not
            // started.
            get;
            set;
        }

        /// <summary>
        /// Has the duration elapsed since the timer been started.
        /// </summary>
        bool HasElapsed {
            // Compares the time since the last Start or Restart against Duration.
            get;
        }

        // Starts the underlying timer.
        // Side effects: may call duration get
        void Start();

        /// <summary>
        /// Restart the timer.  This resets the timer elapsed time and starts the timer.
        /// 
        /// Though this can be implemented using a Stop and a Start, the timer class may not need to
        /// implement a Stop method as there no use-case for such an interface currently.
        /// 
        /// Restart can be more efficient in the implementation because no Stop has to be done before 
        /// reseting the elapsed time and restarting.
        /// </summary>
        void Restart();
    }

}
