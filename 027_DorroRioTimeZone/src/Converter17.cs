/*
 * Declares part of a converter whose zone identity is fixed, with id "17" and name
 * "Europe/London".
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter17 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private System.Collections.Generic.IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Both properties return constants, so every instance reports the same zone.
        /// </summary>
        public string TimeZoneId { get => "17"; }
        public string TimeZoneName { get => "Europe/London"; }
    }
}
