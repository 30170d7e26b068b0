/*
 * Extends ITimeConverter with two read-only threshold lists, one for UTC and one for local time,
 * plus a TimeZoneThresholdInfo property; all are marked Advanced, so editors may hide them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorroRio.TimeZone
{
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public interface ITimeZoneThresholdInfoProvider : ITimeConverter
    {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IReadOnlyList<ITimeZoneThreshold> GetUtcThresholds();

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        IReadOnlyList<ITimeZoneThreshold> GetLocalThresholds();

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        TimeZoneThresholdInfo ThresholdInfo { get; }
    }
}
