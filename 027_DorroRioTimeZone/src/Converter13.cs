/*
 * Models a fixed zero-offset time zone in which local and UTC time share the same tick count, so
 * conversions only change the DateTime kind. It reports no daylight saving change and empty
 * threshold lists. Threshold info is built once from this instance on first read and then cached.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    internal sealed class Converter13 : ITimeConverter
                                      , ITimeZoneThresholdInfoProvider
    {
        public Converter13(){}
        string ITimeConverter.TimeZoneId
        {
            get
            {
                return "13";
            }
        }

        string ITimeConverter.TimeZoneName
        {
            get
            {
                return "ETC/UNIVERSAL";
            }
        }

        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
                // Copies the ticks unchanged, and the result has Unspecified kind even when the
                // input is Utc.
                return new DateTime(utc.Ticks);
        }

        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
           // With the same ticks and only the kind set to Utc, 12:00 local becomes 12:00 UTC.
           return new DateTime(local.Ticks, DateTimeKind.Utc);    
        }

        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // MaxValue means no upcoming change for any input.
            return DateTime.MaxValue;
        }

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Returns a new empty list on each call because the offset never changes.
            return new ReadOnlyCollection<ITimeZoneThreshold>(new List<ITimeZoneThreshold>());
        }

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            return new ReadOnlyCollection<ITimeZoneThreshold>(new List<ITimeZoneThreshold>());
        }

        private readonly Object _lockInfoObj = new Object();
        /// <summary>
        /// This is null until the first ThresholdInfo read.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // Initialize when needed, and only initialize once
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        // The second check stops two threads that both saw null from each creating
                        // an instance.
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
