/*
 * Builds the local threshold list on first request, stores it, and returns the stored list
 * afterwards; the lock keeps concurrent first calls from building it twice.
 */
using System;
using System.Collections.Generic;
using DorroRio;
namespace DorroRio.TimeZone
{
    internal sealed partial class Converter192 :
        ITimeConverter,
        ITimeZoneThresholdInfoProvider
    {
        #region CacheFields

        #endregion

        /// <summary>
        /// Explicit interface implementation, reachable only through an
        /// ITimeZoneThresholdInfoProvider reference.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // Double-checked locking
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    // Check again inside the lock so that only one thread builds the list
                    if (_localThresholds == null)
                    {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            // If InitializeLocalThresholds returns null, the field stays null and the next call
            // builds again.
            return _localThresholds;
        }
    }
}
