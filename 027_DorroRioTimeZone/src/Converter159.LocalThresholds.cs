using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter159 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        #region Instance Fields

        /// <summary>
        /// Guards only the first load of _localThresholds; later reads skip the lock entirely.
        /// </summary>
        private readonly object _lockLocalObj = new object();

        #endregion

        #region ITimeZoneThresholdInfoProvider

        /// <summary>
        /// Gets the current local time zone thresholds.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            //  Lazy load/init _localThresholds with a local lock
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    //  While this thread was waiting for the lock (_lockLocalObj),
                    //  another thread likely initialized this object before
                    if (_localThresholds == null)
                    {
                        // Runs at most once per instance when it returns non-null; a null result
                        // leaves the field unset, so the next caller initializes again.
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            // Every caller receives the same shared list instance.
            return _localThresholds;
        }

        #endregion
    }
}
