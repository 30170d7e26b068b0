/*
 * Converts instants between UTC and the wall clock of the zone named Asia/Baghdad, and publishes
 * the same offset history as two threshold tables, one keyed by UTC and one by wall time.
 * UtcToLocal, LocalToUtc and GetNextDSTChange each compare the input's Ticks against hard-coded
 * boundaries in nested if chains, so a result depends only on which interval the value falls in
 * and on no field. GetNextDSTChange first sends non-UTC input through LocalToUtc. The threshold
 * tables restate the same boundaries as second counts paired with TimeZoneOffset entries; they and
 * the ThresholdInfo wrapper are each built lazily, once per instance, behind their own lock.
 * Within this class nothing derives the tick constants from the tables or the reverse, so a change
 * to the offset history has to be made in all five places together.
 */
namespace DorroRio.TimeZone
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

/// <summary>
/// Serves both interfaces from one fixed history. The only fields are the three lazily filled
/// caches and their locks, and the conversion methods read none of them, only their argument and
/// constants.
/// </summary>
internal sealed class Converter105 : ITimeConverter, ITimeZoneThresholdInfoProvider
{
    /// <summary>
    /// Fixed identifier string; no code in this class reads it.
    /// </summary>
    public string TimeZoneId { get { return "105"; } }
    /// <summary>
    /// IANA-style zone name. Like TimeZoneId it is only reported, and the conversion code never
    /// consults it.
    /// </summary>
    public string TimeZoneName { get { return "Asia/Baghdad"; } }

    /// <summary>
    /// Adds the offset in force at the given UTC instant and tags the result Unspecified. The
    /// input's Kind is not checked, so a Local or Unspecified value is read as though its ticks
    /// were UTC. The boundaries are tested in ascending order in five groups of ten plus a tail of
    /// four, 54 change points in all. Any call therefore makes at most 14 comparisons: five outer
    /// tests and nine inner ones for a value in the fifth group.
    /// </summary>
    DateTime ITimeConverter.UtcToLocal(DateTime utc)
    {
        // Works in raw ticks of 100 ns, where one second is 10,000,000 ticks. So 10800 s is
        // 108000000000 ticks, 14400 s is 144000000000, 10656 s is 106560000000 and 10660 s is
        // 106600000000.
        long value = utc.Ticks;
        // The outer test splits off the first ten intervals. The tests are strict less-than, so
        // each boundary is the first UTC tick that already uses the following offset, and a value
        // exactly on a boundary gets the new offset.
        if (value < 626323896000000000L)
        {
            // The earliest interval has no lower bound. Every instant before this boundary, down
            // to DateTime.MinValue, gets the 10660-second offset, and adding it to small tick
            // counts cannot overflow.
            if (value < 596110645400000000L)
            {
                return new DateTime(value + 106600000000L, DateTimeKind.Unspecified);
            }
            // From 596110645400000000 up to this bound the 10656-second offset applies, which is 4
            // seconds (40000000 ticks) less than the one before.
            if (value < 604945909440000000L)
            {
                return new DateTime(value + 106560000000L, DateTimeKind.Unspecified);
            }
            // The 3-hour offset begins at 604945909440000000. From this bound on, the branches
            // alternate between 144000000000 and 108000000000 ticks for the rest of the method,
            // one flip per boundary.
            if (value < 625246452000000000L)
            {
                return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
            }
            // Worked example: UTC ticks 625300000000000000 fail the earlier tests and fall below
            // 625378608000000000, so 144000000000 is added, giving local 625300144000000000.
            if (value < 625378608000000000L)
            {
                return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
            }
            if (value < 625535028000000000L)
            {
                return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
            }
            if (value < 625693968000000000L)
            {
                return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
            }
            if (value < 625852116000000000L)
            {
                return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
            }
            if (value < 626010192000000000L)
            {
                return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
            }
            if (value < 626167476000000000L)
            {
                return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
            }
            // Reached for values at or above 626167476000000000 but below the outer bound
            // 626323896000000000. That outer bound is itself the next change, back to 3 hours, and
            // the second group's first test handles it.
            return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
        }
        // Second group, covering 626323896000000000 up to 627902424000000000. Every group keeps
        // the same layout of nine inner tests ending in a fall-through. A new boundary has to go
        // into the group whose range holds it, and the outer bound must move if it becomes that
        // group's last change.
        if (value < 627902424000000000L)
        {
            if (value < 626481144000000000L)
            {
                return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
            }
            if (value < 626638392000000000L)
            {
                return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
            }
            if (value < 626795640000000000L)
            {
                return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
            }
            if (value < 626952888000000000L)
            {
                return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
            }
            if (value < 627110136000000000L)
            {
                return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
            }
            if (value < 627267384000000000L)
            {
                return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
            }
            if (value < 627424632000000000L)
            {
                return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
            }
            if (value < 627581880000000000L)
            {
                return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
            }
            if (value < 627739128000000000L)
            {
                return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
            }
            return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
        }
        // Third group. For example 628100000000000000 lies between 628060608000000000 and
        // 628218720000000000, so it gains 4 hours and becomes 628100144000000000.
        if (value < 629481024000000000L)
        {
            if (value < 628060608000000000L)
            {
                return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
            }
            if (value < 628218720000000000L)
            {
                return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
            }
            if (value < 628376832000000000L)
            {
                return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
            }
            if (value < 628534944000000000L)
            {
                return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
            }
            if (value < 628692192000000000L)
            {
                return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
            }
            if (value < 628850304000000000L)
            {
                return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
            }
            if (value < 629007552000000000L)
            {
                return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
            }
            if (value < 629165664000000000L)
            {
                return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
            }
            if (value < 629322912000000000L)
            {
                return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
            }
            return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
        }
        // Fourth group, from 629481024000000000 to 631059552000000000. It alternates the same way,
        // starting with 3 hours because the third group ended on a 4-hour interval.
        if (value < 631059552000000000L)
        {
            if (value < 629639136000000000L)
            {
                return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
            }
            if (value < 629797248000000000L)
            {
                return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
            }
            if (value < 629954496000000000L)
            {
                return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
            }
            if (value < 630112608000000000L)
            {
                return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
            }
            if (value < 630269856000000000L)
            {
                return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
            }
            if (value < 630427968000000000L)
            {
                return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
            }
            if (value < 630585216000000000L)
            {
                return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
            }
            if (value < 630743328000000000L)
            {
                return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
            }
            if (value < 630901440000000000L)
            {
                return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
            }
            return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
        }
        // Fifth group. Its outer bound 632637216000000000 is the change that the first test of the
        // tail below picks up.
        if (value < 632637216000000000L)
        {
            if (value < 631216800000000000L)
            {
                return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
            }
            if (value < 631374912000000000L)
            {
                return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
            }
            if (value < 631532160000000000L)
            {
                return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
            }
            if (value < 631690272000000000L)
            {
                return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
            }
            if (value < 631847520000000000L)
            {
                return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
            }
            if (value < 632005632000000000L)
            {
                return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
            }
            if (value < 632163744000000000L)
            {
                return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
            }
            if (value < 632321856000000000L)
            {
                return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
            }
            if (value < 632479104000000000L)
            {
                return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
            }
            return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
        }
        // After the last grouped bound, the four remaining changes are tested one by one instead
        // of being nested.
        if (value < 632794464000000000L)
        {
            return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
        }
        if (value < 632952576000000000L)
        {
            return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
        }
        if (value < 633109824000000000L)
        {
            return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
        }
        if (value < 633267936000000000L)
        {
            return new DateTime(value + 144000000000L, DateTimeKind.Unspecified);
        }
        // From 633267936000000000 onward the 3-hour offset applies with no further change. A UTC
        // value within 3 hours of DateTime.MaxValue makes the sum exceed the largest tick count,
        // and the DateTime constructor then throws ArgumentOutOfRangeException.
        return new DateTime(value + 108000000000L, DateTimeKind.Unspecified);
    }

    /// <summary>
    /// Subtracts the offset in force at the given wall-clock time and tags the result Utc. The
    /// input's Kind is not checked. Its boundaries are local tick values, each a UTC change plus an
    /// offset. A forward change leaves a skipped hour of wall times, and a backward change leaves a
    /// repeated hour. Those two spans are where the mapping to UTC is not one-to-one.
    /// </summary>
    DateTime ITimeConverter.LocalToUtc(DateTime local)
    {
        // For a forward change the local boundary is the UTC change plus the new 4-hour offset.
        // For a backward change the repeated hour runs from the UTC change plus 3 hours to the UTC
        // change plus 4 hours.
        long value = local.Ticks;
        // This group split, 626010300000000000, is the backward change 626010192000000000 plus 3
        // hours. It therefore falls at the start of a repeated hour, and the first test of the
        // next group handles the rest of that hour.
        if (value < 626010300000000000L)
        {
            // This bound is the first UTC change, 596110645400000000, plus the new 10656-second
            // offset (106560000000 ticks).
            if (value < 596110751960000000L)
            {
                // Before the first change, local time uses the 10660-second offset (2:57:40). A
                // result below zero ticks is clamped to DateTime.MinValue.
                return new DateTime(Math.Max(value - 106600000000L, 0L), DateTimeKind.Utc);
            }
            // The bound is the change at 604945909440000000 plus the following 3-hour offset:
            // 604945909440000000 + 108000000000 = 604946017440000000.
            if (value < 604946017440000000L)
            {
                return new DateTime(value - 106560000000L, DateTimeKind.Utc);
            }
            // Forward change: 625246452000000000 + 144000000000 = 625246596000000000. Wall times
            // in the skipped hour, from 625246560000000000, are still below this bound and lose
            // only 3 hours. For example 625246570000000000 becomes 625246462000000000, which
            // UtcToLocal maps to 625246606000000000, one hour later than the input.
            if (value < 625246596000000000L)
            {
                return new DateTime(value - 108000000000L, DateTimeKind.Utc);
            }
            // Backward change at 625378608000000000. Wall times from the change plus 3 hours
            // (625378716000000000) up to the change plus 4 hours (625378752000000000) occur twice.
            if (value < 625378716000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            // Inside the repeated hour the 4-hour offset is used, which yields the earlier of the
            // two instants. Local 625378730000000000 minus 144000000000 is 625378586000000000,
            // still before the UTC change.
            if (value < 625378752000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            // After each repeated hour the 3-hour offset holds until the next forward change plus
            // 4 hours. Here that is 625535028000000000 + 144000000000.
            if (value < 625535172000000000L)
            {
                return new DateTime(value - 108000000000L, DateTimeKind.Utc);
            }
            if (value < 625694076000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 625694112000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 625852260000000000L)
            {
                return new DateTime(value - 108000000000L, DateTimeKind.Utc);
            }
            // Values from 625852260000000000 to the outer bound lose 4 hours. The repeated hour
            // that starts at the outer bound belongs to the next group.
            return new DateTime(value - 144000000000L, DateTimeKind.Utc);
        }
        // The end of the second group is the backward change 626952888000000000 plus 4 hours. Here
        // the repeated hour gets no test of its own, because the span below it already uses 4
        // hours.
        if (value < 626953032000000000L)
        {
            // Remainder of the repeated hour begun in the first group, up to 626010192000000000 +
            // 144000000000. It keeps the 4-hour offset so that the whole hour resolves to the
            // earlier instant.
            if (value < 626010336000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 626167620000000000L)
            {
                return new DateTime(value - 108000000000L, DateTimeKind.Utc);
            }
            if (value < 626324004000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 626324040000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 626481288000000000L)
            {
                return new DateTime(value - 108000000000L, DateTimeKind.Utc);
            }
            if (value < 626638500000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 626638536000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 626795784000000000L)
            {
                return new DateTime(value - 108000000000L, DateTimeKind.Utc);
            }
            return new DateTime(value - 144000000000L, DateTimeKind.Utc);
        }
        // Third group, ending at the forward change 628060608000000000 plus 4 hours.
        if (value < 628060752000000000L)
        {
            if (value < 627110280000000000L)
            {
                return new DateTime(value - 108000000000L, DateTimeKind.Utc);
            }
            if (value < 627267492000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 627267528000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 627424776000000000L)
            {
                return new DateTime(value - 108000000000L, DateTimeKind.Utc);
            }
            if (value < 627581988000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 627582024000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 627739272000000000L)
            {
                return new DateTime(value - 108000000000L, DateTimeKind.Utc);
            }
            if (value < 627902532000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 627902568000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            // Wall times from 627902568000000000 up to the group's outer bound lose 3 hours. That
            // includes the skipped hour of the forward change at 628060608000000000.
            return new DateTime(value - 108000000000L, DateTimeKind.Utc);
        }
        // This outer bound is the backward change 629165664000000000 plus 3 hours. Like the first
        // group's bound, it cuts a repeated hour in two, and the next group's first test finishes
        // that hour.
        if (value < 629165772000000000L)
        {
            if (value < 628218828000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 628218864000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 628376976000000000L)
            {
                return new DateTime(value - 108000000000L, DateTimeKind.Utc);
            }
            if (value < 628535052000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 628535088000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 628692336000000000L)
            {
                return new DateTime(value - 108000000000L, DateTimeKind.Utc);
            }
            if (value < 628850412000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 628850448000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 629007696000000000L)
            {
                return new DateTime(value - 108000000000L, DateTimeKind.Utc);
            }
            return new DateTime(value - 144000000000L, DateTimeKind.Utc);
        }
        // This bound is the backward change 630112608000000000 plus 4 hours. The repeated hour
        // just below it is folded into the preceding 4-hour range.
        if (value < 630112752000000000L)
        {
            if (value < 629165808000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 629323056000000000L)
            {
                return new DateTime(value - 108000000000L, DateTimeKind.Utc);
            }
            if (value < 629481132000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 629481168000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 629639280000000000L)
            {
                return new DateTime(value - 108000000000L, DateTimeKind.Utc);
            }
            if (value < 629797356000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 629797392000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 629954640000000000L)
            {
                return new DateTime(value - 108000000000L, DateTimeKind.Utc);
            }
            return new DateTime(value - 144000000000L, DateTimeKind.Utc);
        }
        // This bound is the forward change 631216800000000000 plus 4 hours. The skipped hour below
        // it falls into the 3-hour fall-through at the group's end.
        if (value < 631216944000000000L)
        {
            if (value < 630270000000000000L)
            {
                return new DateTime(value - 108000000000L, DateTimeKind.Utc);
            }
            if (value < 630428076000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 630428112000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 630585360000000000L)
            {
                return new DateTime(value - 108000000000L, DateTimeKind.Utc);
            }
            if (value < 630743436000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 630743472000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 630901584000000000L)
            {
                return new DateTime(value - 108000000000L, DateTimeKind.Utc);
            }
            if (value < 631059660000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 631059696000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            return new DateTime(value - 108000000000L, DateTimeKind.Utc);
        }
        // This bound is the backward change 632321856000000000 plus 3 hours, so the remaining
        // repeated hour is handled by the final group's first test.
        if (value < 632321964000000000L)
        {
            if (value < 631375020000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 631375056000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 631532304000000000L)
            {
                return new DateTime(value - 108000000000L, DateTimeKind.Utc);
            }
            if (value < 631690380000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 631690416000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 631847664000000000L)
            {
                return new DateTime(value - 108000000000L, DateTimeKind.Utc);
            }
            if (value < 632005740000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 632005776000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 632163888000000000L)
            {
                return new DateTime(value - 108000000000L, DateTimeKind.Utc);
            }
            return new DateTime(value - 144000000000L, DateTimeKind.Utc);
        }
        // Final group, ending at the last backward change 633267936000000000 plus 4 hours.
        if (value < 633268080000000000L)
        {
            if (value < 632322000000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 632479248000000000L)
            {
                return new DateTime(value - 108000000000L, DateTimeKind.Utc);
            }
            if (value < 632637324000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 632637360000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 632794608000000000L)
            {
                return new DateTime(value - 108000000000L, DateTimeKind.Utc);
            }
            if (value < 632952684000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 632952720000000000L)
            {
                return new DateTime(value - 144000000000L, DateTimeKind.Utc);
            }
            if (value < 633109968000000000L)
            {
                return new DateTime(value - 108000000000L, DateTimeKind.Utc);
            }
            // Covers local 633109968000000000 up to 633268080000000000. That span includes the
            // last repeated hour, and all of it uses the 4-hour offset.
            return new DateTime(value - 144000000000L, DateTimeKind.Utc);
        }
        // Every later wall time loses 3 hours. At this size the subtraction cannot go below zero,
        // so only the earliest branch clamps.
        return new DateTime(value - 108000000000L, DateTimeKind.Utc);
    }

    /// <summary>
    /// Returns, as a Utc DateTime, the first offset change strictly after the given instant. Every
    /// change counts, including the two early ones that move from the 10660- and 10656-second
    /// offsets. The bounds are the same as in UtcToLocal, so the result is the first instant at
    /// which UtcToLocal applies a different offset than it does for current.
    /// </summary>
    DateTime ITimeConverter.GetNextDSTChange(DateTime current)
    {
        // Local and Unspecified values are both treated as wall time in this zone. A wall time in
        // a repeated hour therefore resolves to the earlier instant, and one in a skipped hour is
        // shifted just as LocalToUtc shifts it.
        if (current.Kind != DateTimeKind.Utc)
        {
            current = ((ITimeConverter)this).LocalToUtc(current);
        }
        // Worked example: current exactly 625246452000000000 fails that test and returns
        // 625378608000000000. One tick earlier, the same call returns 625246452000000000 itself.
        long value = current.Ticks;
        if (value < 626323896000000000L)
        {
            if (value < 596110645400000000L)
            {
                return new DateTime(596110645400000000L, DateTimeKind.Utc);
            }
            if (value < 604945909440000000L)
            {
                return new DateTime(604945909440000000L, DateTimeKind.Utc);
            }
            if (value < 625246452000000000L)
            {
                return new DateTime(625246452000000000L, DateTimeKind.Utc);
            }
            if (value < 625378608000000000L)
            {
                return new DateTime(625378608000000000L, DateTimeKind.Utc);
            }
            if (value < 625535028000000000L)
            {
                return new DateTime(625535028000000000L, DateTimeKind.Utc);
            }
            if (value < 625693968000000000L)
            {
                return new DateTime(625693968000000000L, DateTimeKind.Utc);
            }
            if (value < 625852116000000000L)
            {
                return new DateTime(625852116000000000L, DateTimeKind.Utc);
            }
            if (value < 626010192000000000L)
            {
                return new DateTime(626010192000000000L, DateTimeKind.Utc);
            }
            if (value < 626167476000000000L)
            {
                return new DateTime(626167476000000000L, DateTimeKind.Utc);
            }
            // Values from 626167476000000000 up to the outer bound get the outer bound itself as
            // their next change.
            return new DateTime(626323896000000000L, DateTimeKind.Utc);
        }
        else
        {
            // This branch uses the same grouping and bounds as UtcToLocal, and each branch returns
            // the very bound it compared against.
            if (value < 627902424000000000L)
            {
                if (value < 626481144000000000L)
                {
                    return new DateTime(626481144000000000L, DateTimeKind.Utc);
                }
                if (value < 626638392000000000L)
                {
                    return new DateTime(626638392000000000L, DateTimeKind.Utc);
                }
                if (value < 626795640000000000L)
                {
                    return new DateTime(626795640000000000L, DateTimeKind.Utc);
                }
                if (value < 626952888000000000L)
                {
                    return new DateTime(626952888000000000L, DateTimeKind.Utc);
                }
                if (value < 627110136000000000L)
                {
                    return new DateTime(627110136000000000L, DateTimeKind.Utc);
                }
                if (value < 627267384000000000L)
                {
                    return new DateTime(627267384000000000L, DateTimeKind.Utc);
                }
                if (value < 627424632000000000L)
                {
                    return new DateTime(627424632000000000L, DateTimeKind.Utc);
                }
                if (value < 627581880000000000L)
                {
                    return new DateTime(627581880000000000L, DateTimeKind.Utc);
                }
                if (value < 627739128000000000L)
                {
                    return new DateTime(627739128000000000L, DateTimeKind.Utc);
                }
                return new DateTime(627902424000000000L, DateTimeKind.Utc);
            }
            if (value < 629481024000000000L)
            {
                if (value < 628060608000000000L)
                {
                    return new DateTime(628060608000000000L, DateTimeKind.Utc);
                }
                if (value < 628218720000000000L)
                {
                    return new DateTime(628218720000000000L, DateTimeKind.Utc);
                }
                if (value < 628376832000000000L)
                {
                    return new DateTime(628376832000000000L, DateTimeKind.Utc);
                }
                if (value < 628534944000000000L)
                {
                    return new DateTime(628534944000000000L, DateTimeKind.Utc);
                }
                if (value < 628692192000000000L)
                {
                    return new DateTime(628692192000000000L, DateTimeKind.Utc);
                }
                if (value < 628850304000000000L)
                {
                    return new DateTime(628850304000000000L, DateTimeKind.Utc);
                }
                if (value < 629007552000000000L)
                {
                    return new DateTime(629007552000000000L, DateTimeKind.Utc);
                }
                if (value < 629165664000000000L)
                {
                    return new DateTime(629165664000000000L, DateTimeKind.Utc);
                }
                if (value < 629322912000000000L)
                {
                    return new DateTime(629322912000000000L, DateTimeKind.Utc);
                }
                return new DateTime(629481024000000000L, DateTimeKind.Utc);
            }
            if (value < 631059552000000000L)
            {
                if (value < 629639136000000000L)
                {
                    return new DateTime(629639136000000000L, DateTimeKind.Utc);
                }
                if (value < 629797248000000000L)
                {
                    return new DateTime(629797248000000000L, DateTimeKind.Utc);
                }
                if (value < 629954496000000000L)
                {
                    return new DateTime(629954496000000000L, DateTimeKind.Utc);
                }
                if (value < 630112608000000000L)
                {
                    return new DateTime(630112608000000000L, DateTimeKind.Utc);
                }
                if (value < 630269856000000000L)
                {
                    return new DateTime(630269856000000000L, DateTimeKind.Utc);
                }
                if (value < 630427968000000000L)
                {
                    return new DateTime(630427968000000000L, DateTimeKind.Utc);
                }
                if (value < 630585216000000000L)
                {
                    return new DateTime(630585216000000000L, DateTimeKind.Utc);
                }
                if (value < 630743328000000000L)
                {
                    return new DateTime(630743328000000000L, DateTimeKind.Utc);
                }
                if (value < 630901440000000000L)
                {
                    return new DateTime(630901440000000000L, DateTimeKind.Utc);
                }
                return new DateTime(631059552000000000L, DateTimeKind.Utc);
            }
            if (value < 632637216000000000L)
            {
                if (value < 631216800000000000L)
                {
                    return new DateTime(631216800000000000L, DateTimeKind.Utc);
                }
                if (value < 631374912000000000L)
                {
                    return new DateTime(631374912000000000L, DateTimeKind.Utc);
                }
                if (value < 631532160000000000L)
                {
                    return new DateTime(631532160000000000L, DateTimeKind.Utc);
                }
                if (value < 631690272000000000L)
                {
                    return new DateTime(631690272000000000L, DateTimeKind.Utc);
                }
                if (value < 631847520000000000L)
                {
                    return new DateTime(631847520000000000L, DateTimeKind.Utc);
                }
                if (value < 632005632000000000L)
                {
                    return new DateTime(632005632000000000L, DateTimeKind.Utc);
                }
                if (value < 632163744000000000L)
                {
                    return new DateTime(632163744000000000L, DateTimeKind.Utc);
                }
                if (value < 632321856000000000L)
                {
                    return new DateTime(632321856000000000L, DateTimeKind.Utc);
                }
                if (value < 632479104000000000L)
                {
                    return new DateTime(632479104000000000L, DateTimeKind.Utc);
                }
                return new DateTime(632637216000000000L, DateTimeKind.Utc);
            }
            // The tail of four single tests matches the end of UtcToLocal.
            if (value < 632794464000000000L)
            {
                return new DateTime(632794464000000000L, DateTimeKind.Utc);
            }
            if (value < 632952576000000000L)
            {
                return new DateTime(632952576000000000L, DateTimeKind.Utc);
            }
            if (value < 633109824000000000L)
            {
                return new DateTime(633109824000000000L, DateTimeKind.Utc);
            }
            if (value < 633267936000000000L)
            {
                return new DateTime(633267936000000000L, DateTimeKind.Utc);
            }
        }
        // Reached for any value at or past 633267936000000000. The result is 642815028000000000,
        // the tick form of the last UTC table entry: 6216814800 + 58064688000 = 64281502800 s. It
        // is returned even when current is already later than it.
        return new DateTime(642815028000000000L, DateTimeKind.Utc);
    }

    /// <summary>
    /// Used only to serialize the first build of _utcThresholds. It is readonly, so every caller
    /// locks the same instance.
    /// </summary>
    private readonly object _lockUtcObj = new object();
    /// <summary>
    /// Holds the result of InitializeUtcThresholds. It stays null until GetUtcThresholds first runs
    /// and is never reset.
    /// </summary>
    private IReadOnlyList<ITimeZoneThreshold> _utcThresholds = null;
    /// <summary>
    /// Double-checked lazy initialization. The outer test skips the lock once the table exists. The
    /// inner test stops a thread that was waiting on the lock from building a second table. Every
    /// caller then receives the same read-only instance.
    /// </summary>
    IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
    {
        if (_utcThresholds == null)
        {
            lock (_lockUtcObj)
            {
                if (_utcThresholds == null)
                {
                    _utcThresholds = InitializeUtcThresholds();
                }
            }
        }
        return _utcThresholds;
    }

    /// <summary>
    /// Builds the UTC table. Each entry pairs a second count with the offset in force before it,
    /// from the previous entry's value up to its own. A second count converts to the tick constants
    /// above by adding 58064688000 and multiplying by 10,000,000. For example, 4459957200 +
    /// 58064688000 = 62524645200 s, which is 625246452000000000 ticks. Entries are ascending, in
    /// the same order as the converter tests.
    /// </summary>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
    {
        // Each entry gets a fresh offsets list, so no two thresholds share one list object.
        var list = new List<ITimeZoneThreshold>();
        var offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10660, "LMT"));
        // The first entry covers everything before 1546376540 with the 10660-second offset,
        // matching the unbounded first branch of UtcToLocal.
        ITimeZoneThreshold threshold = new TimeZoneThreshold(1546376540L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10656, "BMT"));
        // 2429902944 + 58064688000 = 60494590944 s. That is the 604945909440000000-tick bound
        // where UtcToLocal stops adding 10656 seconds.
        threshold = new TimeZoneThreshold(2429902944L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        // From here the entries alternate between 10800 and 14400 seconds, one per change point
        // tested in UtcToLocal.
        threshold = new TimeZoneThreshold(4459957200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4473172800L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4488814800L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4504708800L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4520523600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4536331200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4552059600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4567701600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4583426400L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4599151200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4614876000L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4630600800L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4646325600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4662050400L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4677775200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4693500000L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4709224800L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4725554400L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4741372800L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4757184000L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4772995200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4788806400L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4804531200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4820342400L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4836067200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4851878400L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4867603200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4883414400L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4899225600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4915036800L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4930761600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4946572800L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4962297600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4978108800L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4993833600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(5009644800L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(5025456000L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(5041267200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(5056992000L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(5072803200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(5088528000L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(5104339200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(5120064000L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(5135875200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(5151686400L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(5167497600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(5183222400L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(5199033600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(5214758400L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(5230569600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(5246294400L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(5262105600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        // Final entry. No change follows it, and its converted value is what GetNextDSTChange
        // returns after the last real change.
        threshold = new TimeZoneThreshold(6216814800L, offsets);
        list.Add(threshold);
        // ReadOnlyCollection exposes no add or remove, and the builder list is referenced nowhere
        // else, so the cached table stays as built.
        return new ReadOnlyCollection<ITimeZoneThreshold>(list);
    }

    private readonly object _lockLocalObj = new object();
    private IReadOnlyList<ITimeZoneThreshold> _localThresholds = null;
    /// <summary>
    /// Same pattern as GetUtcThresholds, with its own lock and cache. The two tables are built
    /// independently, and either may be requested first.
    /// </summary>
    IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
    {
        if (_localThresholds == null)
        {
            lock (_lockLocalObj)
            {
                if (_localThresholds == null)
                {
                    _localThresholds = InitializeLocalThresholds();
                }
            }
        }
        return _localThresholds;
    }

    /// <summary>
    /// Builds the wall-clock table. Each value is the matching UTC entry plus an offset, marking
    /// where a local reading stops meaning the listed offset: 1546387196 is 1546376540 + 10656, and
    /// 2429913744 is 2429902944 + 10800. The same seconds-to-ticks rule turns these values into the
    /// bounds used by LocalToUtc.
    /// </summary>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
    {
        var list = new List<ITimeZoneThreshold>();
        var offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10660, "LMT"));
        ITimeZoneThreshold threshold = new TimeZoneThreshold(1546387196L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10656, "BMT"));
        threshold = new TimeZoneThreshold(2429913744L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        // Forward change: 4459957200 + 14400 = 4459971600. Local readings in the skipped hour
        // therefore still carry the 3-hour offset, as they do in LocalToUtc.
        threshold = new TimeZoneThreshold(4459971600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        // Backward change: the single 4-hour span ends at the UTC change plus 3 hours, 4473172800
        // + 10800 = 4473183600.
        threshold = new TimeZoneThreshold(4473183600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        // The repeated hour gets an entry with two offsets, ending at the change plus 4 hours
        // (4473187200). The 4-hour offset is listed first, and LocalToUtc uses that same 4-hour
        // offset for this span.
        threshold = new TimeZoneThreshold(4473187200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        // Back to a single offset: 3 hours until the next forward change plus 4 hours.
        threshold = new TimeZoneThreshold(4488829200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4504719600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4504723200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4520538000L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4536342000L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4536345600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4552074000L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4567712400L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4567716000L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4583440800L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4599162000L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4599165600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4614890400L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4630611600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4630615200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4646340000L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4662061200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4662064800L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4677789600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4693510800L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4693514400L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4709239200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4725565200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4725568800L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4741387200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4757194800L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4757198400L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4773009600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4788817200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4788820800L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4804545600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4820353200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4820356800L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4836081600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4851889200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4851892800L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4867617600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4883425200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4883428800L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4899240000L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4915047600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4915051200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4930776000L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4946583600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4946587200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4962312000L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(4978119600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4978123200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(4993848000L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(5009655600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(5009659200L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(5025470400L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(5041278000L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(5041281600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(5057006400L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(5072814000L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(5072817600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(5088542400L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(5104350000L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(5104353600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(5120078400L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(5135886000L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(5135889600L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(5151700800L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(5167508400L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(5167512000L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(5183236800L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(5199044400L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(5199048000L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(5214772800L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(5230580400L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(5230584000L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        threshold = new TimeZoneThreshold(5246308800L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        threshold = new TimeZoneThreshold(5262116400L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(14400, "ADT-4"));
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        // Here the last repeated hour has its own two-offset entry, even though LocalToUtc folds
        // it into the preceding 4-hour range.
        threshold = new TimeZoneThreshold(5262120000L, offsets);
        list.Add(threshold);
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "AST-3"));
        // Final local entry: 6216814800 + 10800, the counterpart of the final UTC entry.
        threshold = new TimeZoneThreshold(6216825600L, offsets);
        list.Add(threshold);
        return new ReadOnlyCollection<ITimeZoneThreshold>(list);
    }

    /// <summary>
    /// Guards only the creation of _infoObj. It is a separate object from the two table locks.
    /// </summary>
    private readonly object _lockInfoObj = new object();
    private TimeZoneThresholdInfo _infoObj = null;
    /// <summary>
    /// Lazily wraps this provider in a TimeZoneThresholdInfo using the same double-checked pattern,
    /// so all callers share one wrapper per Converter105 instance.
    /// </summary>
    TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
    {
        get
        {
            if (_infoObj == null)
            {
                lock (_lockInfoObj)
                {
                    if (_infoObj == null)
                    {
                        // Hands over this provider itself rather than the tables. The caches above
                        // fill only when something asks for them.
                        _infoObj = new TimeZoneThresholdInfo(this);
                    }
                }
            }
            return _infoObj;
        }
    }
}
}
