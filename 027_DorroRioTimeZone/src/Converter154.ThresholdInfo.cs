/*
 * Lazily creates one TimeZoneThresholdInfo for this converter on first access, using
 * double-checked locking so that concurrent first callers create it only once.
 */
using System;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter154 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if (this._infoObj == null)
                {
                    lock (this._lockInfoObj)
                    {
                        // Checked again inside the lock because another thread may have created
                        // the object while this one waited, and without this check a second
                        // instance could be built.
                        if (this._infoObj == null)
                        {
                            this._infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return this._infoObj;
            }
        }
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
    }
}
