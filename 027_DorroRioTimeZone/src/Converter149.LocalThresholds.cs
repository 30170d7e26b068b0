/*
 * Fills _localThresholds on first request, using a lock-guarded second check so concurrent first
 * callers share one initialization instead of each building a list.
 */
using System;
using System.Collections.Generic;
using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter149 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private readonly object _lockLocalObj = new object();

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    // Checked again because another thread may have assigned it while this one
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
