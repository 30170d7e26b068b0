/*
 * Builds the local threshold list lazily on first request with double-checked locking, so later
 * callers reuse the stored list without taking the lock.
 */
using System;
using System.Collections.Generic;
using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter156 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    // Re-checked under the lock so a thread that waited here does not rebuild the
                    // list another thread just stored; a null result leaves the field empty and
                    // the next call retries.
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
