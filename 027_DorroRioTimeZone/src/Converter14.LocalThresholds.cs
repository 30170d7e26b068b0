/*
 * Builds the local threshold list lazily when first requested, then returns the stored field; a
 * lock makes concurrent first callers wait instead of each building a copy.
 */
using DorroRio;
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter14 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    // Rechecked inside the lock because another thread may have assigned the field
                    // while this one waited.
                    if (_localThresholds == null)
                    {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }

            return _localThresholds;
        }
    }
}
