using System.Collections.Generic;
using System.ComponentModel;

namespace DorroRio
{
    /// <summary>
    /// An offset from UTC that holds in a time zone, with its marker (abbreviation, e.g. "MST").
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public interface ITimeZoneOffset
    {
        /// <summary>The offset from UTC in seconds (local = UTC + offset).</summary>
        int OffsetSeconds { get; }

        /// <summary>The time zone marker (abbreviation) of the offset.</summary>
        string TimezoneMarker { get; }
    }

    /// <summary>
    /// A point of a time zone's table: from this M instant on, the offsets listed hold (two
    /// where a local time is ambiguous at a change back).
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public interface ITimeZoneThreshold
    {
        /// <summary>The instant, in seconds since the M epoch (1840-12-31 00:00).</summary>
        long MInstant { get; }

        /// <summary>The offsets that hold from the instant on.</summary>
        IReadOnlyList<ITimeZoneOffset> Offsets { get; }
    }
}
