/*
 * Builds the local threshold list on first request, guarded by a lock on _lockLocalObj, and
 * returns the cached list afterwards.
 */
using System.Collections.Generic;
using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter17 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        /// <summary>
        /// Gets the thresholds for date/time to offset/label.
        /// </summary>
        /// <returns>The thresholds, created on first use.</returns>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // Once the list exists, this check skips taking the lock.
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    // Checked again inside the lock because another thread may have built the list
                    // while this one waited.
                    if (_localThresholds == null)
                    {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }

            // After the first build, callers receive the same cached list instance.
            return _localThresholds;
        }
    }
}
