/*
 * Lazily creates one TimeZoneThresholdInfo per converter, built from the instance itself, using a
 * null check, a lock on _lockInfoObj and a second check so that concurrent first readers share one
 * object.
 */
using System;
using DorroRio;

namespace DorroRio.TimeZone
{
    /// <summary>AA Flavor.
    /// America/Guyana.</summary>
    internal sealed partial class Converter3 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>Gets threshold info for this converter instance.</summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        // The second check is needed because another thread may have set _infoObj
                        // while this one waited for the lock.
                        if (_infoObj == null)
                        {
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }

                return _infoObj;
            }
        }

        private TimeZoneThresholdInfo _infoObj;

        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
    }
}
