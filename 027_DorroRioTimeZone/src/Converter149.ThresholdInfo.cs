/*
 * Lazily builds this converter's threshold info on first read through the explicit interface
 * property, using a lock so concurrent readers share one instance.
 */
using System;

namespace DorroRio.TimeZone
{
    sealed partial class Converter149 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {

        readonly object _lockInfoObj = new object();
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        // Re-checked under the lock because another thread may have created it
                        // while this one waited.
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
