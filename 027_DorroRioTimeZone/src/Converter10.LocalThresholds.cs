/*
 * Builds the local threshold list on first request and caches it for later calls.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter10 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {

        #region ITimeZoneThresholdInfoProvider Members

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // The unlocked check lets calls skip the lock once the list is stored.
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    // A thread that waited on the lock checks again so it does not rebuild a list
                    // another thread already stored.
                    if (_localThresholds == null)
                    {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }

            return _localThresholds;
        }

        #endregion ITimeZoneThresholdInfoProvider Members
    }
}
