/*
 * Builds the local threshold list on first request, with double-checked locking so that concurrent
 * callers share a single initialization.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter163 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {        

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // Once the list exists, the lock is skipped.
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    // Checked again because another thread may have filled the list while this one
                    // waited for the lock.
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
