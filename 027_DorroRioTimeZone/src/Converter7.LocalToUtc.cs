/*
 * Converts a local DateTime to UTC by adding a fixed offset taken from a table of tick thresholds
 * that is written out as nested if/else tests rather than as an array. The outer tests split the
 * tick range in halves, much like a binary search. Each innermost group then walks its thresholds
 * in rising order until one exceeds the input. Nearly every range adds 4 or 5 hours; the range
 * below the earliest threshold adds 17762 seconds instead. The method reads no fields and keeps no
 * state between calls, so calls need no particular order.
 */
namespace DorroRio.TimeZone
{
    using System;

    /// <content>
    /// Provides the implementation of the <see cref="ITimeConverter"/> interface on <see cref="Converter7"/>.
    /// </content>
    internal sealed partial class Converter7 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Finds the half-open range that holds the input's tick count and adds that range's
        /// offset. Each range includes its lower bound and excludes its upper one. The offset is
        /// 144000000000 ticks (4 hours), 180000000000 ticks (5 hours), or 177620000000 ticks (4 h
        /// 56 min 2 s) below the first threshold. As an explicit interface member, it can be called
        /// only through an ITimeConverter reference. Every return marks its result
        /// DateTimeKind.Utc. All offsets are positive, so an input within 5 hours of
        /// DateTime.MaxValue makes the DateTime constructor throw ArgumentOutOfRangeException. The
        /// long addition itself cannot overflow.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Ticks ignores Kind, so a value marked Utc or Unspecified is shifted as if it were
            // local. DateTime.MinValue gives 0 and falls into the earliest range.
            var ticks = local.Ticks;

            // Root split: ticks below 615776364000000000 take this branch and the rest take the
            // final else. Inner tests only narrow the range; offsets come from the leaf chains.
            // Each threshold must lie strictly between the bounds of the tests that enclose it, or
            // the branches after it can never be reached.
            if (ticks < 615776364000000000L)
            {
                // Splits the lower half at 605652012000000000. The split is also an offset change:
                // the last range below it adds 5 hours and the first range above it adds 4, so
                // moving this value moves that change.
                if (ticks < 605652012000000000L)
                {
                    // Earliest range, from tick 0 up to 594179280000000000, which includes
                    // DateTime.MinValue. Its offset is not a whole number of hours.
                    if (ticks < 594179280000000000L)
                    {
                        // Example: 594000000000000000 becomes 594000177620000000, which is 17762
                        // seconds later. At the threshold the offset grows by 2380000000 ticks
                        // (238 seconds), so the UTC results between the threshold plus
                        // 177620000000 and the threshold plus 180000000000 are never produced.
                        return new DateTime(ticks + 177620000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // From 594179280000000000 up to 604946016000000000 the offset is 5 hours.
                        if (ticks < 604946016000000000L)
                        {
                            // Example: 600000000000000000 becomes 600000180000000000.
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            // From 604946016000000000 up to 605023020000000000 the offset is also
                            // 5 hours, the same as the test above, so the offset first changes at
                            // 605023020000000000.
                            if (ticks < 605023020000000000L)
                            {
                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                // From 605023020000000000 up to 605204388000000000 the offset
                                // drops to 4 hours. Traced drop: the tick just below the threshold
                                // maps to 605023199999999999, and the threshold maps to
                                // 605023164000000000. So UTC values from 605023164000000000 up to
                                // 605023200000000000 come from two local readings one hour apart.
                                if (ticks < 605204388000000000L)
                                {
                                    // Example: 605100000000000000 becomes 605100144000000000.
                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // One-hour band, 36000000000 ticks, from 605204388000000000 to
                                    // 605204424000000000. It adds the same 4 hours as the range
                                    // just below it, so the switch to 5 hours takes effect at the
                                    // band's upper end.
                                    if (ticks < 605204424000000000L)
                                    {
                                        // Example: the band's first tick 605204388000000000
                                        // becomes 605204532000000000.
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // From 605204424000000000 up to 605337516000000000 the
                                        // offset is 5 hours. The tick just below maps to
                                        // 605204567999999999 and the threshold maps to
                                        // 605204604000000000, so no input returns a UTC value in
                                        // the hour between them.
                                        if (ticks < 605337516000000000L)
                                        {
                                            // Example: 605300000000000000 becomes
                                            // 605300180000000000.
                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // From 605337516000000000 up to 605518884000000000 the
                                            // offset is back to 4 hours. UTC values from
                                            // 605337660000000000 up to 605337696000000000 are
                                            // returned twice: once for the hour of local readings
                                            // below the threshold and once for the hour above it.
                                            if (ticks < 605518884000000000L)
                                            {
                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // One-hour band from 605518884000000000 to
                                                // 605518920000000000, still at 4 hours; 5 hours
                                                // starts at its upper end.
                                                if (ticks < 605518920000000000L)
                                                {
                                                    // Example: 605518884000000000 becomes
                                                    // 605519028000000000.
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // From 605518920000000000 up to the enclosing bound
                                                    // 605652012000000000 the offset is 5 hours. The
                                                    // threshold maps to 605519100000000000, an hour past
                                                    // what 4 hours would give.
                                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Handles 605652012000000000 and above within the lower half, split again at
                    // 606758724000000000.
                    if (ticks < 606758724000000000L)
                    {
                        // From 605652012000000000 up to 605839428000000000 the offset is 4 hours.
                        // The drop from 5 hours happens at the enclosing split, not at a test of
                        // its own.
                        if (ticks < 605839428000000000L)
                        {
                            // Example: 605652012000000000 becomes 605652156000000000, while one
                            // tick less would have added 5 hours.
                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            // One-hour band from 605839428000000000 to 605839464000000000 that
                            // keeps 4 hours; 5 hours begins at 605839464000000000.
                            if (ticks < 605839464000000000L)
                            {
                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                // From 605839464000000000 up to 605990700000000000 the offset is 5
                                // hours. The threshold maps to 605839644000000000, leaving one UTC
                                // hour unreached.
                                if (ticks < 605990700000000000L)
                                {
                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // From 605990700000000000 up to 606123684000000000 the offset
                                    // is 4 hours. UTC values from 605990844000000000 up to
                                    // 605990880000000000 arise from two local readings.
                                    if (ticks < 606123684000000000L)
                                    {
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // One-hour band from 606123684000000000 to
                                        // 606123720000000000 at 4 hours, matching the range before
                                        // it.
                                        if (ticks < 606123720000000000L)
                                        {
                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // From 606123720000000000 up to 606311244000000000 the
                                            // offset is 5 hours. The threshold maps to
                                            // 606123900000000000.
                                            if (ticks < 606311244000000000L)
                                            {
                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // From 606311244000000000 up to 606438180000000000
                                                // the offset is 4 hours. UTC values from
                                                // 606311388000000000 up to 606311424000000000 are
                                                // reached twice.
                                                if (ticks < 606438180000000000L)
                                                {
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour band from 606438180000000000 to
                                                    // 606438216000000000, still at 4 hours.
                                                    if (ticks < 606438216000000000L)
                                                    {
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // From 606438216000000000 up to 606625740000000000
                                                        // the offset is 5 hours. The threshold maps to
                                                        // 606438396000000000.
                                                        if (ticks < 606625740000000000L)
                                                        {
                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 606625740000000000 to 606625884000000000, the
                                                            // remaining range up to the enclosing bound
                                                            // 606758724000000000 adds 4 hours. Values from
                                                            // 606625884000000000 up to 606625920000000000 are
                                                            // produced twice.
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Handles 606758724000000000 up to the root split, divided at
                        // 607702248000000000.
                        if (ticks < 607702248000000000L)
                        {
                            // One-hour band from 606758724000000000 to 606758760000000000. It
                            // begins exactly at the enclosing split and keeps the 4 hours of the
                            // range just below that split; 5 hours starts at 606758760000000000.
                            if (ticks < 606758760000000000L)
                            {
                                // Example: 606758724000000000 becomes 606758868000000000.
                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                // From 606758760000000000 up to 606940236000000000 the offset is 5
                                // hours. The threshold maps to 606758940000000000.
                                if (ticks < 606940236000000000L)
                                {
                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // From 606940236000000000 up to 607073220000000000 the offset
                                    // is 4 hours. UTC values from 606940380000000000 up to
                                    // 606940416000000000 come from two local hours.
                                    if (ticks < 607073220000000000L)
                                    {
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // One-hour band from 607073220000000000 to
                                        // 607073256000000000 at 4 hours.
                                        if (ticks < 607073256000000000L)
                                        {
                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // From 607073256000000000 up to 607254732000000000 the
                                            // offset is 5 hours. The threshold maps to
                                            // 607073436000000000.
                                            if (ticks < 607254732000000000L)
                                            {
                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // From 607254732000000000 up to 607387716000000000
                                                // the offset is 4 hours. UTC values from
                                                // 607254876000000000 up to 607254912000000000 are
                                                // reached twice.
                                                if (ticks < 607387716000000000L)
                                                {
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour band from 607387716000000000 to
                                                    // 607387752000000000 at 4 hours.
                                                    if (ticks < 607387752000000000L)
                                                    {
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // From 607387752000000000 up to 607569228000000000
                                                        // the offset is 5 hours. The threshold maps to
                                                        // 607387932000000000.
                                                        if (ticks < 607569228000000000L)
                                                        {
                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Everything from 607569228000000000 up to the
                                                            // enclosing bound 607702248000000000 adds 4 hours.
                                                            // That bound is where 5 hours resumes, and because
                                                            // the hour below it already adds 4 hours, no
                                                            // separate band test is needed. UTC values from
                                                            // 607569372000000000 up to 607569408000000000 are
                                                            // produced twice.
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Handles 607702248000000000 and above within the root's lower half,
                            // split at 608833260000000000.
                            if (ticks < 608833260000000000L)
                            {
                                // From 607702248000000000 up to 607883724000000000 the offset is 5
                                // hours. The tick just below the enclosing split maps to
                                // 607702391999999999, and the split maps to 607702428000000000.
                                if (ticks < 607883724000000000L)
                                {
                                    // Example: 607800000000000000 becomes 607800180000000000.
                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // From 607883724000000000 up to 608016708000000000 the offset
                                    // is 4 hours. UTC values from 607883868000000000 up to
                                    // 607883904000000000 arise twice.
                                    if (ticks < 608016708000000000L)
                                    {
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // One-hour band from 608016708000000000 to
                                        // 608016744000000000 at 4 hours.
                                        if (ticks < 608016744000000000L)
                                        {
                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // From 608016744000000000 up to 608204268000000000 the
                                            // offset is 5 hours. The threshold maps to
                                            // 608016924000000000.
                                            if (ticks < 608204268000000000L)
                                            {
                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // From 608204268000000000 up to 608337252000000000
                                                // the offset is 4 hours. UTC values from
                                                // 608204412000000000 up to 608204448000000000 come
                                                // out twice.
                                                if (ticks < 608337252000000000L)
                                                {
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour band from 608337252000000000 to
                                                    // 608337288000000000 at 4 hours.
                                                    if (ticks < 608337288000000000L)
                                                    {
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // From 608337288000000000 up to 608518764000000000
                                                        // the offset is 5 hours. The threshold maps to
                                                        // 608337468000000000.
                                                        if (ticks < 608518764000000000L)
                                                        {
                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 608518764000000000 up to 608651748000000000
                                                            // the offset is 4 hours. UTC values from
                                                            // 608518908000000000 up to 608518944000000000 are
                                                            // reached twice.
                                                            if (ticks < 608651748000000000L)
                                                            {
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // One-hour band from 608651748000000000 to
                                                                // 608651784000000000 at 4 hours.
                                                                if (ticks < 608651784000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // From 608651784000000000 up to the enclosing bound
                                                                    // 608833260000000000 the offset is 5 hours. The
                                                                    // threshold maps to 608651964000000000.
                                                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Handles 608833260000000000 and above within the root's lower
                                // half, split at 609909732000000000.
                                if (ticks < 609909732000000000L)
                                {
                                    // From 608833260000000000 up to 608966244000000000 the offset
                                    // is 4 hours. The drop from 5 hours falls on the enclosing
                                    // split, so UTC values from 608833404000000000 up to
                                    // 608833440000000000 come from two local readings.
                                    if (ticks < 608966244000000000L)
                                    {
                                        // Example: 608900000000000000 becomes 608900144000000000.
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // One-hour band from 608966244000000000 to
                                        // 608966280000000000 at 4 hours.
                                        if (ticks < 608966280000000000L)
                                        {
                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // From 608966280000000000 up to 609147756000000000 the
                                            // offset is 5 hours. The threshold maps to
                                            // 608966460000000000.
                                            if (ticks < 609147756000000000L)
                                            {
                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // From 609147756000000000 up to 609280740000000000
                                                // the offset is 4 hours. UTC values from
                                                // 609147900000000000 up to 609147936000000000 arise
                                                // twice.
                                                if (ticks < 609280740000000000L)
                                                {
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour band from 609280740000000000 to
                                                    // 609280776000000000 at 4 hours.
                                                    if (ticks < 609280776000000000L)
                                                    {
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // From 609280776000000000 up to 609462252000000000
                                                        // the offset is 5 hours. The threshold maps to
                                                        // 609280956000000000.
                                                        if (ticks < 609462252000000000L)
                                                        {
                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 609462252000000000 up to 609595236000000000
                                                            // the offset is 4 hours. UTC values from
                                                            // 609462396000000000 up to 609462432000000000 are
                                                            // produced twice.
                                                            if (ticks < 609595236000000000L)
                                                            {
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // One-hour band from 609595236000000000 to
                                                                // 609595272000000000 at 4 hours.
                                                                if (ticks < 609595272000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // From 609595272000000000 up to 609782796000000000
                                                                    // the offset is 5 hours. The threshold maps to
                                                                    // 609595452000000000.
                                                                    if (ticks < 609782796000000000L)
                                                                    {
                                                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // From 609782796000000000 up to the enclosing bound
                                                                        // 609909732000000000 the offset is 4 hours. The band
                                                                        // that follows the bound continues this value for
                                                                        // one more hour.
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Handles 609909732000000000 and above within the root's lower
                                    // half, split at 610859304000000000.
                                    if (ticks < 610859304000000000L)
                                    {
                                        // One-hour band from 609909732000000000 to
                                        // 609909768000000000 that starts at the enclosing split
                                        // and repeats the 4 hours of the range below it.
                                        if (ticks < 609909768000000000L)
                                        {
                                            // Example: 609909732000000000 becomes
                                            // 609909876000000000.
                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // From 609909768000000000 up to 610097292000000000 the
                                            // offset is 5 hours. The threshold maps to
                                            // 609909948000000000.
                                            if (ticks < 610097292000000000L)
                                            {
                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // From 610097292000000000 up to 610230276000000000
                                                // the offset is 4 hours. UTC values from
                                                // 610097436000000000 up to 610097472000000000 are
                                                // reached twice.
                                                if (ticks < 610230276000000000L)
                                                {
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour band from 610230276000000000 to
                                                    // 610230312000000000 at 4 hours.
                                                    if (ticks < 610230312000000000L)
                                                    {
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // From 610230312000000000 up to 610411788000000000
                                                        // the offset is 5 hours. The threshold maps to
                                                        // 610230492000000000.
                                                        if (ticks < 610411788000000000L)
                                                        {
                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 610411788000000000 up to 610544772000000000
                                                            // the offset is 4 hours. UTC values from
                                                            // 610411932000000000 up to 610411968000000000 come
                                                            // out twice.
                                                            if (ticks < 610544772000000000L)
                                                            {
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // One-hour band from 610544772000000000 to
                                                                // 610544808000000000 at 4 hours.
                                                                if (ticks < 610544808000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // From 610544808000000000 up to 610726284000000000
                                                                    // the offset is 5 hours. The threshold maps to
                                                                    // 610544988000000000.
                                                                    if (ticks < 610726284000000000L)
                                                                    {
                                                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // From 610726284000000000 up to the enclosing bound
                                                                        // 610859304000000000 the offset is 4 hours. UTC
                                                                        // values from 610726428000000000 up to
                                                                        // 610726464000000000 are produced twice.
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Handles 610859304000000000 and above within the root's
                                        // lower half, split at 611990316000000000.
                                        if (ticks < 611990316000000000L)
                                        {
                                            // From 610859304000000000 up to 611040780000000000 the
                                            // offset is 5 hours. The rise happens at the enclosing
                                            // split with no band test, and the split maps to
                                            // 610859484000000000.
                                            if (ticks < 611040780000000000L)
                                            {
                                                // Example: 610900000000000000 becomes
                                                // 610900180000000000.
                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // From 611040780000000000 up to 611173764000000000
                                                // the offset is 4 hours. UTC values from
                                                // 611040924000000000 up to 611040960000000000 arise
                                                // twice.
                                                if (ticks < 611173764000000000L)
                                                {
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour band from 611173764000000000 to
                                                    // 611173800000000000 at 4 hours.
                                                    if (ticks < 611173800000000000L)
                                                    {
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // From 611173800000000000 up to 611355276000000000
                                                        // the offset is 5 hours. The threshold maps to
                                                        // 611173980000000000.
                                                        if (ticks < 611355276000000000L)
                                                        {
                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 611355276000000000 up to 611488260000000000
                                                            // the offset is 4 hours. UTC values from
                                                            // 611355420000000000 up to 611355456000000000 are
                                                            // reached twice.
                                                            if (ticks < 611488260000000000L)
                                                            {
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // One-hour band from 611488260000000000 to
                                                                // 611488296000000000 at 4 hours.
                                                                if (ticks < 611488296000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // From 611488296000000000 up to 611675820000000000
                                                                    // the offset is 5 hours. The threshold maps to
                                                                    // 611488476000000000.
                                                                    if (ticks < 611675820000000000L)
                                                                    {
                                                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // From 611675820000000000 up to 611802756000000000
                                                                        // the offset is 4 hours. Here adding 5 hours carries
                                                                        // into the next digit group: the threshold plus
                                                                        // 180000000000 is 611676000000000000, and UTC values
                                                                        // from 611675964000000000 up to that figure occur
                                                                        // twice.
                                                                        if (ticks < 611802756000000000L)
                                                                        {
                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // One-hour band from 611802756000000000 to
                                                                            // 611802792000000000 at 4 hours.
                                                                            if (ticks < 611802792000000000L)
                                                                            {
                                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // From 611802792000000000 up to the enclosing bound
                                                                                // 611990316000000000 the offset is 5 hours. The
                                                                                // threshold maps to 611802972000000000.
                                                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Handles 611990316000000000 up to the root split,
                                            // divided at 613701864000000000.
                                            if (ticks < 613701864000000000L)
                                            {
                                                // From 611990316000000000 up to 612123300000000000
                                                // the offset is 4 hours. The drop lands on the
                                                // enclosing split, so UTC values from
                                                // 611990460000000000 up to 611990496000000000 come
                                                // from two local readings.
                                                if (ticks < 612123300000000000L)
                                                {
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour band from 612123300000000000 to
                                                    // 612123336000000000 at 4 hours.
                                                    if (ticks < 612123336000000000L)
                                                    {
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // From 612123336000000000 up to 612304812000000000
                                                        // the offset is 5 hours. The threshold maps to
                                                        // 612123516000000000.
                                                        if (ticks < 612304812000000000L)
                                                        {
                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 612304812000000000 up to 612437796000000000
                                                            // the offset is 4 hours. UTC values from
                                                            // 612304956000000000 up to 612304992000000000 arise
                                                            // twice.
                                                            if (ticks < 612437796000000000L)
                                                            {
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // One-hour band from 612437796000000000 to
                                                                // 612437832000000000 at 4 hours.
                                                                if (ticks < 612437832000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // From 612437832000000000 up to 612519840000000000
                                                                    // the offset is 5 hours. The addition carries here:
                                                                    // the threshold maps to 612438012000000000.
                                                                    if (ticks < 612519840000000000L)
                                                                    {
                                                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // From 612519840000000000 up to 612553644000000000
                                                                        // the offset is still 5 hours. The test only divides
                                                                        // a run that has one offset.
                                                                        if (ticks < 612553644000000000L)
                                                                        {
                                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // From 612553644000000000 up to 613661868000000000
                                                                            // the offset is 4 hours. This is a far longer run
                                                                            // than its neighbours, with no band inside it. UTC
                                                                            // values from 612553788000000000 up to
                                                                            // 612553824000000000 are produced twice.
                                                                            if (ticks < 613661868000000000L)
                                                                            {
                                                                                // Example: 613000000000000000 becomes
                                                                                // 613000144000000000.
                                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // From 613661868000000000 up to the enclosing bound
                                                                                // 613701864000000000 the offset stays at 4 hours,
                                                                                // the same as the test above. The rise to 5 hours
                                                                                // comes at that bound.
                                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Handles 613701864000000000 up to the root split,
                                                // divided at 614645352000000000.
                                                if (ticks < 614645352000000000L)
                                                {
                                                    // From 613701864000000000 up to 613782144000000000
                                                    // the offset is 5 hours. The addition carries: the
                                                    // enclosing split maps to 613702044000000000.
                                                    if (ticks < 613782144000000000L)
                                                    {
                                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // From 613782144000000000 up to 613883340000000000
                                                        // the offset is again 5 hours, so this test and the
                                                        // one above give the same result.
                                                        if (ticks < 613883340000000000L)
                                                        {
                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 613883340000000000 up to 614016324000000000
                                                            // the offset is 4 hours. UTC values from
                                                            // 613883484000000000 up to 613883520000000000 are
                                                            // reached twice.
                                                            if (ticks < 614016324000000000L)
                                                            {
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // One-hour band from 614016324000000000 to
                                                                // 614016360000000000 at 4 hours.
                                                                if (ticks < 614016360000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // From 614016360000000000 up to 614197836000000000
                                                                    // the offset is 5 hours. The threshold maps to
                                                                    // 614016540000000000.
                                                                    if (ticks < 614197836000000000L)
                                                                    {
                                                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // From 614197836000000000 up to 614330820000000000
                                                                        // the offset is 4 hours. UTC values from
                                                                        // 614197980000000000 up to 614198016000000000 come
                                                                        // out twice.
                                                                        if (ticks < 614330820000000000L)
                                                                        {
                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // One-hour band from 614330820000000000 to
                                                                            // 614330856000000000 at 4 hours.
                                                                            if (ticks < 614330856000000000L)
                                                                            {
                                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // From 614330856000000000 up to 614512332000000000
                                                                                // the offset is 5 hours. The threshold maps to
                                                                                // 614331036000000000.
                                                                                if (ticks < 614512332000000000L)
                                                                                {
                                                                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // From 614512332000000000 up to the enclosing bound
                                                                                    // 614645352000000000 the offset is 4 hours. UTC
                                                                                    // values from 614512476000000000 up to
                                                                                    // 614512512000000000 arise twice.
                                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // From 614645352000000000 up to 614826828000000000
                                                    // the offset is 5 hours. The rise sits on the split
                                                    // above, and the split maps to 614645532000000000.
                                                    if (ticks < 614826828000000000L)
                                                    {
                                                        // Example: 614700000000000000 becomes
                                                        // 614700180000000000.
                                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // From 614826828000000000 up to 614959812000000000
                                                        // the offset is 4 hours. UTC values from
                                                        // 614826972000000000 up to 614827008000000000 are
                                                        // produced twice.
                                                        if (ticks < 614959812000000000L)
                                                        {
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // One-hour band from 614959812000000000 to
                                                            // 614959848000000000 at 4 hours.
                                                            if (ticks < 614959848000000000L)
                                                            {
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // From 614959848000000000 up to 615147372000000000
                                                                // the offset is 5 hours. The threshold maps to
                                                                // 614960028000000000.
                                                                if (ticks < 615147372000000000L)
                                                                {
                                                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // From 615147372000000000 up to 615274308000000000
                                                                    // the offset is 4 hours. UTC values from
                                                                    // 615147516000000000 up to 615147552000000000 are
                                                                    // reached twice.
                                                                    if (ticks < 615274308000000000L)
                                                                    {
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // One-hour band from 615274308000000000 to
                                                                        // 615274344000000000 at 4 hours.
                                                                        if (ticks < 615274344000000000L)
                                                                        {
                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // From 615274344000000000 up to 615461868000000000
                                                                            // the offset is 5 hours. The threshold maps to
                                                                            // 615274524000000000.
                                                                            if (ticks < 615461868000000000L)
                                                                            {
                                                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // From 615461868000000000 up to 615594852000000000
                                                                                // the offset is 4 hours. UTC values from
                                                                                // 615462012000000000 up to 615462048000000000 arise
                                                                                // twice.
                                                                                if (ticks < 615594852000000000L)
                                                                                {
                                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // One-hour band from 615594852000000000 to
                                                                                    // 615594888000000000 at 4 hours.
                                                                                    if (ticks < 615594888000000000L)
                                                                                    {
                                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // From 615594888000000000 up to the root split
                                                                                        // 615776364000000000 the offset is 5 hours. The
                                                                                        // threshold maps to 615595068000000000.
                                                                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Upper half of the tree, 615776364000000000 and above, divided at
                // 626191020000000000.
                if (ticks < 626191020000000000L)
                {
                    // Splits the lowest part of the upper half at 616883076000000000.
                    if (ticks < 616883076000000000L)
                    {
                        // From 615776364000000000 up to 615909348000000000 the offset is 4 hours.
                        // The root split is itself the drop from 5 hours, so UTC values from
                        // 615776508000000000 up to 615776544000000000 come from two local
                        // readings.
                        if (ticks < 615909348000000000L)
                        {
                            // Example: 615800000000000000 becomes 615800144000000000.
                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            // One-hour band from 615909348000000000 to 615909384000000000 at 4
                            // hours.
                            if (ticks < 615909384000000000L)
                            {
                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                // From 615909384000000000 up to 616090860000000000 the offset is 5
                                // hours. The threshold maps to 615909564000000000.
                                if (ticks < 616090860000000000L)
                                {
                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // From 616090860000000000 up to 616223844000000000 the offset
                                    // is 4 hours. UTC values from 616091004000000000 up to
                                    // 616091040000000000 are produced twice.
                                    if (ticks < 616223844000000000L)
                                    {
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // One-hour band from 616223844000000000 to
                                        // 616223880000000000 at 4 hours.
                                        if (ticks < 616223880000000000L)
                                        {
                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // From 616223880000000000 up to 616405356000000000 the
                                            // offset is 5 hours. The threshold maps to
                                            // 616224060000000000.
                                            if (ticks < 616405356000000000L)
                                            {
                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // From 616405356000000000 up to 616538340000000000
                                                // the offset is 4 hours. UTC values from
                                                // 616405500000000000 up to 616405536000000000 come
                                                // out twice.
                                                if (ticks < 616538340000000000L)
                                                {
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour band from 616538340000000000 to
                                                    // 616538376000000000 at 4 hours.
                                                    if (ticks < 616538376000000000L)
                                                    {
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // From 616538376000000000 up to 616719852000000000
                                                        // the offset is 5 hours. The threshold maps to
                                                        // 616538556000000000.
                                                        if (ticks < 616719852000000000L)
                                                        {
                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 616719852000000000 up to the enclosing bound
                                                            // 616883076000000000 the offset is 4 hours. UTC
                                                            // values from 616719996000000000 up to
                                                            // 616720032000000000 arise twice.
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Handles 616883076000000000 up to 626191020000000000, split at
                        // 617826600000000000.
                        if (ticks < 617826600000000000L)
                        {
                            // One-hour band from 616883076000000000 to 616883112000000000 that
                            // starts at the enclosing split and keeps the 4 hours below it.
                            if (ticks < 616883112000000000L)
                            {
                                // Example: 616883076000000000 becomes 616883220000000000.
                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                // From 616883112000000000 up to 617040396000000000 the offset is 5
                                // hours. The threshold maps to 616883292000000000.
                                if (ticks < 617040396000000000L)
                                {
                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // From 617040396000000000 up to 617197572000000000 the offset
                                    // is 4 hours. UTC values from 617040540000000000 up to
                                    // 617040576000000000 are reached twice.
                                    if (ticks < 617197572000000000L)
                                    {
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // One-hour band from 617197572000000000 to
                                        // 617197608000000000 at 4 hours.
                                        if (ticks < 617197608000000000L)
                                        {
                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // From 617197608000000000 up to 617354892000000000 the
                                            // offset is 5 hours. The threshold maps to
                                            // 617197788000000000.
                                            if (ticks < 617354892000000000L)
                                            {
                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // From 617354892000000000 up to 617512068000000000
                                                // the offset is 4 hours. The addition carries: UTC
                                                // values from 617355036000000000 up to
                                                // 617355072000000000 occur twice.
                                                if (ticks < 617512068000000000L)
                                                {
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour band from 617512068000000000 to
                                                    // 617512104000000000 at 4 hours.
                                                    if (ticks < 617512104000000000L)
                                                    {
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // From 617512104000000000 up to 617669388000000000
                                                        // the offset is 5 hours. The threshold maps to
                                                        // 617512284000000000.
                                                        if (ticks < 617669388000000000L)
                                                        {
                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 617669388000000000 up to the enclosing bound
                                                            // 617826600000000000 the offset is 4 hours. UTC
                                                            // values from 617669532000000000 up to
                                                            // 617669568000000000 are produced twice.
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Handles 617826600000000000 up to 626191020000000000, split at
                            // 618933420000000000.
                            if (ticks < 618933420000000000L)
                            {
                                // From 617826600000000000 up to 617983884000000000 the offset is 5
                                // hours. The rise falls on the enclosing split, which maps to
                                // 617826780000000000.
                                if (ticks < 617983884000000000L)
                                {
                                    // Example: 617900000000000000 becomes 617900180000000000.
                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // From 617983884000000000 up to 618141060000000000 the offset
                                    // is 4 hours. UTC values from 617984028000000000 up to
                                    // 617984064000000000 come out twice.
                                    if (ticks < 618141060000000000L)
                                    {
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // One-hour band from 618141060000000000 to
                                        // 618141096000000000 at 4 hours.
                                        if (ticks < 618141096000000000L)
                                        {
                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // From 618141096000000000 up to 618298380000000000 the
                                            // offset is 5 hours. The threshold maps to
                                            // 618141276000000000.
                                            if (ticks < 618298380000000000L)
                                            {
                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // From 618298380000000000 up to 618461604000000000
                                                // the offset is 4 hours. UTC values from
                                                // 618298524000000000 up to 618298560000000000 arise
                                                // twice.
                                                if (ticks < 618461604000000000L)
                                                {
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour band from 618461604000000000 to
                                                    // 618461640000000000 at 4 hours.
                                                    if (ticks < 618461640000000000L)
                                                    {
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // From 618461640000000000 up to 618618924000000000
                                                        // the offset is 5 hours. The threshold maps to
                                                        // 618461820000000000.
                                                        if (ticks < 618618924000000000L)
                                                        {
                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 618618924000000000 up to 618776100000000000
                                                            // the offset is 4 hours. UTC values from
                                                            // 618619068000000000 up to 618619104000000000 are
                                                            // reached twice.
                                                            if (ticks < 618776100000000000L)
                                                            {
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // One-hour band from 618776100000000000 to
                                                                // 618776136000000000 at 4 hours.
                                                                if (ticks < 618776136000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // From 618776136000000000 up to the enclosing bound
                                                                    // 618933420000000000 the offset is 5 hours. The
                                                                    // threshold maps to 618776316000000000.
                                                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Handles 618933420000000000 up to 626191020000000000, split at
                                // 620040132000000000.
                                if (ticks < 620040132000000000L)
                                {
                                    // From 618933420000000000 up to 619090596000000000 the offset
                                    // is 4 hours. The drop sits on the enclosing split, so UTC
                                    // values from 618933564000000000 up to 618933600000000000 come
                                    // from two local readings.
                                    if (ticks < 619090596000000000L)
                                    {
                                        // Example: 619000000000000000 becomes 619000144000000000.
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // One-hour band from 619090596000000000 to
                                        // 619090632000000000 at 4 hours.
                                        if (ticks < 619090632000000000L)
                                        {
                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // From 619090632000000000 up to 619247916000000000 the
                                            // offset is 5 hours. The threshold maps to
                                            // 619090812000000000.
                                            if (ticks < 619247916000000000L)
                                            {
                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // From 619247916000000000 up to 619405092000000000
                                                // the offset is 4 hours. UTC values from
                                                // 619248060000000000 up to 619248096000000000 are
                                                // produced twice.
                                                if (ticks < 619405092000000000L)
                                                {
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour band from 619405092000000000 to
                                                    // 619405128000000000 at 4 hours.
                                                    if (ticks < 619405128000000000L)
                                                    {
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // From 619405128000000000 up to 619562412000000000
                                                        // the offset is 5 hours. The threshold maps to
                                                        // 619405308000000000.
                                                        if (ticks < 619562412000000000L)
                                                        {
                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 619562412000000000 up to 619719588000000000
                                                            // the offset is 4 hours. UTC values from
                                                            // 619562556000000000 up to 619562592000000000 come
                                                            // out twice.
                                                            if (ticks < 619719588000000000L)
                                                            {
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // One-hour band from 619719588000000000 to
                                                                // 619719624000000000 at 4 hours.
                                                                if (ticks < 619719624000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // From 619719624000000000 up to 619876908000000000
                                                                    // the offset is 5 hours. The threshold maps to
                                                                    // 619719804000000000.
                                                                    if (ticks < 619876908000000000L)
                                                                    {
                                                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // From 619876908000000000 up to the enclosing bound
                                                                        // 620040132000000000 the offset is 4 hours. UTC
                                                                        // values from 619877052000000000 up to
                                                                        // 619877088000000000 arise twice.
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Handles 620040132000000000 up to 626191020000000000, split
                                    // at 620983620000000000.
                                    if (ticks < 620983620000000000L)
                                    {
                                        // One-hour band from 620040132000000000 to
                                        // 620040168000000000 that begins at the enclosing split
                                        // and keeps the 4 hours of the range below.
                                        if (ticks < 620040168000000000L)
                                        {
                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // From 620040168000000000 up to 620191404000000000 the
                                            // offset is 5 hours. The threshold maps to
                                            // 620040348000000000.
                                            if (ticks < 620191404000000000L)
                                            {
                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // From 620191404000000000 up to 620354628000000000
                                                // the offset is 4 hours. UTC values from
                                                // 620191548000000000 up to 620191584000000000 are
                                                // reached twice.
                                                if (ticks < 620354628000000000L)
                                                {
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour band from 620354628000000000 to
                                                    // 620354664000000000 at 4 hours.
                                                    if (ticks < 620354664000000000L)
                                                    {
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // From 620354664000000000 up to 620409024000000000
                                                        // the offset is 5 hours. The threshold maps to
                                                        // 620354844000000000.
                                                        if (ticks < 620409024000000000L)
                                                        {
                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 620409024000000000 up to 620511948000000000
                                                            // the offset stays at 5 hours, the same result as
                                                            // the test above.
                                                            if (ticks < 620511948000000000L)
                                                            {
                                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // From 620511948000000000 up to 620669124000000000
                                                                // the offset is 4 hours. UTC values from
                                                                // 620512092000000000 up to 620512128000000000 are
                                                                // produced twice.
                                                                if (ticks < 620669124000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour band from 620669124000000000 to
                                                                    // 620669160000000000 at 4 hours.
                                                                    if (ticks < 620669160000000000L)
                                                                    {
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // From 620669160000000000 up to 620826444000000000
                                                                        // the offset is 5 hours. The threshold maps to
                                                                        // 620669340000000000.
                                                                        if (ticks < 620826444000000000L)
                                                                        {
                                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // From 620826444000000000 up to the enclosing bound
                                                                            // 620983620000000000 the offset is 4 hours. UTC
                                                                            // values from 620826588000000000 up to
                                                                            // 620826624000000000 come out twice.
                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Handles 620983620000000000 up to 626191020000000000,
                                        // split at 621933192000000000.
                                        if (ticks < 621933192000000000L)
                                        {
                                            // One-hour band from 620983620000000000 to
                                            // 620983656000000000 that starts at the enclosing
                                            // split and keeps 4 hours.
                                            if (ticks < 620983656000000000L)
                                            {
                                                // Example: 620983620000000000 becomes
                                                // 620983764000000000.
                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // From 620983656000000000 up to 621140940000000000
                                                // the offset is 5 hours. The threshold maps to
                                                // 620983836000000000.
                                                if (ticks < 621140940000000000L)
                                                {
                                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // From 621140940000000000 up to 621298116000000000
                                                    // the offset is 4 hours. UTC values from
                                                    // 621141084000000000 up to 621141120000000000 arise
                                                    // twice.
                                                    if (ticks < 621298116000000000L)
                                                    {
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour band from 621298116000000000 to
                                                        // 621298152000000000 at 4 hours.
                                                        if (ticks < 621298152000000000L)
                                                        {
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 621298152000000000 up to 621455436000000000
                                                            // the offset is 5 hours. The threshold maps to
                                                            // 621298332000000000.
                                                            if (ticks < 621455436000000000L)
                                                            {
                                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // From 621455436000000000 up to 621612612000000000
                                                                // the offset is 4 hours. UTC values from
                                                                // 621455580000000000 up to 621455616000000000 are
                                                                // reached twice.
                                                                if (ticks < 621612612000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour band from 621612612000000000 to
                                                                    // 621612648000000000 at 4 hours.
                                                                    if (ticks < 621612648000000000L)
                                                                    {
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // From 621612648000000000 up to 621769932000000000
                                                                        // the offset is 5 hours. The threshold maps to
                                                                        // 621612828000000000.
                                                                        if (ticks < 621769932000000000L)
                                                                        {
                                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // From 621769932000000000 up to the enclosing bound
                                                                            // 621933192000000000 the offset is 4 hours. UTC
                                                                            // values from 621770076000000000 up to
                                                                            // 621770112000000000 are produced twice.
                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Handles 621933192000000000 up to 626191020000000000,
                                            // split at 622979532000000000.
                                            if (ticks < 622979532000000000L)
                                            {
                                                // From 621933192000000000 up to 622090476000000000
                                                // the offset is 5 hours. The rise falls on the
                                                // enclosing split, which maps to 621933372000000000.
                                                if (ticks < 622090476000000000L)
                                                {
                                                    // Example: 622000000000000000 becomes
                                                    // 622000180000000000.
                                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // From 622090476000000000 up to 622247652000000000
                                                    // the offset is 4 hours. UTC values from
                                                    // 622090620000000000 up to 622090656000000000 come
                                                    // out twice.
                                                    if (ticks < 622247652000000000L)
                                                    {
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour band from 622247652000000000 to
                                                        // 622247688000000000 at 4 hours.
                                                        if (ticks < 622247688000000000L)
                                                        {
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 622247688000000000 up to 622404972000000000
                                                            // the offset is 5 hours. The threshold maps to
                                                            // 622247868000000000.
                                                            if (ticks < 622404972000000000L)
                                                            {
                                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // From 622404972000000000 up to 622562148000000000
                                                                // the offset is 4 hours. UTC values from
                                                                // 622405116000000000 up to 622405152000000000 arise
                                                                // twice.
                                                                if (ticks < 622562148000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour band from 622562148000000000 to
                                                                    // 622562184000000000 at 4 hours.
                                                                    if (ticks < 622562184000000000L)
                                                                    {
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // From 622562184000000000 up to 622622700000000000
                                                                        // the offset is 5 hours. This run is shorter than
                                                                        // its neighbours, and the threshold maps to
                                                                        // 622562364000000000.
                                                                        if (ticks < 622622700000000000L)
                                                                        {
                                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // From 622622700000000000 up to 622876644000000000
                                                                            // the offset is 4 hours. UTC values from
                                                                            // 622622844000000000 up to 622622880000000000 are
                                                                            // reached twice.
                                                                            if (ticks < 622876644000000000L)
                                                                            {
                                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // One-hour band from 622876644000000000 to
                                                                                // 622876680000000000 at 4 hours.
                                                                                if (ticks < 622876680000000000L)
                                                                                {
                                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // From 622876680000000000 up to the enclosing bound
                                                                                    // 622979532000000000 the offset is 5 hours. The
                                                                                    // threshold maps to 622876860000000000.
                                                                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Handles 622979532000000000 up to
                                                // 626191020000000000, split at 624140676000000000.
                                                if (ticks < 624140676000000000L)
                                                {
                                                    // From 622979532000000000 up to 623191140000000000
                                                    // the offset is 4 hours. The drop lands on the
                                                    // enclosing split, so UTC values from
                                                    // 622979676000000000 up to 622979712000000000 come
                                                    // from two local readings.
                                                    if (ticks < 623191140000000000L)
                                                    {
                                                        // Example: 623000000000000000 becomes
                                                        // 623000144000000000.
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour band from 623191140000000000 to
                                                        // 623191176000000000 at 4 hours.
                                                        if (ticks < 623191176000000000L)
                                                        {
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 623191176000000000 up to 623348460000000000
                                                            // the offset is 5 hours. The threshold maps to
                                                            // 623191356000000000.
                                                            if (ticks < 623348460000000000L)
                                                            {
                                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // From 623348460000000000 up to 623511684000000000
                                                                // the offset is 4 hours. UTC values from
                                                                // 623348604000000000 up to 623348640000000000 are
                                                                // produced twice.
                                                                if (ticks < 623511684000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour band from 623511684000000000 to
                                                                    // 623511720000000000 at 4 hours.
                                                                    if (ticks < 623511720000000000L)
                                                                    {
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // From 623511720000000000 up to 623662956000000000
                                                                        // the offset is 5 hours. The threshold maps to
                                                                        // 623511900000000000.
                                                                        if (ticks < 623662956000000000L)
                                                                        {
                                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // From 623662956000000000 up to 623826180000000000
                                                                            // the offset is 4 hours. The addition carries: UTC
                                                                            // values from 623663100000000000 up to
                                                                            // 623663136000000000 occur twice.
                                                                            if (ticks < 623826180000000000L)
                                                                            {
                                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // One-hour band from 623826180000000000 to
                                                                                // 623826216000000000 at 4 hours.
                                                                                if (ticks < 623826216000000000L)
                                                                                {
                                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // From 623826216000000000 up to 623983500000000000
                                                                                    // the offset is 5 hours. The threshold maps to
                                                                                    // 623826396000000000.
                                                                                    if (ticks < 623983500000000000L)
                                                                                    {
                                                                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // From 623983500000000000 up to the enclosing bound
                                                                                        // 624140676000000000 the offset is 4 hours. UTC
                                                                                        // values from 623983644000000000 up to
                                                                                        // 623983680000000000 arise twice.
                                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Handles 624140676000000000 up to
                                                    // 626191020000000000, split at 625084200000000000.
                                                    if (ticks < 625084200000000000L)
                                                    {
                                                        // One-hour band from 624140676000000000 to
                                                        // 624140712000000000 that begins at the enclosing
                                                        // split and keeps 4 hours.
                                                        if (ticks < 624140712000000000L)
                                                        {
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 624140712000000000 up to 624297996000000000
                                                            // the offset is 5 hours. The threshold maps to
                                                            // 624140892000000000.
                                                            if (ticks < 624297996000000000L)
                                                            {
                                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // From 624297996000000000 up to 624455172000000000
                                                                // the offset is 4 hours. UTC values from
                                                                // 624298140000000000 up to 624298176000000000 are
                                                                // reached twice.
                                                                if (ticks < 624455172000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour band from 624455172000000000 to
                                                                    // 624455208000000000 at 4 hours.
                                                                    if (ticks < 624455208000000000L)
                                                                    {
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // From 624455208000000000 up to 624612492000000000
                                                                        // the offset is 5 hours. The threshold maps to
                                                                        // 624455388000000000.
                                                                        if (ticks < 624612492000000000L)
                                                                        {
                                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // From 624612492000000000 up to 624769668000000000
                                                                            // the offset is 4 hours. UTC values from
                                                                            // 624612636000000000 up to 624612672000000000 are
                                                                            // produced twice.
                                                                            if (ticks < 624769668000000000L)
                                                                            {
                                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // One-hour band from 624769668000000000 to
                                                                                // 624769704000000000 at 4 hours.
                                                                                if (ticks < 624769704000000000L)
                                                                                {
                                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // From 624769704000000000 up to 624926988000000000
                                                                                    // the offset is 5 hours. The threshold maps to
                                                                                    // 624769884000000000.
                                                                                    if (ticks < 624926988000000000L)
                                                                                    {
                                                                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // From 624926988000000000 up to the enclosing bound
                                                                                        // 625084200000000000 the offset is 4 hours. UTC
                                                                                        // values from 624927132000000000 up to
                                                                                        // 624927168000000000 come out twice.
                                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // From 625084200000000000 up to 625241484000000000
                                                        // the offset is 5 hours. The rise is the split
                                                        // above, and that split maps to 625084380000000000.
                                                        if (ticks < 625241484000000000L)
                                                        {
                                                            // Example: 625100000000000000 becomes
                                                            // 625100180000000000.
                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 625241484000000000 up to 625404708000000000
                                                            // the offset is 4 hours. UTC values from
                                                            // 625241628000000000 up to 625241664000000000 arise
                                                            // twice.
                                                            if (ticks < 625404708000000000L)
                                                            {
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // One-hour band from 625404708000000000 to
                                                                // 625404744000000000 at 4 hours.
                                                                if (ticks < 625404744000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // From 625404744000000000 up to 625555980000000000
                                                                    // the offset is 5 hours. The threshold maps to
                                                                    // 625404924000000000.
                                                                    if (ticks < 625555980000000000L)
                                                                    {
                                                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // From 625555980000000000 up to 625719204000000000
                                                                        // the offset is 4 hours. UTC values from
                                                                        // 625556124000000000 up to 625556160000000000 are
                                                                        // reached twice.
                                                                        if (ticks < 625719204000000000L)
                                                                        {
                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // One-hour band from 625719204000000000 to
                                                                            // 625719240000000000 at 4 hours.
                                                                            if (ticks < 625719240000000000L)
                                                                            {
                                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // From 625719240000000000 up to 625876524000000000
                                                                                // the offset is 5 hours. The threshold maps to
                                                                                // 625719420000000000.
                                                                                if (ticks < 625876524000000000L)
                                                                                {
                                                                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // From 625876524000000000 up to 626033700000000000
                                                                                    // the offset is 4 hours. UTC values from
                                                                                    // 625876668000000000 up to 625876704000000000 are
                                                                                    // produced twice.
                                                                                    if (ticks < 626033700000000000L)
                                                                                    {
                                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // One-hour band from 626033700000000000 to
                                                                                        // 626033736000000000 at 4 hours.
                                                                                        if (ticks < 626033736000000000L)
                                                                                        {
                                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // From 626033736000000000 up to the enclosing bound
                                                                                            // 626191020000000000 the offset is 5 hours. The
                                                                                            // threshold maps to 626033916000000000.
                                                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Handles 626191020000000000 and above, split at 636768900000000000.
                    if (ticks < 636768900000000000L)
                    {
                        // Splits again at 627297732000000000.
                        if (ticks < 627297732000000000L)
                        {
                            // From 626191020000000000 up to 626348196000000000 the offset is 4
                            // hours. The drop is the split above, so UTC values from
                            // 626191164000000000 up to 626191200000000000 come from two local
                            // readings.
                            if (ticks < 626348196000000000L)
                            {
                                // Example: 626200000000000000 becomes 626200144000000000.
                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                // One-hour band from 626348196000000000 to 626348232000000000 at 4
                                // hours.
                                if (ticks < 626348232000000000L)
                                {
                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // From 626348232000000000 up to 626505516000000000 the offset
                                    // is 5 hours. The threshold maps to 626348412000000000.
                                    if (ticks < 626505516000000000L)
                                    {
                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // From 626505516000000000 up to 626662692000000000 the
                                        // offset is 4 hours. UTC values from 626505660000000000 up
                                        // to 626505696000000000 come out twice.
                                        if (ticks < 626662692000000000L)
                                        {
                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // One-hour band from 626662692000000000 to
                                            // 626662728000000000 at 4 hours.
                                            if (ticks < 626662728000000000L)
                                            {
                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // From 626662728000000000 up to 626801868000000000
                                                // the offset is 5 hours. The threshold maps to
                                                // 626662908000000000.
                                                if (ticks < 626801868000000000L)
                                                {
                                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // From 626801868000000000 up to 626977188000000000
                                                    // the offset is 4 hours. UTC values from
                                                    // 626802012000000000 up to 626802048000000000 arise
                                                    // twice.
                                                    if (ticks < 626977188000000000L)
                                                    {
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour band from 626977188000000000 to
                                                        // 626977224000000000 at 4 hours.
                                                        if (ticks < 626977224000000000L)
                                                        {
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 626977224000000000 up to 627116364000000000
                                                            // the offset is 5 hours. The threshold maps to
                                                            // 626977404000000000.
                                                            if (ticks < 627116364000000000L)
                                                            {
                                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // From 627116364000000000 up to the enclosing bound
                                                                // 627297732000000000 the offset is 4 hours. UTC
                                                                // values from 627116508000000000 up to
                                                                // 627116544000000000 are reached twice.
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Handles 627297732000000000 up to 636768900000000000, split at
                            // 628241256000000000.
                            if (ticks < 628241256000000000L)
                            {
                                // One-hour band from 627297732000000000 to 627297768000000000 that
                                // starts at the enclosing split and keeps 4 hours.
                                if (ticks < 627297768000000000L)
                                {
                                    // Example: 627297732000000000 becomes 627297876000000000.
                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // From 627297768000000000 up to 627430860000000000 the offset
                                    // is 5 hours. The threshold maps to 627297948000000000.
                                    if (ticks < 627430860000000000L)
                                    {
                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // From 627430860000000000 up to 627612228000000000 the
                                        // offset is 4 hours. UTC values from 627431004000000000 up
                                        // to 627431040000000000 are produced twice.
                                        if (ticks < 627612228000000000L)
                                        {
                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // One-hour band from 627612228000000000 to
                                            // 627612264000000000 at 4 hours.
                                            if (ticks < 627612264000000000L)
                                            {
                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // From 627612264000000000 up to 627745356000000000
                                                // the offset is 5 hours. The threshold maps to
                                                // 627612444000000000.
                                                if (ticks < 627745356000000000L)
                                                {
                                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // From 627745356000000000 up to 627926724000000000
                                                    // the offset is 4 hours. UTC values from
                                                    // 627745500000000000 up to 627745536000000000 come
                                                    // out twice.
                                                    if (ticks < 627926724000000000L)
                                                    {
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour band from 627926724000000000 to
                                                        // 627926760000000000 at 4 hours.
                                                        if (ticks < 627926760000000000L)
                                                        {
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 627926760000000000 up to 628065900000000000
                                                            // the offset is 5 hours. The threshold maps to
                                                            // 627926940000000000.
                                                            if (ticks < 628065900000000000L)
                                                            {
                                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // From 628065900000000000 up to the enclosing bound
                                                                // 628241256000000000 the offset is 4 hours. UTC
                                                                // values from 628066044000000000 up to
                                                                // 628066080000000000 arise twice.
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Handles 628241256000000000 up to 636768900000000000, split at
                                // 629323884000000000.
                                if (ticks < 629323884000000000L)
                                {
                                    // From 628241256000000000 up to 628380396000000000 the offset
                                    // is 5 hours. The rise falls on the enclosing split, which
                                    // maps to 628241436000000000.
                                    if (ticks < 628380396000000000L)
                                    {
                                        // Example: 628300000000000000 becomes 628300180000000000.
                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // From 628380396000000000 up to 628555716000000000 the
                                        // offset is 4 hours. UTC values from 628380540000000000 up
                                        // to 628380576000000000 are reached twice.
                                        if (ticks < 628555716000000000L)
                                        {
                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // One-hour band from 628555716000000000 to
                                            // 628555752000000000 at 4 hours.
                                            if (ticks < 628555752000000000L)
                                            {
                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // From 628555752000000000 up to 628694892000000000
                                                // the offset is 5 hours. The threshold maps to
                                                // 628555932000000000.
                                                if (ticks < 628694892000000000L)
                                                {
                                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // From 628694892000000000 up to 628876260000000000
                                                    // the offset is 4 hours. The addition carries: UTC
                                                    // values from 628695036000000000 up to
                                                    // 628695072000000000 occur twice.
                                                    if (ticks < 628876260000000000L)
                                                    {
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour band from 628876260000000000 to
                                                        // 628876296000000000 at 4 hours.
                                                        if (ticks < 628876296000000000L)
                                                        {
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 628876296000000000 up to 629009388000000000
                                                            // the offset is 5 hours. The threshold maps to
                                                            // 628876476000000000.
                                                            if (ticks < 629009388000000000L)
                                                            {
                                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // From 629009388000000000 up to 629190756000000000
                                                                // the offset is 4 hours. UTC values from
                                                                // 629009532000000000 up to 629009568000000000 are
                                                                // produced twice.
                                                                if (ticks < 629190756000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour band from 629190756000000000 to
                                                                    // 629190792000000000 at 4 hours.
                                                                    if (ticks < 629190792000000000L)
                                                                    {
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // From 629190792000000000 up to the enclosing bound
                                                                        // 629323884000000000 the offset is 5 hours. The
                                                                        // threshold maps to 629190972000000000.
                                                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Handles 629323884000000000 up to 636768900000000000, split
                                    // at 630448740000000000.
                                    if (ticks < 630448740000000000L)
                                    {
                                        // From 629323884000000000 up to 629505252000000000 the
                                        // offset is 4 hours. The drop is the enclosing split, so
                                        // UTC values from 629324028000000000 up to
                                        // 629324064000000000 come from two local readings.
                                        if (ticks < 629505252000000000L)
                                        {
                                            // Example: 629400000000000000 becomes
                                            // 629400144000000000.
                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // One-hour band from 629505252000000000 to
                                            // 629505288000000000 at 4 hours.
                                            if (ticks < 629505288000000000L)
                                            {
                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // From 629505288000000000 up to 629644428000000000
                                                // the offset is 5 hours. The threshold maps to
                                                // 629505468000000000.
                                                if (ticks < 629644428000000000L)
                                                {
                                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // From 629644428000000000 up to 629819748000000000
                                                    // the offset is 4 hours. UTC values from
                                                    // 629644572000000000 up to 629644608000000000 come
                                                    // out twice.
                                                    if (ticks < 629819748000000000L)
                                                    {
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour band from 629819748000000000 to
                                                        // 629819784000000000 at 4 hours.
                                                        if (ticks < 629819784000000000L)
                                                        {
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 629819784000000000 up to 629958924000000000
                                                            // the offset is 5 hours. The threshold maps to
                                                            // 629819964000000000.
                                                            if (ticks < 629958924000000000L)
                                                            {
                                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // From 629958924000000000 up to 630134244000000000
                                                                // the offset is 4 hours. UTC values from
                                                                // 629959068000000000 up to 629959104000000000 arise
                                                                // twice.
                                                                if (ticks < 630134244000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour band from 630134244000000000 to
                                                                    // 630134280000000000 at 4 hours.
                                                                    if (ticks < 630134280000000000L)
                                                                    {
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // From 630134280000000000 up to 630273420000000000
                                                                        // the offset is 5 hours. The threshold maps to
                                                                        // 630134460000000000.
                                                                        if (ticks < 630273420000000000L)
                                                                        {
                                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // From 630273420000000000 up to the enclosing bound
                                                                            // 630448740000000000 the offset is 4 hours. UTC
                                                                            // values from 630273564000000000 up to
                                                                            // 630273600000000000 are reached twice.
                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Handles 630448740000000000 up to 636768900000000000,
                                        // split at 631398312000000000.
                                        if (ticks < 631398312000000000L)
                                        {
                                            // One-hour band from 630448740000000000 to
                                            // 630448776000000000 that begins at the enclosing
                                            // split and keeps 4 hours.
                                            if (ticks < 630448776000000000L)
                                            {
                                                // Example: 630448740000000000 becomes
                                                // 630448884000000000.
                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // From 630448776000000000 up to 630587916000000000
                                                // the offset is 5 hours. The threshold maps to
                                                // 630448956000000000.
                                                if (ticks < 630587916000000000L)
                                                {
                                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // From 630587916000000000 up to 630769284000000000
                                                    // the offset is 4 hours. UTC values from
                                                    // 630588060000000000 up to 630588096000000000 are
                                                    // produced twice.
                                                    if (ticks < 630769284000000000L)
                                                    {
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour band from 630769284000000000 to
                                                        // 630769320000000000 at 4 hours.
                                                        if (ticks < 630769320000000000L)
                                                        {
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 630769320000000000 up to 630902412000000000
                                                            // the offset is 5 hours. The threshold maps to
                                                            // 630769500000000000.
                                                            if (ticks < 630902412000000000L)
                                                            {
                                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // From 630902412000000000 up to 631083780000000000
                                                                // the offset is 4 hours. UTC values from
                                                                // 630902556000000000 up to 630902592000000000 come
                                                                // out twice.
                                                                if (ticks < 631083780000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour band from 631083780000000000 to
                                                                    // 631083816000000000 at 4 hours.
                                                                    if (ticks < 631083816000000000L)
                                                                    {
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // From 631083816000000000 up to 631216908000000000
                                                                        // the offset is 5 hours. The threshold maps to
                                                                        // 631083996000000000.
                                                                        if (ticks < 631216908000000000L)
                                                                        {
                                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // From 631216908000000000 up to the enclosing bound
                                                                            // 631398312000000000 the offset is 4 hours. UTC
                                                                            // values from 631217052000000000 up to
                                                                            // 631217088000000000 arise twice.
                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Handles 631398312000000000 up to 636768900000000000,
                                            // split at 632480940000000000.
                                            if (ticks < 632480940000000000L)
                                            {
                                                // From 631398312000000000 up to 631537452000000000
                                                // the offset is 5 hours. The rise falls on the
                                                // enclosing split, which maps to 631398492000000000.
                                                if (ticks < 631537452000000000L)
                                                {
                                                    // Example: 631500000000000000 becomes
                                                    // 631500180000000000.
                                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // From 631537452000000000 up to 631712772000000000
                                                    // the offset is 4 hours. UTC values from
                                                    // 631537596000000000 up to 631537632000000000 are
                                                    // reached twice.
                                                    if (ticks < 631712772000000000L)
                                                    {
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour band from 631712772000000000 to
                                                        // 631712808000000000 at 4 hours.
                                                        if (ticks < 631712808000000000L)
                                                        {
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 631712808000000000 up to 631851948000000000
                                                            // the offset is 5 hours. The threshold maps to
                                                            // 631712988000000000.
                                                            if (ticks < 631851948000000000L)
                                                            {
                                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // From 631851948000000000 up to 632027268000000000
                                                                // the offset is 4 hours. UTC values from
                                                                // 631852092000000000 up to 631852128000000000 are
                                                                // produced twice.
                                                                if (ticks < 632027268000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour band from 632027268000000000 to
                                                                    // 632027304000000000 at 4 hours.
                                                                    if (ticks < 632027304000000000L)
                                                                    {
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // From 632027304000000000 up to 632166444000000000
                                                                        // the offset is 5 hours. The threshold maps to
                                                                        // 632027484000000000.
                                                                        if (ticks < 632166444000000000L)
                                                                        {
                                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // From 632166444000000000 up to 632347812000000000
                                                                            // the offset is 4 hours. UTC values from
                                                                            // 632166588000000000 up to 632166624000000000 come
                                                                            // out twice.
                                                                            if (ticks < 632347812000000000L)
                                                                            {
                                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // One-hour band from 632347812000000000 to
                                                                                // 632347848000000000 at 4 hours.
                                                                                if (ticks < 632347848000000000L)
                                                                                {
                                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // From 632347848000000000 up to the enclosing bound
                                                                                    // 632480940000000000 the offset is 5 hours. The
                                                                                    // addition carries: the threshold maps to
                                                                                    // 632348028000000000.
                                                                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Handles 632480940000000000 up to
                                                // 636768900000000000, split at 633611844000000000.
                                                if (ticks < 633611844000000000L)
                                                {
                                                    // From 632480940000000000 up to 632662308000000000
                                                    // the offset is 4 hours. The drop is the enclosing
                                                    // split, so UTC values from 632481084000000000 up to
                                                    // 632481120000000000 come from two local readings.
                                                    if (ticks < 632662308000000000L)
                                                    {
                                                        // Example: 632500000000000000 becomes
                                                        // 632500144000000000.
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour band from 632662308000000000 to
                                                        // 632662344000000000 at 4 hours.
                                                        if (ticks < 632662344000000000L)
                                                        {
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 632662344000000000 up to 632795436000000000
                                                            // the offset is 5 hours. The threshold maps to
                                                            // 632662524000000000.
                                                            if (ticks < 632795436000000000L)
                                                            {
                                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // From 632795436000000000 up to 632976804000000000
                                                                // the offset is 4 hours. UTC values from
                                                                // 632795580000000000 up to 632795616000000000 arise
                                                                // twice.
                                                                if (ticks < 632976804000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour band from 632976804000000000 to
                                                                    // 632976840000000000 at 4 hours.
                                                                    if (ticks < 632976840000000000L)
                                                                    {
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // From 632976840000000000 up to 633091788000000000
                                                                        // the offset is 5 hours. The addition carries: the
                                                                        // threshold maps to 632977020000000000.
                                                                        if (ticks < 633091788000000000L)
                                                                        {
                                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // From 633091788000000000 up to 633297348000000000
                                                                            // the offset is 4 hours. UTC values from
                                                                            // 633091932000000000 up to 633091968000000000 are
                                                                            // reached twice.
                                                                            if (ticks < 633297348000000000L)
                                                                            {
                                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // One-hour band from 633297348000000000 to
                                                                                // 633297384000000000 at 4 hours.
                                                                                if (ticks < 633297384000000000L)
                                                                                {
                                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // From 633297384000000000 up to 633406284000000000
                                                                                    // the offset is 5 hours. The threshold maps to
                                                                                    // 633297564000000000.
                                                                                    if (ticks < 633406284000000000L)
                                                                                    {
                                                                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // From 633406284000000000 up to the enclosing bound
                                                                                        // 633611844000000000 the offset is 4 hours. UTC
                                                                                        // values from 633406428000000000 up to
                                                                                        // 633406464000000000 are produced twice.
                                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Handles 633611844000000000 up to
                                                    // 636768900000000000, split at 634561416000000000.
                                                    if (ticks < 634561416000000000L)
                                                    {
                                                        // One-hour band from 633611844000000000 to
                                                        // 633611880000000000 that starts at the enclosing
                                                        // split and keeps 4 hours.
                                                        if (ticks < 633611880000000000L)
                                                        {
                                                            // Example: 633611844000000000 becomes
                                                            // 633611988000000000.
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 633611880000000000 up to 633720780000000000
                                                            // the offset is 5 hours. The addition carries: the
                                                            // threshold maps to 633612060000000000.
                                                            if (ticks < 633720780000000000L)
                                                            {
                                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // From 633720780000000000 up to 633926340000000000
                                                                // the offset is 4 hours. UTC values from
                                                                // 633720924000000000 up to 633720960000000000 come
                                                                // out twice.
                                                                if (ticks < 633926340000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour band from 633926340000000000 to
                                                                    // 633926376000000000 at 4 hours.
                                                                    if (ticks < 633926376000000000L)
                                                                    {
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // From 633926376000000000 up to 634041324000000000
                                                                        // the offset is 5 hours. The threshold maps to
                                                                        // 633926556000000000.
                                                                        if (ticks < 634041324000000000L)
                                                                        {
                                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // From 634041324000000000 up to 634246884000000000
                                                                            // the offset is 4 hours. UTC values from
                                                                            // 634041468000000000 up to 634041504000000000 arise
                                                                            // twice.
                                                                            if (ticks < 634246884000000000L)
                                                                            {
                                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // One-hour band from 634246884000000000 to
                                                                                // 634246920000000000 at 4 hours.
                                                                                if (ticks < 634246920000000000L)
                                                                                {
                                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // From 634246920000000000 up to 634355820000000000
                                                                                    // the offset is 5 hours. The addition carries: the
                                                                                    // threshold maps to 634247100000000000.
                                                                                    if (ticks < 634355820000000000L)
                                                                                    {
                                                                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // From 634355820000000000 up to the enclosing bound
                                                                                        // 634561416000000000 the offset is 4 hours. UTC
                                                                                        // values from 634355964000000000 up to
                                                                                        // 634356000000000000 are reached twice.
                                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Handles 634561416000000000 up to
                                                        // 636768900000000000, split at 635613804000000000.
                                                        if (ticks < 635613804000000000L)
                                                        {
                                                            // From 634561416000000000 up to 634670316000000000
                                                            // the offset is 5 hours. The rise falls on the
                                                            // enclosing split, which maps to 634561596000000000.
                                                            if (ticks < 634670316000000000L)
                                                            {
                                                                // Example: 634600000000000000 becomes
                                                                // 634600180000000000.
                                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // From 634670316000000000 up to 634875876000000000
                                                                // the offset is 4 hours. UTC values from
                                                                // 634670460000000000 up to 634670496000000000 are
                                                                // produced twice.
                                                                if (ticks < 634875876000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour band from 634875876000000000 to
                                                                    // 634875912000000000 at 4 hours.
                                                                    if (ticks < 634875912000000000L)
                                                                    {
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // From 634875912000000000 up to 634984812000000000
                                                                        // the offset is 5 hours. The addition carries: the
                                                                        // threshold maps to 634876092000000000.
                                                                        if (ticks < 634984812000000000L)
                                                                        {
                                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // From 634984812000000000 up to 635190372000000000
                                                                            // the offset is 4 hours. UTC values from
                                                                            // 634984956000000000 up to 634984992000000000 come
                                                                            // out twice.
                                                                            if (ticks < 635190372000000000L)
                                                                            {
                                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // One-hour band from 635190372000000000 to
                                                                                // 635190408000000000 at 4 hours.
                                                                                if (ticks < 635190408000000000L)
                                                                                {
                                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // From 635190408000000000 up to 635299308000000000
                                                                                    // the offset is 5 hours. The threshold maps to
                                                                                    // 635190588000000000.
                                                                                    if (ticks < 635299308000000000L)
                                                                                    {
                                                                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // From 635299308000000000 up to 635504868000000000
                                                                                        // the offset is 4 hours. UTC values from
                                                                                        // 635299452000000000 up to 635299488000000000 arise
                                                                                        // twice.
                                                                                        if (ticks < 635504868000000000L)
                                                                                        {
                                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // One-hour band from 635504868000000000 to
                                                                                            // 635504904000000000 at 4 hours.
                                                                                            if (ticks < 635504904000000000L)
                                                                                            {
                                                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                // From 635504904000000000 up to the enclosing bound
                                                                                                // 635613804000000000 the offset is 5 hours. The
                                                                                                // addition carries: the threshold maps to
                                                                                                // 635505084000000000.
                                                                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // From 635613804000000000 up to 635819364000000000
                                                            // the offset is 4 hours. The drop is the split
                                                            // above, so UTC values from 635613948000000000 up to
                                                            // 635613984000000000 come from two local readings.
                                                            if (ticks < 635819364000000000L)
                                                            {
                                                                // Example: 635700000000000000 becomes
                                                                // 635700144000000000.
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // One-hour band from 635819364000000000 to
                                                                // 635819400000000000 at 4 hours.
                                                                if (ticks < 635819400000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // From 635819400000000000 up to 635934348000000000
                                                                    // the offset is 5 hours. The threshold maps to
                                                                    // 635819580000000000.
                                                                    if (ticks < 635934348000000000L)
                                                                    {
                                                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // From 635934348000000000 up to 636139908000000000
                                                                        // the offset is 4 hours. UTC values from
                                                                        // 635934492000000000 up to 635934528000000000 are
                                                                        // reached twice.
                                                                        if (ticks < 636139908000000000L)
                                                                        {
                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // One-hour band from 636139908000000000 to
                                                                            // 636139944000000000 at 4 hours.
                                                                            if (ticks < 636139944000000000L)
                                                                            {
                                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // From 636139944000000000 up to 636248844000000000
                                                                                // the offset is 5 hours. The addition carries: the
                                                                                // threshold maps to 636140124000000000.
                                                                                if (ticks < 636248844000000000L)
                                                                                {
                                                                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // From 636248844000000000 up to 636454404000000000
                                                                                    // the offset is 4 hours. The addition carries: UTC
                                                                                    // values from 636248988000000000 up to
                                                                                    // 636249024000000000 occur twice.
                                                                                    if (ticks < 636454404000000000L)
                                                                                    {
                                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // One-hour band from 636454404000000000 to
                                                                                        // 636454440000000000 at 4 hours.
                                                                                        if (ticks < 636454440000000000L)
                                                                                        {
                                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // From 636454440000000000 up to 636563340000000000
                                                                                            // the offset is 5 hours. The threshold maps to
                                                                                            // 636454620000000000.
                                                                                            if (ticks < 636563340000000000L)
                                                                                            {
                                                                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                // From 636563340000000000 up to the enclosing bound
                                                                                                // 636768900000000000 the offset is 4 hours. UTC
                                                                                                // values from 636563484000000000 up to
                                                                                                // 636563520000000000 are produced twice.
                                                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Handles 636768900000000000 and above, split at 637718472000000000.
                        if (ticks < 637718472000000000L)
                        {
                            // One-hour band from 636768900000000000 to 636768936000000000 that
                            // begins at the enclosing split and keeps the 4 hours below it.
                            if (ticks < 636768936000000000L)
                            {
                                // Example: 636768900000000000 becomes 636769044000000000.
                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                // From 636768936000000000 up to 636877836000000000 the offset is 5
                                // hours. The addition carries: the threshold maps to
                                // 636769116000000000.
                                if (ticks < 636877836000000000L)
                                {
                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // From 636877836000000000 up to 637083396000000000 the offset
                                    // is 4 hours. The addition carries: UTC values from
                                    // 636877980000000000 up to 636878016000000000 occur twice.
                                    if (ticks < 637083396000000000L)
                                    {
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // One-hour band from 637083396000000000 to
                                        // 637083432000000000 at 4 hours.
                                        if (ticks < 637083432000000000L)
                                        {
                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // From 637083432000000000 up to 637192332000000000 the
                                            // offset is 5 hours. The threshold maps to
                                            // 637083612000000000.
                                            if (ticks < 637192332000000000L)
                                            {
                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // From 637192332000000000 up to 637397892000000000
                                                // the offset is 4 hours. UTC values from
                                                // 637192476000000000 up to 637192512000000000 arise
                                                // twice.
                                                if (ticks < 637397892000000000L)
                                                {
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour band from 637397892000000000 to
                                                    // 637397928000000000 at 4 hours.
                                                    if (ticks < 637397928000000000L)
                                                    {
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // From 637397928000000000 up to 637512876000000000
                                                        // the offset is 5 hours. The addition carries: the
                                                        // threshold maps to 637398108000000000.
                                                        if (ticks < 637512876000000000L)
                                                        {
                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 637512876000000000 up to the enclosing bound
                                                            // 637718472000000000 the offset is 4 hours. The
                                                            // addition carries: UTC values from
                                                            // 637513020000000000 up to 637513056000000000 occur
                                                            // twice.
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Handles 637718472000000000 and above, split at 638770860000000000.
                            if (ticks < 638770860000000000L)
                            {
                                // From 637718472000000000 up to 637827372000000000 the offset is 5
                                // hours. The rise falls on the enclosing split, which maps to
                                // 637718652000000000.
                                if (ticks < 637827372000000000L)
                                {
                                    // Example: 637800000000000000 becomes 637800180000000000.
                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // From 637827372000000000 up to 638032932000000000 the offset
                                    // is 4 hours. UTC values from 637827516000000000 up to
                                    // 637827552000000000 are reached twice.
                                    if (ticks < 638032932000000000L)
                                    {
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // One-hour band from 638032932000000000 to
                                        // 638032968000000000 at 4 hours.
                                        if (ticks < 638032968000000000L)
                                        {
                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // From 638032968000000000 up to 638141868000000000 the
                                            // offset is 5 hours. The addition carries: the
                                            // threshold maps to 638033148000000000.
                                            if (ticks < 638141868000000000L)
                                            {
                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // From 638141868000000000 up to 638347428000000000
                                                // the offset is 4 hours. The addition carries: UTC
                                                // values from 638142012000000000 up to
                                                // 638142048000000000 occur twice.
                                                if (ticks < 638347428000000000L)
                                                {
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour band from 638347428000000000 to
                                                    // 638347464000000000 at 4 hours.
                                                    if (ticks < 638347464000000000L)
                                                    {
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // From 638347464000000000 up to 638456364000000000
                                                        // the offset is 5 hours. The threshold maps to
                                                        // 638347644000000000.
                                                        if (ticks < 638456364000000000L)
                                                        {
                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 638456364000000000 up to 638661924000000000
                                                            // the offset is 4 hours. UTC values from
                                                            // 638456508000000000 up to 638456544000000000 are
                                                            // produced twice.
                                                            if (ticks < 638661924000000000L)
                                                            {
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // One-hour band from 638661924000000000 to
                                                                // 638661960000000000 at 4 hours.
                                                                if (ticks < 638661960000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // From 638661960000000000 up to the enclosing bound
                                                                    // 638770860000000000 the offset is 5 hours. The
                                                                    // addition carries: the threshold maps to
                                                                    // 638662140000000000.
                                                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Handles 638770860000000000 and above, split at
                                // 639925956000000000.
                                if (ticks < 639925956000000000L)
                                {
                                    // From 638770860000000000 up to 638976420000000000 the offset
                                    // is 4 hours. The drop is the enclosing split, and because the
                                    // addition carries, UTC values from 638771004000000000 up to
                                    // 638771040000000000 come from two local readings.
                                    if (ticks < 638976420000000000L)
                                    {
                                        // Example: 638800000000000000 becomes 638800144000000000.
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // One-hour band from 638976420000000000 to
                                        // 638976456000000000 at 4 hours.
                                        if (ticks < 638976456000000000L)
                                        {
                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // From 638976456000000000 up to 639085356000000000 the
                                            // offset is 5 hours. The threshold maps to
                                            // 638976636000000000.
                                            if (ticks < 639085356000000000L)
                                            {
                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // From 639085356000000000 up to 639290916000000000
                                                // the offset is 4 hours. UTC values from
                                                // 639085500000000000 up to 639085536000000000 come
                                                // out twice.
                                                if (ticks < 639290916000000000L)
                                                {
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour band from 639290916000000000 to
                                                    // 639290952000000000 at 4 hours.
                                                    if (ticks < 639290952000000000L)
                                                    {
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // From 639290952000000000 up to 639405900000000000
                                                        // the offset is 5 hours. The addition carries: the
                                                        // threshold maps to 639291132000000000.
                                                        if (ticks < 639405900000000000L)
                                                        {
                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 639405900000000000 up to 639611460000000000
                                                            // the offset is 4 hours. The addition carries: UTC
                                                            // values from 639406044000000000 up to
                                                            // 639406080000000000 occur twice.
                                                            if (ticks < 639611460000000000L)
                                                            {
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // One-hour band from 639611460000000000 to
                                                                // 639611496000000000 at 4 hours.
                                                                if (ticks < 639611496000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // From 639611496000000000 up to 639720396000000000
                                                                    // the offset is 5 hours. The threshold maps to
                                                                    // 639611676000000000.
                                                                    if (ticks < 639720396000000000L)
                                                                    {
                                                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // From 639720396000000000 up to the enclosing bound
                                                                        // 639925956000000000 the offset is 4 hours. UTC
                                                                        // values from 639720540000000000 up to
                                                                        // 639720576000000000 arise twice.
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Handles 639925956000000000 and above, split at
                                    // 640869480000000000.
                                    if (ticks < 640869480000000000L)
                                    {
                                        // One-hour band from 639925956000000000 to
                                        // 639925992000000000 that starts at the enclosing split
                                        // and keeps 4 hours.
                                        if (ticks < 639925992000000000L)
                                        {
                                            // Example: 639925956000000000 becomes
                                            // 639926100000000000.
                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // From 639925992000000000 up to 640034892000000000 the
                                            // offset is 5 hours. The addition carries: the
                                            // threshold maps to 639926172000000000.
                                            if (ticks < 640034892000000000L)
                                            {
                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // From 640034892000000000 up to 640240452000000000
                                                // the offset is 4 hours. The addition carries: UTC
                                                // values from 640035036000000000 up to
                                                // 640035072000000000 occur twice.
                                                if (ticks < 640240452000000000L)
                                                {
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour band from 640240452000000000 to
                                                    // 640240488000000000 at 4 hours.
                                                    if (ticks < 640240488000000000L)
                                                    {
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // From 640240488000000000 up to 640349388000000000
                                                        // the offset is 5 hours. The threshold maps to
                                                        // 640240668000000000.
                                                        if (ticks < 640349388000000000L)
                                                        {
                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 640349388000000000 up to 640554948000000000
                                                            // the offset is 4 hours. UTC values from
                                                            // 640349532000000000 up to 640349568000000000 are
                                                            // reached twice.
                                                            if (ticks < 640554948000000000L)
                                                            {
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // One-hour band from 640554948000000000 to
                                                                // 640554984000000000 at 4 hours.
                                                                if (ticks < 640554984000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // From 640554984000000000 up to 640663884000000000
                                                                    // the offset is 5 hours. The addition carries: the
                                                                    // threshold maps to 640555164000000000.
                                                                    if (ticks < 640663884000000000L)
                                                                    {
                                                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // From 640663884000000000 up to the enclosing bound
                                                                        // 640869480000000000 the offset is 4 hours. The
                                                                        // addition carries: UTC values from
                                                                        // 640664028000000000 up to 640664064000000000 occur
                                                                        // twice.
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Handles 640869480000000000 and above, split at
                                        // 641927916000000000.
                                        if (ticks < 641927916000000000L)
                                        {
                                            // From 640869480000000000 up to 640984428000000000 the
                                            // offset is 5 hours. The rise falls on the enclosing
                                            // split, which maps to 640869660000000000.
                                            if (ticks < 640984428000000000L)
                                            {
                                                // Example: 640900000000000000 becomes
                                                // 640900180000000000.
                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // From 640984428000000000 up to 641189988000000000
                                                // the offset is 4 hours. UTC values from
                                                // 640984572000000000 up to 640984608000000000 are
                                                // produced twice.
                                                if (ticks < 641189988000000000L)
                                                {
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour band from 641189988000000000 to
                                                    // 641190024000000000 at 4 hours; its upper bound
                                                    // crosses into the next digit group.
                                                    if (ticks < 641190024000000000L)
                                                    {
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // From 641190024000000000 up to 641298924000000000
                                                        // the offset is 5 hours. The threshold maps to
                                                        // 641190204000000000.
                                                        if (ticks < 641298924000000000L)
                                                        {
                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // From 641298924000000000 up to 641504484000000000
                                                            // the offset is 4 hours. The addition carries: UTC
                                                            // values from 641299068000000000 up to
                                                            // 641299104000000000 occur twice.
                                                            if (ticks < 641504484000000000L)
                                                            {
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // One-hour band from 641504484000000000 to
                                                                // 641504520000000000 at 4 hours.
                                                                if (ticks < 641504520000000000L)
                                                                {
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // From 641504520000000000 up to 641613420000000000
                                                                    // the offset is 5 hours. The threshold maps to
                                                                    // 641504700000000000.
                                                                    if (ticks < 641613420000000000L)
                                                                    {
                                                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // From 641613420000000000 up to 641818980000000000
                                                                        // the offset is 4 hours. UTC values from
                                                                        // 641613564000000000 up to 641613600000000000 come
                                                                        // out twice.
                                                                        if (ticks < 641818980000000000L)
                                                                        {
                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // One-hour band from 641818980000000000 to
                                                                            // 641819016000000000 at 4 hours.
                                                                            if (ticks < 641819016000000000L)
                                                                            {
                                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // From 641819016000000000 up to the enclosing bound
                                                                                // 641927916000000000 the offset is 5 hours. The
                                                                                // threshold maps to 641819196000000000.
                                                                                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // From 641927916000000000 up to 642133476000000000 the
                                            // offset is 4 hours. The drop is the split above, and
                                            // because the addition carries, UTC values from
                                            // 641928060000000000 up to 641928096000000000 come
                                            // from two local readings.
                                            if (ticks < 642133476000000000L)
                                            {
                                                // Example: 642000000000000000 becomes
                                                // 642000144000000000.
                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // One-hour band from 642133476000000000 to
                                                // 642133512000000000 at 4 hours.
                                                if (ticks < 642133512000000000L)
                                                {
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // From 642133512000000000 up to 642242412000000000
                                                    // the offset is 5 hours. The threshold maps to
                                                    // 642133692000000000.
                                                    if (ticks < 642242412000000000L)
                                                    {
                                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // From 642242412000000000 up to 642447972000000000
                                                        // the offset is 4 hours. UTC values from
                                                        // 642242556000000000 up to 642242592000000000 arise
                                                        // twice.
                                                        if (ticks < 642447972000000000L)
                                                        {
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // One-hour band from 642447972000000000 to
                                                            // 642448008000000000 at 4 hours; its upper bound
                                                            // crosses into the next digit group.
                                                            if (ticks < 642448008000000000L)
                                                            {
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // From 642448008000000000 up to 642556908000000000
                                                                // the offset is 5 hours. The threshold maps to
                                                                // 642448188000000000.
                                                                if (ticks < 642556908000000000L)
                                                                {
                                                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // From 642556908000000000 up to 642762468000000000
                                                                    // the offset is 4 hours. The addition carries: UTC
                                                                    // values from 642557052000000000 up to
                                                                    // 642557088000000000 occur twice.
                                                                    if (ticks < 642762468000000000L)
                                                                    {
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Last one-hour band, from 642762468000000000 to
                                                                        // 642762504000000000, at 4 hours; 5 hours begins at
                                                                        // its upper end.
                                                                        if (ticks < 642762504000000000L)
                                                                        {
                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // Every tick from 642762504000000000 up to
                                                                            // DateTime.MaxValue adds 5 hours, with no further
                                                                            // thresholds. Example: 650000000000000000 becomes
                                                                            // 650000180000000000. An input above
                                                                            // DateTime.MaxValue.Ticks minus 180000000000 pushes
                                                                            // the sum past the largest valid tick count, and the
                                                                            // constructor throws ArgumentOutOfRangeException
                                                                            // instead of returning.
                                                                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
