using System;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter158 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Guards only the lazy creation of the threshold info below.
        /// </summary>
        private readonly object _lockInfoObj = new object();

        /// <summary>
        /// Explicit implementation, so it is reached only through an ITimeZoneThresholdInfoProvider
        /// reference; the info is built from this converter on first read.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get {
                if (_infoObj == null) {
                    lock (_lockInfoObj) {
                        // Checked again under the lock because another thread may have created the
                        // instance while this one waited.
                        if (_infoObj == null) {
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }
    }
}
