/*
 * Lazily creates one TimeZoneThresholdInfo for this converter on first request and hands the same
 * object to every later caller, using a lock so concurrent first reads share it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Runtime;
namespace DorroRio.TimeZone
{
    internal sealed partial class Converter159 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private readonly object _lockUtcObj = new object();
        private readonly object _lockInfoObj = new object();
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        // Checked again inside the lock because another thread may have created
                        // the object while this one waited, which would otherwise build a second
                        // instance.
                        if (_infoObj == null)
                        {
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }
    }
}
