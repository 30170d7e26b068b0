/*
 * Lazily creates one TimeZoneThresholdInfo for this converter on first read of the explicit
 * interface property, then returns that instance on later reads.
 */
using System;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter12 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {

        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        // Checked again inside the lock because another thread may have created
                        // the object while this one waited, so a second instance is not built.
                        if (_infoObj == null)
                        {
                            _infoObj = new TimeZoneThresholdInfo(this);

                        }
                    }
                }
                return _infoObj;
            }
        }

        // Separate objects for locking, so large execution of one block doesn’t impede the flow of another
        readonly object _lockUtcObj = new object();
        readonly object _lockLocalObj = new object();
        readonly object _lockInfoObj = new object();
    }
}
