using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter5 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        #region Private Variables

        // These two fields are used so that the local thresholds are only computed once.
        // ReSharper disable InconsistentNaming
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Guards only the one-time computation of _localThresholds.
        /// </summary>
        // ReSharper restore InconsistentNaming

        #endregion

        #region ITimeZoneThresholdInfoProvider members

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // First check skips the lock once the list is cached; only the first callers pay for
            // locking.
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    // Checked again inside the lock so that threads that waited on it reuse the
                    // list instead of computing it again.
                    if (_localThresholds == null)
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
