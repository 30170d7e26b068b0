/*
 * Builds the local threshold list on first request with double-checked locking, so later calls
 * reuse the stored list.
 */
namespace DorroRio.TimeZone
{
    internal sealed partial class Converter154 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        #region ITimeZoneThresholdInfoProvider

        // synchronization

        System.Collections.Generic.IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    // Checked again under the lock because another thread may have built the list
                    // while this one waited.
                    if (_localThresholds == null)
                    {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            // If the initializer returned null, the next call tries again.
            return _localThresholds;
        }
        #endregion
    }
}
