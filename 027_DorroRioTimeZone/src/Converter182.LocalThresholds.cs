/*
 * Lazily builds the local threshold list on first request, guarded by _lockLocalObj, and
 * afterwards returns the cached list.
 */
#nullable enable

using System;
using System.Collections.Generic;

using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter182 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        #region ITimeZoneThresholdInfoProvider
        private IReadOnlyList<ITimeZoneThreshold>? _localThresholds;

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if(_localThresholds == null)
            {
                lock(_lockLocalObj)
                {
                    // Checked again inside the lock because another thread may have set the field
                    // while this one waited; without it InitializeLocalThresholds could run twice.
                    if(_localThresholds == null)
                    {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }

            return _localThresholds;
        }
        #endregion
    }
}
