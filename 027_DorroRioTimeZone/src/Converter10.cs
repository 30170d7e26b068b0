/*
 * Converts a UTC instant to America/Denver wall-clock time using only constants. UtcToLocal reads
 * the input's tick count, walks a fixed tree of ascending tick thresholds, and subtracts the
 * offset tied to the range the ticks fall in. Outside the earliest range only two offsets occur: 7
 * hours (252,000,000,000 ticks) and 6 hours (216,000,000,000 ticks), the latter reflecting the
 * one-hour daylight shift noted in the heading. TimeZoneId and TimeZoneName return fixed strings,
 * and none of these members reads or writes instance state, so one instance can serve any number
 * of calls in any order. UtcToLocal is an explicit interface member, reachable only through an
 * ITimeConverter reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorroRio;

namespace DorroRio.TimeZone {
#region America/Denver
    // ID 10
    // Denver, CO USA Mountain Time (+01:00 DST)

    /// <summary>
    /// Provides time-conversion capability from Utc to America/Denver.
    /// </summary>
    sealed partial class Converter10 : ITimeConverter, ITimeZoneThresholdInfoProvider {
        IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Normalized time zone ID.
        /// </summary>
        public string TimeZoneId {
            // The same string constant comes back on every read. It is the text "10", not a
            // number, so callers must compare IDs as strings.
            get { return "10"; }
        }
        /// <summary>
        /// Friendly time zone name.
        /// </summary>
        public string TimeZoneName {
            // A constant name with no lookup behind it. The conversion below does not consult this
            // value or any system time-zone database; every offset comes from the tick constants
            // in UtcToLocal.
            get { return "America/Denver"; }
        }
        /// <summary>
        /// Every range is half-open. The comparisons are strict less-than, so ticks exactly equal
        /// to a threshold take the offset of the range that starts there. Results always carry
        /// DateTimeKind.Unspecified because the local value holds no offset of its own. For any
        /// valid input no result leaves the DateTime range: only the earliest range can go below
        /// zero, and it is clamped, while subtracting hours can never pass the maximum.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc) {
            // Only the tick count is read and utc.Kind is ignored, so a value marked Local or
            // Unspecified is converted as if it were UTC. The same ticks always give the same
            // result.
            long ticks = utc.Ticks;
            // Top-level split at 632,795,652,000,000,000 ticks. Below it, nine group headers are
            // tested in order, followed by a flat run of ten ranges. Above it come six group
            // headers and then a final flat run of four ranges. Because headers and inner tests
            // both run top to bottom, a lookup makes at most 19 comparisons. Thresholds must stay
            // strictly ascending in reading order across the whole method, or some range becomes
            // unreachable.
            if (ticks < 632795652000000000) {
                // First group header, holding the earliest history: the 6:59:56 range and the
                // first alternation of 6- and 7-hour offsets. Each group header equals the upper
                // end of that group's last return, here the 7-hour range ending at
                // 605,966,724,000,000,000.
                if (ticks < 605966724000000000) {
                    // The earliest threshold, 594,179,532,000,000,000, leaves 68,400 seconds after
                    // dividing by 864,000,000,000 ticks per day, so it falls at 19:00 UTC. Just
                    // before it the 6:59:56 offset gives local 12:00:04 minus one tick; at it the
                    // 7-hour offset gives 12:00:00. Local times from 12:00:00 to 12:00:04
                    // therefore occur twice.
                    if (ticks < 594179532000000000) {
                        // 251,960,000,000 ticks is 25,196 seconds, which is 6 hours 59 minutes 56
                        // seconds. Results in this range keep a 4-second remainder that no other
                        // offset has. A result below zero ticks is clamped to DateTime.MinValue.
                        return new DateTime(Math.Max(ticks - 251960000000L, 0L), DateTimeKind.Unspecified);
                    }
                    // From the earliest threshold up to here the offset is a whole 7 hours. This
                    // threshold lands on 07:00 UTC, and the range tested next also subtracts 7
                    // hours, so results do not change across it.
                    if (ticks < 604946268000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    // Second 7-hour range, ending where the first 6-hour range begins.
                    if (ticks < 605023236000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    // First 6-hour range, from 605,023,236,000,000,000 (09:00 UTC) to
                    // 605,204,640,000,000,000 (08:00 UTC). At the start, 08:59:59 UTC minus 7
                    // hours is 01:59:59, while 09:00 minus 6 is 03:00, so local 02:00 to 03:00
                    // never appears. At the end, 07:59:59 minus 6 is 01:59:59, while 08:00 minus 7
                    // is 01:00, so local 01:00 to 02:00 appears twice.
                    if (ticks < 605204640000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    // Back to 7 hours. The 6-hour ranges that follow, such as the next one from
                    // 605,337,732,000,000,000 to 605,519,136,000,000,000, also start at 09:00 UTC
                    // and end at 08:00 UTC, so each switch falls at local 02:00 on the clock being
                    // left.
                    if (ticks < 605337732000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 605519136000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    // 605,576,988,000,000,000 falls at 07:00 UTC. Like the earlier 07:00
                    // threshold, it splits two 7-hour ranges, so the result is unchanged across
                    // it.
                    if (ticks < 605576988000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 605652228000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    // 6-hour range from 605,652,228,000,000,000 (09:00 UTC) to
                    // 605,839,680,000,000,000 (08:00 UTC).
                    if (ticks < 605839680000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    // Last range of the first group: 7 hours up to the group bound at
                    // 605,966,724,000,000,000. The next group's first test picks up from exactly
                    // that value.
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                // Second group header. Its last return, a 6-hour range, ends exactly at
                // 620,354,880,000,000,000. Moving this header therefore moves where that range
                // ends and shifts ticks into the next group's first, 7-hour, range.
                if (ticks < 620354880000000000) {
                    // 6-hour range starting where the first group ends, at 605,966,724,000,000,000
                    // (09:00 UTC), and ending at 08:00 UTC.
                    if (ticks < 606015072000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    // Start of a long 7-hour run from 606,015,072,000,000,000 to
                    // 612,553,860,000,000,000: 6,538,788,000,000,000 ticks, or 7,568 days and one
                    // hour. The threshold inside it, at 07:00 UTC, has 7 hours on both sides.
                    if (ticks < 612520092000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 612553860000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    // 6-hour run from 612,553,860,000,000,000 (09:00 UTC) to
                    // 613,702,080,000,000,000 (08:00 UTC), which is 1,328 days 23 hours. The split
                    // inside it, at 613,662,012,000,000,000 (23:00 UTC), has 6 hours on both
                    // sides, so results do not change there.
                    if (ticks < 613662012000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 613702080000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    // Another pair of 7-hour ranges, split at 613,782,396,000,000,000 (07:00 UTC)
                    // and running together to 619,877,124,000,000,000.
                    if (ticks < 613782396000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 619877124000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    // Alternation resumes: 6 hours from 619,877,124,000,000,000 (09:00 UTC) to
                    // 620,040,384,000,000,000 (08:00 UTC), followed by 7 hours and then 6 hours
                    // again.
                    if (ticks < 620040384000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 620191620000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                // Third group header, the upper end of the 7-hour range returned last in its
                // group.
                if (ticks < 621770148000000000) {
                    // 620,409,276,000,000,000 is again a 07:00 UTC split with 7 hours on both
                    // sides.
                    if (ticks < 620409276000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 620512164000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 620669376000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    // From here the ranges alternate regularly. This 7-hour range and the next
                    // 6-hour range together span 620,826,660,000,000,000 to
                    // 621,141,156,000,000,000, which is 314,496,000,000,000 ticks or 364 days.
                    if (ticks < 620826660000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    // 6-hour span: 620,983,872,000,000,000 minus 620,826,660,000,000,000 is
                    // 157,212,000,000,000 ticks, or 181 days 23 hours. The 7-hour span after it is
                    // 182 days 1 hour; the extra hour is the clock going back.
                    if (ticks < 620983872000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 621141156000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 621298368000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 621455652000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 621612864000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                // Fourth group header. This group and the next two each span 1,578,528,000,000,000
                // ticks, which is 1,827 days: ten ranges, or five 6/7-hour cycles.
                if (ticks < 623348676000000000) {
                    if (ticks < 621933408000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    // Not every cycle has the same length. From 621,770,148,000,000,000 to
                    // 622,090,692,000,000,000 is 371 days, where the neighbouring cycles are 364
                    // days. The thresholds therefore have to be listed one by one rather than
                    // stepped by a fixed interval.
                    if (ticks < 622090692000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 622247904000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 622405188000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 622562400000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    // Irregular stretch: this 7-hour range lasts only 70 days 1 hour. The 6-hour
                    // range after it, to 622,876,896,000,000,000, lasts 293 days 23 hours.
                    if (ticks < 622622916000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 622876896000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    // Another uneven pair: 7 hours for 119 days 1 hour, then 6 hours for 244 days
                    // 23 hours. After that the alternation returns to spans of about 182 days.
                    if (ticks < 622979748000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 623191392000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                // Fifth group header, again 1,827 days after the previous one.
                if (ticks < 624927204000000000) {
                    if (ticks < 623511936000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 623663172000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 623826432000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 623983716000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 624140928000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 624298212000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 624455424000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 624612708000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 624769920000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                // Sixth group header, 1,827 days after the previous one.
                if (ticks < 626505732000000000) {
                    if (ticks < 625084416000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 625241700000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 625404960000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 625556196000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 625719456000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 625876740000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 626033952000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 626191236000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 626348448000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                // Seventh group header. This group spans 1,806 days, not 1,827.
                if (ticks < 628066116000000000) {
                    if (ticks < 626662944000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    // In this group the 7-hour stretch is shorter: 626,662,944,000,000,000 to
                    // 626,802,084,000,000,000 is 161 days 1 hour. The following 6-hour stretch
                    // lasts 202 days 23 hours, and the pair still totals 364 days.
                    if (ticks < 626802084000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 626977440000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 627116580000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 627297984000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 627431076000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 627612480000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 627745572000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 627926976000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                // Eighth group header, 1,827 days after the previous one.
                if (ticks < 629644644000000000) {
                    if (ticks < 628241472000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 628380612000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 628555968000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 628695108000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 628876512000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 629009604000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 629191008000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 629324100000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 629505504000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                // Ninth and last group header below the top split, 1,820 days after the previous
                // one.
                if (ticks < 631217124000000000) {
                    if (ticks < 629820000000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 629959140000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 630134496000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 630273636000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 630448992000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 630588132000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 630769536000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 630902628000000000) {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 631084032000000000) {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                // Flat run of ten ranges with no header of its own. Its upper bound is the
                // top-level split itself.
                if (ticks < 631398528000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 631537668000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 631713024000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 631852164000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 632027520000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 632166660000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 632348064000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 632481156000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 632662560000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                // 7 hours up to the top split. Ticks equal to 632,795,652,000,000,000 go to the
                // upper half, whose first range is 6 hours.
                return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
            }
            // First group of the upper half, spanning 1,806 days from the top split.
            if (ticks < 634356036000000000) {
                if (ticks < 632977056000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                // The 7-hour stretch shortens again: 632,977,056,000,000,000 to
                // 633,092,004,000,000,000 is 114,948,000,000,000 ticks, or 133 days 1 hour. The
                // 6-hour stretch after it lasts 237 days 23 hours.
                if (ticks < 633092004000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 633297600000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 633406500000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 633612096000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 633720996000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 633926592000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 634041540000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 634247136000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
            }
            // Next group, 1,827 days long, keeping the same 133-day and 238-day alternation.
            if (ticks < 635934564000000000) {
                if (ticks < 634561632000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 634670532000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 634876128000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 634985028000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 635190624000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 635299524000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 635505120000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 635614020000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 635819616000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
            }
            // Next group, 1,827 days long.
            if (ticks < 637513092000000000) {
                if (ticks < 636140160000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 636249060000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 636454656000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 636563556000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 636769152000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 636878052000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 637083648000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 637192548000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 637398144000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
            }
            // Next group, 1,820 days long.
            if (ticks < 639085572000000000) {
                if (ticks < 637718688000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 637827588000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 638033184000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 638142084000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 638347680000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 638456580000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 638662176000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 638771076000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 638976672000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
            }
            // Next group, 1,827 days long.
            if (ticks < 640664100000000000) {
                if (ticks < 639291168000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 639406116000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 639611712000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 639720612000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 639926208000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 640035108000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 640240704000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 640349604000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 640555200000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
            }
            // Last group, 1,827 days long, ending where the final flat run starts.
            if (ticks < 642242628000000000) {
                if (ticks < 640869696000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 640984644000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 641190240000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 641299140000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 641504736000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 641613636000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 641819232000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 641928132000000000) {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 642133728000000000) {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
            }
            // Final flat run of four ranges, from 6 hours at 09:00 UTC through the last 08:00 UTC
            // switch back to 7 hours.
            if (ticks < 642448224000000000) {
                return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 642557124000000000) {
                return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 642762720000000000) {
                return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
            }
            // Every tick from 642,762,720,000,000,000 up to DateTime.MaxValue gets 7 hours. No
            // 6-hour range comes later, so instants past this point are converted with the 7-hour
            // offset alone.
            return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
        }
    }
#endregion
}
