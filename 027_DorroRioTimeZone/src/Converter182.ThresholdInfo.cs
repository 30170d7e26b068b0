/*
 * Lazily creates one TimeZoneThresholdInfo from this converter on the first read of the explicit
 * interface property, using double-checked locking so concurrent readers share one instance.
 */
using System;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter182 :  ITimeConverter, ITimeZoneThresholdInfoProvider   
    {
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if(_infoObj == null)
                {
                    lock(_lockInfoObj)
                    {
                        // Checked again under the lock, since another thread may have created the
                        // instance while this one waited.
                        if(_infoObj == null)
                        {
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
    }
}
