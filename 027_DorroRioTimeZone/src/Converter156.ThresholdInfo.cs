/*
 * Exposes the converter's threshold info through an explicit interface property, building it on
 * first access under a lock and returning that same instance afterwards.
 */
namespace DorroRio.TimeZone {
    internal sealed partial class Converter156 : ITimeConverter, ITimeZoneThresholdInfoProvider {
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo {
            get {
                if (_infoObj == null) {
                    lock (_lockInfoObj) {
                        // Checked again inside the lock so that two threads which both saw null
                        // create only one instance.
                        if (_infoObj == null)
                            _infoObj = new TimeZoneThresholdInfo(this);
                    }
                }
                return _infoObj; 
            }
        }
        
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
    }
}
