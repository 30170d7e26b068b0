/*
 * Lazily builds the local threshold list on first request, guarded by a lock with double-checked
 * locking, then returns that cached list on every later call.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
  internal sealed partial class Converter173 : ITimeConverter, ITimeZoneThresholdInfoProvider
  {
    IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
    {
      if (_localThresholds == null)
      {
        lock (_lockLocalObj)
        {
          // Checked again because another thread may have filled the cache while this one waited
          // for the lock.
          if (_localThresholds == null)
          {
            IReadOnlyList<ITimeZoneThreshold> localThresholds = InitializeLocalThresholds();
            // Assigned only after initialization finishes.
            _localThresholds = localThresholds;
          }
        }
      }
      return _localThresholds;
    }
  }
}
