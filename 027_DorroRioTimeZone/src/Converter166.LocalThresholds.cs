/*
 * Lazily builds the local time zone thresholds on first request and caches them for later calls.
 */
using System;
using System.Collections.Generic;
using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter166 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        /// <inheritdoc />
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    // Checked again under the lock because another thread may have filled the
                    // cache while this one waited, so initialization runs once.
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
