/*
 * Lazily builds one threshold-info object from this converter on first request and hands it to
 * later callers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using DorroRio.TimeZone;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter5 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {

        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // The outer check avoids locking once the object exists; the inner check stops two
                // threads that both saw null from each creating one.
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        if (_infoObj == null)
                        {
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }

        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Guards only threshold-info creation.
        /// </summary>
        private readonly object _lockInfoObj = new object();

        public Converter5()
        {
        }
    }
}
