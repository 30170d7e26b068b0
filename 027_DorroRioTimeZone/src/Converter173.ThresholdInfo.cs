/*
 * Lazily builds one TimeZoneThresholdInfo for this converter behind an explicit interface
 * property, using double-checked locking so concurrent first reads share one instance.
 */
using System;

namespace DorroRio.TimeZone
{
    sealed partial class Converter173 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();

        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // The unlocked check skips the lock once the instance exists.
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        // This is rechecked under the lock because another thread may have created
                        // the instance while this one waited.
                        if (_infoObj == null)
                        {
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }
    }
}
