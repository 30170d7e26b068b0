/*
 * Builds the local threshold list on first request via InitializeLocalThresholds and caches it in
 * _localThresholds, using double-checked locking on _lockLocalObj.
 */
using DorroRio;
using System;
using System.Collections.Generic;         

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter12 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {                       

        #region ITimeZoneThresholdInfoProvider interface methods        

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    // Rechecked under the lock so a thread that waited there does not rebuild a
                    // list another thread has just stored.
                    if (_localThresholds == null)
                    {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }

            return _localThresholds;
        }
        #endregion
    }
}
