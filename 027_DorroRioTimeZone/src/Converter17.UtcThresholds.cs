/*
 * Builds the UTC threshold list on first request under a lock, then returns that cached list.
 */
namespace DorroRio.TimeZone
{
    using System.Collections.Generic;

    internal sealed partial class Converter17 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Skips the lock once the list is built.
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    // Checked again so a thread that waited for the lock reuses the list just
                    // built.
                    if (_utcThresholds == null)
                    {
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            return _utcThresholds;
        }
    }
}
