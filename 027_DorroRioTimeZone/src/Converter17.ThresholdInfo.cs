/*
 * Lazily builds one TimeZoneThresholdInfo for this converter on first read of the explicit
 * interface property, using double-checked locking so that concurrent first readers create at most
 * one instance.
 */
using System;

namespace DorroRio.TimeZone
{ 

    internal sealed partial class Converter17 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
        
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        // Checked again inside the lock because another thread may have created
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
