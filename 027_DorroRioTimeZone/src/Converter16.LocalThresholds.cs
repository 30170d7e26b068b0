/*
 * Lazily builds the local threshold list on first request with double-checked locking, then hands
 * every later caller the cached list.
 */
using System;
using System.Collections.Generic;

namespace DorroRio
{
        namespace TimeZone
        {
            internal sealed partial class Converter16 : DorroRio.TimeZone.ITimeConverter, DorroRio.TimeZone.ITimeZoneThresholdInfoProvider
            {

                //Interface implementation
                IReadOnlyList<DorroRio.ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
                {
                    // Fast path skips the lock once the list is set.
                    if (_localThresholds == null)
                    {
                        lock (_lockLocalObj)
                        {
                            // Re-checked under the lock because another thread may have built the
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

}
