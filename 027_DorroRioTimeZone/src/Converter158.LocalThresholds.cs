/*
 * Lazily builds the local threshold list on first request and caches it, using double-checked
 * locking so concurrent first callers share one initialization.
 */
namespace DorroRio.TimeZone
{
    internal sealed partial class Converter158 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    // Checked again inside the lock because another thread may have filled the
                    // list while this one waited.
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
