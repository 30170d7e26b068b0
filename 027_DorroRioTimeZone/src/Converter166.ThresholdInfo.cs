/*
 * Builds one TimeZoneThresholdInfo for this converter the first time it is read through the
 * provider interface, then returns that same instance on later reads.
 */
using System;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter166 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();

        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        // Checked again under the lock so that two threads that both saw null
                        // outside it don't each build an instance.
                        if (_infoObj == null)
                        {
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }

        private readonly object _lockInfoObj = new object();
    }
}
