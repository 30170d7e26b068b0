/*
 * Builds the local threshold list on first request through InitializeLocalThresholds and reuses it
 * afterwards, with double-checked locking on _lockLocalObj.
 */
using System.Collections.Generic;
using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter18 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    // Checks again under the lock, because another thread may have filled the list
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
