/*
 * Lazily builds the local time zone thresholds on first request and caches them, using
 * double-checked locking so concurrent callers get one shared list.
 */
namespace DorroRio.TimeZone
{
    using System;
    using System.Collections.Generic;

    internal sealed partial class Converter82 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        #region Interface ITimeZoneThresholdInfoProvider

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    // Rechecked under the lock so a thread that waited here does not rebuild the
                    // list another thread already set.
                    if (_localThresholds == null)
                    {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            return _localThresholds;
        }

        #endregion Interface ITimeZoneThresholdInfoProvider
    }
}
