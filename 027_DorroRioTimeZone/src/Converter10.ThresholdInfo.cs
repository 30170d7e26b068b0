/*
 * Lazily creates and caches one TimeZoneThresholdInfo for this converter, using double-checked
 * locking so concurrent first readers share a single instance.
 */
using System;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter10 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        #region Construction

        public Converter10()
        {
        }

        #endregion
        #region ITimeZoneThresholdInfoProvider members

        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if (_infoObj == null) // check once no lock
                {
                    lock (_lockInfoObj)
                    {
                        // Another thread may have created the info while this one waited for the
                        // lock; skipping this re-check would build a second instance and replace
                        // the first.
                        if (_infoObj == null) // check once with lock
                        {
                            // The info object is built from this converter instance.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }

                return _infoObj;
            }
        }

        #endregion
        #region Fields

        private readonly object _lockUtcObj   = new object();
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Guards only the creation of _infoObj.
        /// </summary>
        private readonly object _lockInfoObj  = new object();

        #endregion
    }
}
