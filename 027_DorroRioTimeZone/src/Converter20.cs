/*
 * Converts between UTC and the wall-clock time of one fixed zone by testing input ticks against
 * hard-coded boundaries, and exposes the same history as two lazily built threshold lists.
 * UtcToLocal finds the interval that an instant's Ticks fall in and adds that interval's offset.
 * LocalToUtc does the reverse against the same boundaries shifted into wall-clock time.
 * GetNextDSTChange returns the UTC boundary that follows an instant, first converting non-UTC
 * input through LocalToUtc. The threshold lists restate the boundaries in seconds, each paired
 * with offset and abbreviation records, and the threshold info object is built from this instance;
 * the three methods and both lists each hold their own copy of one boundary set, so a change to
 * one must be repeated in all five.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Holds no conversion state of its own: UtcToLocal, LocalToUtc and GetNextDSTChange read only
    /// literals, and the three field pairs further down are caches filled on first use. The
    /// conversion and threshold members are explicit interface implementations, so code holding a
    /// Converter20 reference must cast to ITimeConverter or ITimeZoneThresholdInfoProvider to call
    /// them, as GetNextDSTChange does with its own instance.
    /// </summary>
    internal sealed class Converter20 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Constant string "20". None of the conversion or threshold code in this class reads it,
        /// so changing it leaves every offset and threshold here as it is.
        /// </summary>
        public string TimeZoneId
        {
            get { return "20"; }
        }

        /// <summary>
        /// Constant zone name. The offsets are not derived from it, only from the literals in the
        /// methods and lists below, so the name and the data must be kept in agreement by hand.
        /// </summary>
        public string TimeZoneName
        {
            get { return "Europe/Kaliningrad"; }
        }

        /// <summary>
        /// Reads only utc.Ticks, so the input's Kind is ignored and a Local or Unspecified value is
        /// treated as if it were already UTC. Boundaries are tested in ascending order inside
        /// nested groups. Each outer if checks a group's upper bound, and inside a group the first
        /// boundary greater than the input decides the offset, because reaching any test means
        /// every earlier test already failed.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Offsets are added as raw ticks, 10,000,000 per second: 36000000000 is one hour,
            // 72000000000 two, 108000000000 three, 144000000000 four, and 49200000000 is 4920
            // seconds, which is one hour and twenty-two minutes.
            long utcTicks = utc.Ticks;

            // First of seven groups of ten boundaries; 612910404000000000 is this group's top.
            // Every test is a strict less-than, so a value equal to a boundary already counts as
            // after it: utc ticks of exactly 597135406800000000 fail the test below and get one
            // hour from the next branch, not 4920 seconds.
            if (utcTicks < 612910404000000000)
            {
                // Everything before the earliest boundary, including DateTime.MinValue at zero
                // ticks, gets 4920 seconds, the same figure as the LMT entry that opens both
                // threshold lists.
                if (utcTicks < 597135406800000000)
                {
                    // A DateTime built from ticks alone has Kind Unspecified. GetNextDSTChange
                    // therefore treats a result of this method as local time and converts it back
                    // through LocalToUtc, which is what such a value is.
                    return new DateTime(utcTicks + 49200000000);
                }
                // Worked example: utc ticks 600000000000000000 fail the test above, pass this one,
                // and return 600000036000000000, one hour later.
                if (utcTicks < 604418904000000000)
                {
                    return new DateTime(utcTicks + 36000000000);
                }
                // From here one- and two-hour intervals alternate. The gap between this boundary
                // and the previous one, 132228000000000 ticks, is 13222800 seconds, the same as
                // 2390425200 - 2377202400 between the third and second entries of
                // InitializeUtcThresholds. This is how the two copies of the data line up.
                if (utcTicks < 604551132000000000)
                {
                    return new DateTime(utcTicks + 72000000000);
                }
                if (utcTicks < 604721412000000000)
                {
                    return new DateTime(utcTicks + 36000000000);
                }
                if (utcTicks < 604854468000000000)
                {
                    return new DateTime(utcTicks + 72000000000);
                }
                if (utcTicks < 605035908000000000)
                {
                    return new DateTime(utcTicks + 36000000000);
                }
                if (utcTicks < 605168964000000000)
                {
                    return new DateTime(utcTicks + 72000000000);
                }
                // The one-hour interval from 605168964000000000 to 611966916000000000 has no
                // boundary inside it. InitializeUtcThresholds covers it with a single CET entry.
                if (utcTicks < 611966916000000000)
                {
                    return new DateTime(utcTicks + 36000000000);
                }
                if (utcTicks < 612783396000000000)
                {
                    return new DateTime(utcTicks + 72000000000);
                }
                // Else branch of the first group: one hour from 612783396000000000 up to the group
                // top. The next group's first branch covers the span that starts exactly at that
                // top.
                return new DateTime(utcTicks + 36000000000);
            }
            // Entered only when utcTicks is at least 612910404000000000, so every test in the
            // first group has already failed and no earlier offset can apply here.
            if (utcTicks < 625220532000000000)
            {
                if (utcTicks < 613073700000000000)
                {
                    return new DateTime(utcTicks + 72000000000);
                }
                if (utcTicks < 613230948000000000)
                {
                    return new DateTime(utcTicks + 36000000000);
                }
                if (utcTicks < 613388196000000000)
                {
                    return new DateTime(utcTicks + 72000000000);
                }
                if (utcTicks < 613466748000000000)
                {
                    return new DateTime(utcTicks + 36000000000);
                }
                if (utcTicks < 613568664000000000)
                {
                    return new DateTime(utcTicks + 72000000000);
                }
                // The three-hour offset first appears between 613568664000000000 and
                // 613729332000000000. The matching UTC threshold entry is CEST-3 with 10800
                // seconds, and the one before it, CET-2 with 7200, matches the two-hour branch
                // above.
                if (utcTicks < 613729332000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                if (utcTicks < 613782072000000000)
                {
                    return new DateTime(utcTicks + 72000000000);
                }
                // The three-hour span from 613782072000000000 to 624905172000000000 has no
                // boundary inside it. GetNextDSTChange called anywhere in it returns
                // 624905172000000000.
                if (utcTicks < 624905172000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                // Four hours, 144000000000 ticks, is the largest offset in the method. It matches
                // the MSD-4 entries with 14400 seconds, and from here three- and four-hour
                // intervals alternate through the next groups.
                if (utcTicks < 625063248000000000)
                {
                    return new DateTime(utcTicks + 144000000000);
                }
                return new DateTime(utcTicks + 108000000000);
            }
            // Third group of alternating three- and four-hour intervals. A change to any bound
            // here must be mirrored in GetNextDSTChange, in LocalToUtc shifted by the following
            // offset, and in both threshold lists in seconds.
            if (utcTicks < 626795676000000000)
            {
                if (utcTicks < 625378608000000000)
                {
                    return new DateTime(utcTicks + 144000000000);
                }
                if (utcTicks < 625535892000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                if (utcTicks < 625693968000000000)
                {
                    return new DateTime(utcTicks + 144000000000);
                }
                if (utcTicks < 625852116000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                if (utcTicks < 626009436000000000)
                {
                    return new DateTime(utcTicks + 144000000000);
                }
                if (utcTicks < 626166684000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                if (utcTicks < 626323932000000000)
                {
                    return new DateTime(utcTicks + 144000000000);
                }
                if (utcTicks < 626481180000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                if (utcTicks < 626638428000000000)
                {
                    return new DateTime(utcTicks + 144000000000);
                }
                return new DateTime(utcTicks + 108000000000);
            }
            // This group holds the only boundary in the method where the offset is the same on
            // both sides. Its effect shows up in GetNextDSTChange, whose groups are arranged
            // differently from here on.
            if (utcTicks < 628374132000000000)
            {
                if (utcTicks < 626952924000000000)
                {
                    return new DateTime(utcTicks + 144000000000);
                }
                if (utcTicks < 627110172000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                if (utcTicks < 627267420000000000)
                {
                    return new DateTime(utcTicks + 144000000000);
                }
                if (utcTicks < 627424668000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                if (utcTicks < 627581916000000000)
                {
                    return new DateTime(utcTicks + 144000000000);
                }
                if (utcTicks < 627739164000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                if (utcTicks < 627902460000000000)
                {
                    return new DateTime(utcTicks + 144000000000);
                }
                if (utcTicks < 628059708000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                // Both 628059708000000000 and 628216992000000000 end three-hour intervals, so
                // crossing the first leaves the offset unchanged. InitializeUtcThresholds records
                // the pair as MSK-3 then EEST-3, both 10800 seconds, and GetNextDSTChange does not
                // return the first of them.
                if (utcTicks < 628216992000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                // From 628216992000000000 on, two- and three-hour intervals alternate up to the
                // last boundary, with one longer three-hour span near the end.
                return new DateTime(utcTicks + 72000000000);
            }
            // Groups five to seven each hold ten boundaries of alternating two- and three-hour
            // intervals. A new boundary that falls at or above a group's top means raising that
            // top and moving the old top inside, or the inner tests stop being reachable in order.
            if (utcTicks < 629952768000000000)
            {
                if (utcTicks < 628531344000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                if (utcTicks < 628688736000000000)
                {
                    return new DateTime(utcTicks + 72000000000);
                }
                if (utcTicks < 628845984000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                if (utcTicks < 629003232000000000)
                {
                    return new DateTime(utcTicks + 72000000000);
                }
                if (utcTicks < 629160480000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                if (utcTicks < 629317728000000000)
                {
                    return new DateTime(utcTicks + 72000000000);
                }
                if (utcTicks < 629474976000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                if (utcTicks < 629638272000000000)
                {
                    return new DateTime(utcTicks + 72000000000);
                }
                if (utcTicks < 629819712000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                return new DateTime(utcTicks + 72000000000);
            }
            if (utcTicks < 631531296000000000)
            {
                if (utcTicks < 630134208000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                if (utcTicks < 630267264000000000)
                {
                    return new DateTime(utcTicks + 72000000000);
                }
                if (utcTicks < 630448704000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                if (utcTicks < 630581760000000000)
                {
                    return new DateTime(utcTicks + 72000000000);
                }
                if (utcTicks < 630769248000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                if (utcTicks < 630896256000000000)
                {
                    return new DateTime(utcTicks + 72000000000);
                }
                if (utcTicks < 631083744000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                if (utcTicks < 631210752000000000)
                {
                    return new DateTime(utcTicks + 72000000000);
                }
                if (utcTicks < 631398240000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                return new DateTime(utcTicks + 72000000000);
            }
            if (utcTicks < 633103776000000000)
            {
                if (utcTicks < 631712736000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                if (utcTicks < 631845792000000000)
                {
                    return new DateTime(utcTicks + 72000000000);
                }
                if (utcTicks < 632027232000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                if (utcTicks < 632160288000000000)
                {
                    return new DateTime(utcTicks + 72000000000);
                }
                if (utcTicks < 632347776000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                if (utcTicks < 632474784000000000)
                {
                    return new DateTime(utcTicks + 72000000000);
                }
                if (utcTicks < 632662272000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                if (utcTicks < 632789280000000000)
                {
                    return new DateTime(utcTicks + 72000000000);
                }
                if (utcTicks < 632976768000000000)
                {
                    return new DateTime(utcTicks + 108000000000);
                }
                return new DateTime(utcTicks + 72000000000);
            }
            // After the seventh group the remaining nine boundaries are tested in a flat chain
            // without an outer bound. The ascending order is still what makes each test valid.
            if (utcTicks < 633291264000000000)
            {
                return new DateTime(utcTicks + 108000000000);
            }
            if (utcTicks < 633424320000000000)
            {
                return new DateTime(utcTicks + 72000000000);
            }
            if (utcTicks < 633605760000000000)
            {
                return new DateTime(utcTicks + 108000000000);
            }
            if (utcTicks < 633738816000000000)
            {
                return new DateTime(utcTicks + 72000000000);
            }
            if (utcTicks < 633920256000000000)
            {
                return new DateTime(utcTicks + 108000000000);
            }
            if (utcTicks < 634053312000000000)
            {
                return new DateTime(utcTicks + 72000000000);
            }
            if (utcTicks < 634240800000000000)
            {
                return new DateTime(utcTicks + 108000000000);
            }
            if (utcTicks < 634367808000000000)
            {
                return new DateTime(utcTicks + 72000000000);
            }
            // The interval from 634367808000000000 to 635498748000000000 uses three hours and
            // matches the FET-3 threshold entry. At 1130940000000000 ticks it is much longer than
            // the alternating intervals before it.
            if (utcTicks < 635498748000000000)
            {
                return new DateTime(utcTicks + 108000000000);
            }
            // Every instant at or after 635498748000000000 gets two hours, with no later boundary.
            // A utc within two hours of DateTime.MaxValue pushes the sum past the largest valid
            // tick count, and the DateTime constructor throws ArgumentOutOfRangeException.
            return new DateTime(utcTicks + 72000000000);
        }

        /// <summary>
        /// Reads only local.Ticks, so the input's Kind is ignored, and the result has Kind Utc.
        /// Each bound here is a UTC boundary from UtcToLocal plus the offset in force after it.
        /// Where the offset drops, a second bound at the UTC boundary plus the earlier offset
        /// usually follows, and both branches subtract the earlier offset, so a wall-clock hour
        /// that occurs twice resolves to its first occurrence.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Worked example of the shift: 604418976000000000 is the UTC boundary
            // 604418904000000000 plus the two hours in force after it. The local value UtcToLocal
            // produces exactly at that boundary is therefore where the subtracted offset switches,
            // and the round trip holds there.
            long localTicks = local.Ticks;

            // The outer groups end at local bounds that differ in position from UtcToLocal's group
            // tops. For example, 605169036000000000 is the UTC boundary 605168964000000000 plus
            // two hours, so boundaries are spread across groups differently here.
            if (localTicks < 605169036000000000)
            {
                // The first bound, 597135442800000000, is the first UTC boundary plus one hour,
                // the offset that follows, not plus 4920 seconds. Local values from that bound up
                // to the boundary plus 4920 seconds take the one-hour branch. The Math.Max clamp
                // below matters because the DateTime constructor throws
                // ArgumentOutOfRangeException for negative ticks, which local values under
                // 49200000000 would otherwise produce.
                if (localTicks < 597135442800000000)
                {
                    // A result below zero ticks is clamped to DateTime.MinValue.
                    return new DateTime(Math.Max(localTicks - 49200000000, 0L), DateTimeKind.Utc);
                }
                // Ends at 604418976000000000. Values just below it fall in the hour the wall clock
                // skips when one hour becomes two, and this branch still subtracts one hour. For
                // example, 604418950000000000 becomes 604418914000000000, which UtcToLocal maps to
                // 604418986000000000, an hour later than the input.
                if (localTicks < 604418976000000000)
                {
                    return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
                }
                // This test and the next bracket the repeated hour after the offset falls from two
                // hours to one at UTC 604551132000000000: the bounds are that boundary plus one
                // hour and plus two. Both subtract two hours, so 604551180000000000 gives
                // 604551108000000000, and UtcToLocal maps that back to the same local value.
                if (localTicks < 604551168000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                // Separate from the test above although both subtract two hours. The pair lines up
                // with InitializeLocalThresholds, which gives the same one-hour window its own
                // entry listing the 7200- and 3600-second offsets together.
                if (localTicks < 604551204000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                // Rise back to two hours at UTC 604721412000000000. The bound 604721484000000000
                // is that boundary plus two hours, and local values in the skipped hour just below
                // it still subtract one.
                if (localTicks < 604721484000000000)
                {
                    return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
                }
                if (localTicks < 604854504000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                if (localTicks < 604854540000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                if (localTicks < 605035980000000000)
                {
                    return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
                }
                // Else branch of the first group, covering 605035980000000000 up to the outer
                // bound 605169036000000000, which is UTC 605168964000000000 plus two hours. The
                // repeated hour at the end of that range is folded into this two-hour branch
                // instead of getting its own pair of tests.
                return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
            }
            // Reached from 605169036000000000 upward. The first branch subtracts one hour, so
            // values just past the repeated hour read as the later, smaller offset.
            if (localTicks < 613466820000000000)
            {
                if (localTicks < 611966988000000000)
                {
                    return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
                }
                if (localTicks < 612783432000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                // Same repeated-hour pattern for the UTC boundary 612783396000000000:
                // 612783432000000000 and 612783468000000000 are that value plus one and plus two
                // hours, and both subtract two.
                if (localTicks < 612783468000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                if (localTicks < 612910476000000000)
                {
                    return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
                }
                // 613073736000000000 and the bound after it bracket the repeated hour for UTC
                // 613073700000000000, at plus one and plus two hours. Both subtract two hours.
                if (localTicks < 613073736000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                if (localTicks < 613073772000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                if (localTicks < 613231020000000000)
                {
                    return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
                }
                if (localTicks < 613388232000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                if (localTicks < 613388268000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                // Else branch of the second group: one hour is subtracted from 613388268000000000
                // up to the outer bound 613466820000000000, which is UTC 613466748000000000 plus
                // the two hours that follow it.
                return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
            }
            // Third group. This is where three- and four-hour offsets enter, so the subtracted
            // amounts reach 144000000000.
            if (localTicks < 625378752000000000)
            {
                if (localTicks < 613568772000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                // 613729404000000000 and 613729440000000000 are the UTC boundary
                // 613729332000000000 plus two and plus three hours. Both subtract the larger,
                // three-hour offset, matching the CEST-3 and CET-2 pair in
                // InitializeLocalThresholds.
                if (localTicks < 613729404000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 613729440000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 613782180000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                // 624905316000000000 is UTC 624905172000000000 plus four hours. The skipped hour
                // just below it still subtracts three, so those wall-clock values map to instants
                // past the UTC boundary.
                if (localTicks < 624905316000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                // 625063356000000000 and 625063392000000000 are UTC 625063248000000000 plus three
                // and plus four hours. The repeated hour is read with four hours, as in the MSD-4
                // then MSK-3 entries of the local list.
                if (localTicks < 625063356000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                if (localTicks < 625063392000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                if (localTicks < 625220676000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
            }
            // Fourth group. Each four-to-three drop gets a pair of bounds one hour apart that both
            // subtract four hours. The single bounds between the pairs mark rises, where values
            // below subtract three. For example, 625536036000000000 is UTC 625535892000000000 plus
            // four hours.
            if (localTicks < 626481324000000000)
            {
                if (localTicks < 625536036000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 625694076000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                if (localTicks < 625694112000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                if (localTicks < 625852260000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 626009544000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                if (localTicks < 626009580000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                if (localTicks < 626166828000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 626324040000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                if (localTicks < 626324076000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
            }
            if (localTicks < 627582024000000000)
            {
                if (localTicks < 626638536000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                if (localTicks < 626638572000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                if (localTicks < 626795820000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 626953032000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                if (localTicks < 626953068000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                if (localTicks < 627110316000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 627267528000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                if (localTicks < 627267564000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                if (localTicks < 627424812000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
            }
            // Sixth group, containing the wall-clock form of the only boundary where the offset
            // stays the same, and the first drop from three hours to two.
            if (localTicks < 628531452000000000)
            {
                if (localTicks < 627582060000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                if (localTicks < 627739308000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 627902568000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                if (localTicks < 627902604000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                // Around UTC 628059708000000000 the offset stays three hours. The branch ending at
                // 628059816000000000, that boundary plus three hours, and the branch after it
                // return the same result, so no local time is skipped or repeated there.
                if (localTicks < 628059816000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                // 628217064000000000 and 628217100000000000 are UTC 628216992000000000 plus two
                // and plus three hours. Both subtract three, and InitializeLocalThresholds lists
                // that hour with EEST-3 before EET-2.
                if (localTicks < 628217064000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 628217100000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                // Rise from two hours to three at UTC 628374132000000000, whose bound is that
                // value plus three hours. The outer bound 628531452000000000 is UTC
                // 628531344000000000 plus three hours, the end of the next repeated hour, which
                // the else branch absorbs with a three-hour subtraction.
                if (localTicks < 628374240000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
            }
            // From here to the tail the offsets alternate between two and three hours. Each drop
            // is bracketed as above, for example 629475048000000000 and 629475084000000000 around
            // UTC 629474976000000000.
            if (localTicks < 629638380000000000)
            {
                if (localTicks < 628688844000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                if (localTicks < 628846056000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 628846092000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 629003340000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                if (localTicks < 629160552000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 629160588000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 629317836000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                if (localTicks < 629475048000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 629475084000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
            }
            if (localTicks < 630769320000000000)
            {
                if (localTicks < 629819784000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 629819820000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 629952876000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                if (localTicks < 630134280000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 630134316000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 630267372000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                if (localTicks < 630448776000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 630448812000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 630581868000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
            }
            if (localTicks < 631712844000000000)
            {
                if (localTicks < 630769356000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 630896364000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                if (localTicks < 631083816000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 631083852000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 631210860000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                if (localTicks < 631398312000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 631398348000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 631531404000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
            }
            // Eighth group. As before, a pair such as 632027304000000000 and 632027340000000000
            // marks the repeated hour for UTC 632027232000000000, while single bounds such as
            // 632160396000000000 mark rises.
            if (localTicks < 632789388000000000)
            {
                if (localTicks < 631845900000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                if (localTicks < 632027304000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 632027340000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 632160396000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                if (localTicks < 632347848000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 632347884000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 632474892000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                if (localTicks < 632662344000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 632662380000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
            }
            if (localTicks < 633920328000000000)
            {
                if (localTicks < 632976840000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 632976876000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 633103884000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                if (localTicks < 633291336000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 633291372000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 633424428000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                if (localTicks < 633605832000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 633605868000000000)
                {
                    return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                }
                if (localTicks < 633738924000000000)
                {
                    return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
                }
                return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
            }
            // Outside the last group the chain is flat. This first test closes the repeated hour
            // for UTC 633920256000000000, whose lower bound 633920328000000000 is the outer bound
            // just above.
            if (localTicks < 633920364000000000)
            {
                return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
            }
            if (localTicks < 634053420000000000)
            {
                return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
            }
            if (localTicks < 634240872000000000)
            {
                return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
            }
            if (localTicks < 634240908000000000)
            {
                return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
            }
            if (localTicks < 634367916000000000)
            {
                return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
            }
            // The final pair, 635498820000000000 and 635498856000000000, is UTC 635498748000000000
            // plus two and plus three hours. The repeated hour is read with three hours, matching
            // the FET-3 then EET-2 order in the local list.
            if (localTicks < 635498820000000000)
            {
                return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
            }
            if (localTicks < 635498856000000000)
            {
                return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
            }
            // Every later local value subtracts two hours. Because ticks only decrease here, no
            // input near DateTime.MaxValue can overflow, unlike the additions in UtcToLocal.
            return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns the first UTC boundary strictly later than current, always with Kind Utc. Input
        /// whose Kind is Local or Unspecified is first converted with LocalToUtc, so a Local value
        /// is read as this zone's wall clock, not the machine's. A value returned by UtcToLocal,
        /// which has Kind Unspecified, is converted back correctly.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // The cast is required because LocalToUtc is an explicit interface implementation and
            // cannot be called on the class directly. Skipped and repeated local times follow
            // LocalToUtc's rules, so a repeated hour counts as its first occurrence.
            if (current.Kind != DateTimeKind.Utc)
                current = ((ITimeConverter)this).LocalToUtc(current);

            long currentTicks = current.Ticks;

            // The returned values are UtcToLocal's boundaries in the same order, minus
            // 628059708000000000, where the offset does not change. Leaving that one out means the
            // groups from the fourth on end one boundary later than UtcToLocal's: this one's
            // fourth top is 628531344000000000, not 628374132000000000.
            if (currentTicks < 612910404000000000)
            {
                // Worked example: current 600000000000000000 with Kind Utc fails this test and
                // returns 604418904000000000. A current equal to a boundary moves on, so
                // 604418904000000000 itself returns 604551132000000000.
                if (currentTicks < 597135406800000000)
                {
                    // Anything before the earliest boundary, including DateTime.MinValue, gets
                    // that first boundary as its next change.
                    return new DateTime(597135406800000000, DateTimeKind.Utc);
                }
                if (currentTicks < 604418904000000000)
                {
                    return new DateTime(604418904000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 604551132000000000)
                {
                    return new DateTime(604551132000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 604721412000000000)
                {
                    return new DateTime(604721412000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 604854468000000000)
                {
                    return new DateTime(604854468000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 605035908000000000)
                {
                    return new DateTime(605035908000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 605168964000000000)
                {
                    return new DateTime(605168964000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 611966916000000000)
                {
                    return new DateTime(611966916000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 612783396000000000)
                {
                    return new DateTime(612783396000000000, DateTimeKind.Utc);
                }
                return new DateTime(612910404000000000, DateTimeKind.Utc);
            }
            if (currentTicks < 625220532000000000)
            {
                if (currentTicks < 613073700000000000)
                {
                    return new DateTime(613073700000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 613230948000000000)
                {
                    return new DateTime(613230948000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 613388196000000000)
                {
                    return new DateTime(613388196000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 613466748000000000)
                {
                    return new DateTime(613466748000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 613568664000000000)
                {
                    return new DateTime(613568664000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 613729332000000000)
                {
                    return new DateTime(613729332000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 613782072000000000)
                {
                    return new DateTime(613782072000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 624905172000000000)
                {
                    return new DateTime(624905172000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 625063248000000000)
                {
                    return new DateTime(625063248000000000, DateTimeKind.Utc);
                }
                return new DateTime(625220532000000000, DateTimeKind.Utc);
            }
            if (currentTicks < 626795676000000000)
            {
                if (currentTicks < 625378608000000000)
                {
                    return new DateTime(625378608000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 625535892000000000)
                {
                    return new DateTime(625535892000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 625693968000000000)
                {
                    return new DateTime(625693968000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 625852116000000000)
                {
                    return new DateTime(625852116000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 626009436000000000)
                {
                    return new DateTime(626009436000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 626166684000000000)
                {
                    return new DateTime(626166684000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 626323932000000000)
                {
                    return new DateTime(626323932000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 626481180000000000)
                {
                    return new DateTime(626481180000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 626638428000000000)
                {
                    return new DateTime(626638428000000000, DateTimeKind.Utc);
                }
                return new DateTime(626795676000000000, DateTimeKind.Utc);
            }
            if (currentTicks < 628531344000000000)
            {
                if (currentTicks < 626952924000000000)
                {
                    return new DateTime(626952924000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 627110172000000000)
                {
                    return new DateTime(627110172000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 627267420000000000)
                {
                    return new DateTime(627267420000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 627424668000000000)
                {
                    return new DateTime(627424668000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 627581916000000000)
                {
                    return new DateTime(627581916000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 627739164000000000)
                {
                    return new DateTime(627739164000000000, DateTimeKind.Utc);
                }
                // After 627902460000000000 the next value returned is 628216992000000000.
                // UtcToLocal has a boundary at 628059708000000000 between them, but three hours
                // apply on both sides of it, so it is not reported as a change.
                if (currentTicks < 627902460000000000)
                {
                    return new DateTime(627902460000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 628216992000000000)
                {
                    return new DateTime(628216992000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 628374132000000000)
                {
                    return new DateTime(628374132000000000, DateTimeKind.Utc);
                }
                return new DateTime(628531344000000000, DateTimeKind.Utc);
            }
            if (currentTicks < 630134208000000000)
            {
                if (currentTicks < 628688736000000000)
                {
                    return new DateTime(628688736000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 628845984000000000)
                {
                    return new DateTime(628845984000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 629003232000000000)
                {
                    return new DateTime(629003232000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 629160480000000000)
                {
                    return new DateTime(629160480000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 629317728000000000)
                {
                    return new DateTime(629317728000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 629474976000000000)
                {
                    return new DateTime(629474976000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 629638272000000000)
                {
                    return new DateTime(629638272000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 629819712000000000)
                {
                    return new DateTime(629819712000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 629952768000000000)
                {
                    return new DateTime(629952768000000000, DateTimeKind.Utc);
                }
                return new DateTime(630134208000000000, DateTimeKind.Utc);
            }
            if (currentTicks < 631712736000000000)
            {
                if (currentTicks < 630267264000000000)
                {
                    return new DateTime(630267264000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 630448704000000000)
                {
                    return new DateTime(630448704000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 630581760000000000)
                {
                    return new DateTime(630581760000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 630769248000000000)
                {
                    return new DateTime(630769248000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 630896256000000000)
                {
                    return new DateTime(630896256000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 631083744000000000)
                {
                    return new DateTime(631083744000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 631210752000000000)
                {
                    return new DateTime(631210752000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 631398240000000000)
                {
                    return new DateTime(631398240000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 631531296000000000)
                {
                    return new DateTime(631531296000000000, DateTimeKind.Utc);
                }
                return new DateTime(631712736000000000, DateTimeKind.Utc);
            }
            if (currentTicks < 633291264000000000)
            {
                if (currentTicks < 631845792000000000)
                {
                    return new DateTime(631845792000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 632027232000000000)
                {
                    return new DateTime(632027232000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 632160288000000000)
                {
                    return new DateTime(632160288000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 632347776000000000)
                {
                    return new DateTime(632347776000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 632474784000000000)
                {
                    return new DateTime(632474784000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 632662272000000000)
                {
                    return new DateTime(632662272000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 632789280000000000)
                {
                    return new DateTime(632789280000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 632976768000000000)
                {
                    return new DateTime(632976768000000000, DateTimeKind.Utc);
                }
                if (currentTicks < 633103776000000000)
                {
                    return new DateTime(633103776000000000, DateTimeKind.Utc);
                }
                return new DateTime(633291264000000000, DateTimeKind.Utc);
            }
            // After the seventh group the remaining eight boundaries are tested in a flat chain,
            // ending at the same last boundary as UtcToLocal.
            if (currentTicks < 633424320000000000)
            {
                return new DateTime(633424320000000000, DateTimeKind.Utc);
            }
            if (currentTicks < 633605760000000000)
            {
                return new DateTime(633605760000000000, DateTimeKind.Utc);
            }
            if (currentTicks < 633738816000000000)
            {
                return new DateTime(633738816000000000, DateTimeKind.Utc);
            }
            if (currentTicks < 633920256000000000)
            {
                return new DateTime(633920256000000000, DateTimeKind.Utc);
            }
            if (currentTicks < 634053312000000000)
            {
                return new DateTime(634053312000000000, DateTimeKind.Utc);
            }
            if (currentTicks < 634240800000000000)
            {
                return new DateTime(634240800000000000, DateTimeKind.Utc);
            }
            if (currentTicks < 634367808000000000)
            {
                return new DateTime(634367808000000000, DateTimeKind.Utc);
            }
            // Every current at or past 635498748000000000, including values later than the
            // constant, returns 642815064000000000. Neither conversion method has a boundary
            // there. The gap of 7316316000000000 ticks is 731631600 seconds, the same as
            // 6216818400 - 5485186800 between the last two entries of InitializeUtcThresholds.
            if (currentTicks < 635498748000000000)
            {
                return new DateTime(635498748000000000, DateTimeKind.Utc);
            }
            return new DateTime(642815064000000000, DateTimeKind.Utc);
        }

        #region ITimeZoneThresholdInfoProvider Members

        /// <summary>
        /// Lock and cache for the UTC threshold list. This lock object guards only this one field,
        /// so building this list never waits on the local list or the info object.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

        /// <summary>
        /// Double-checked lazy creation. The unlocked null test lets every call after the first
        /// skip the lock, and the test inside the lock ensures only one thread stores a list when
        /// several see null at once. All callers on this instance get the same collection.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    // A thread that passed the outer test while another was building finds the
                    // field already set here and keeps the existing list instead of replacing it.
                    if (_utcThresholds == null)
                    {
                        // InitializeUtcThresholds is static and builds a fresh list on each call,
                        // so this assignment is the only source of the cached list.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            return _utcThresholds;
        }

        /// <summary>
        /// Builds the list in ascending order of value, one TimeZoneThreshold per UTC boundary,
        /// each with one offset record of seconds and an abbreviation. Each entry's offset is the
        /// one UtcToLocal adds just before the matching tick boundary, and values advance by the
        /// same gaps in seconds: 2377202400 - 1648852680 = 728349720, while 604418904000000000 -
        /// 597135406800000000 is 7283497200000000 ticks, also 728349720 seconds.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            // Each entry gets its own offset list, so no two thresholds share one, whatever
            // TimeZoneThreshold does with the list it receives.
            List<ITimeZoneOffset> ofs = new List<ITimeZoneOffset>();
            // 4920 seconds matches the 49200000000 ticks that UtcToLocal adds before its first
            // boundary. Offsets here are in seconds and in ticks there, a factor of 10,000,000.
            ofs.Add(new TimeZoneOffset(4920, "LMT"));
            ITimeZoneThreshold th = new TimeZoneThreshold(1648852680, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(3600, "CET"));
            th = new TimeZoneThreshold(2377202400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "CEST"));
            th = new TimeZoneThreshold(2390425200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(3600, "CET"));
            th = new TimeZoneThreshold(2407453200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "CEST"));
            th = new TimeZoneThreshold(2420758800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(3600, "CET"));
            th = new TimeZoneThreshold(2438902800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "CEST"));
            th = new TimeZoneThreshold(2452208400, ofs);
            thresholds.Add(th);
            // Entry for UtcToLocal's one-hour interval ending at 611966916000000000. The gap from
            // the previous value, 3132003600 - 2452208400 = 679795200 seconds, equals the
            // 6797952000000000 ticks back to 605168964000000000.
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(3600, "CET"));
            th = new TimeZoneThreshold(3132003600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "CEST"));
            th = new TimeZoneThreshold(3213651600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(3600, "CET"));
            th = new TimeZoneThreshold(3226352400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "CEST"));
            th = new TimeZoneThreshold(3242682000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(3600, "CET"));
            th = new TimeZoneThreshold(3258406800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "CEST"));
            th = new TimeZoneThreshold(3274131600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(3600, "CET"));
            th = new TimeZoneThreshold(3281986800, ofs);
            thresholds.Add(th);
            // From this entry the offsets become 7200 and 10800 seconds, matching UtcToLocal's
            // two- and three-hour branches that end at 613568664000000000 and 613729332000000000.
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "CET-2"));
            th = new TimeZoneThreshold(3292178400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "CEST-3"));
            th = new TimeZoneThreshold(3308245200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "CET-2"));
            th = new TimeZoneThreshold(3313519200, ofs);
            thresholds.Add(th);
            // The gap from the previous value, 4425829200 - 3313519200 = 1112310000 seconds,
            // matches the boundary-free three-hour span in UtcToLocal from 613782072000000000 to
            // 624905172000000000.
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4425829200, ofs);
            thresholds.Add(th);
            // 14400 seconds is the four hours, 144000000000 ticks, that UtcToLocal adds up to
            // 625063248000000000, which lies 15807600 seconds after the previous boundary, as
            // 4441636800 lies after 4425829200.
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            th = new TimeZoneThreshold(4441636800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4457365200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            th = new TimeZoneThreshold(4473172800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4488901200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            th = new TimeZoneThreshold(4504708800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4520523600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            th = new TimeZoneThreshold(4536255600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4551980400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            th = new TimeZoneThreshold(4567705200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4583430000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            th = new TimeZoneThreshold(4599154800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4614879600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            th = new TimeZoneThreshold(4630604400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4646329200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            th = new TimeZoneThreshold(4662054000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4677778800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            th = new TimeZoneThreshold(4693503600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4709228400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            th = new TimeZoneThreshold(4725558000, ofs);
            thresholds.Add(th);
            // This MSK-3 value, 4741282800, and the EEST-3 value after it both carry 10800
            // seconds. They match UtcToLocal's boundaries 628059708000000000 and
            // 628216992000000000, 15728400 seconds apart, and the first keeps three hours on both
            // sides, which is why GetNextDSTChange skips it.
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4741282800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4757011200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4772725200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4788446400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4804185600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4819910400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4835635200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4851360000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4867084800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4882809600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4899139200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4917283200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4930588800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4948732800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4962038400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4980182400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4993488000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5012236800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5024937600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5043686400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5056387200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5075136000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5088441600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5106585600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5119891200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5138035200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5151340800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5170089600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5182790400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5201539200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5214240000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5232988800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5245689600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5264438400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5277744000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5295888000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5309193600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5327337600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5340643200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5359392000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5372092800, ofs);
            thresholds.Add(th);
            // FET-3 with 10800 seconds covers UtcToLocal's long three-hour interval ending at
            // 635498748000000000. 5485186800 - 5372092800 = 113094000 seconds, equal to the
            // 1130940000000000 ticks from 634367808000000000 to that boundary.
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "FET-3"));
            th = new TimeZoneThreshold(5485186800, ofs);
            thresholds.Add(th);
            // The final value, 6216818400, sits 731631600 seconds after the FET-3 value, the same
            // distance as from 635498748000000000 to 642815064000000000, the constant that
            // GetNextDSTChange returns at the end. UtcToLocal applies its two hours past the last
            // boundary without limit.
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(6216818400, ofs);
            thresholds.Add(th);
            // The wrapper gives callers a view without Add or Remove. The list behind it is held
            // only by the wrapper once this method returns.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Lock and cache for the wall-clock threshold list, independent of the UTC pair above.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        /// <summary>
        /// The same double-checked pattern as GetUtcThresholds, under its own lock, so each list is
        /// built at most once per instance and building one never blocks on the other.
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
        /// Builds the wall-clock form of the threshold list. Each UTC value is shifted by the
        /// offset that follows it, and at later drops an extra entry at the UTC value plus the
        /// earlier offset carries both offsets, larger first. For example, UTC CEST at 2390425200
        /// becomes CEST at 2390428800 and a two-offset entry at 2390432400, the same window
        /// LocalToUtc tests between 604551168000000000 and 604551204000000000.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> ofs = new List<ITimeZoneOffset>();
            // 1648856280 is the UTC value 1648852680 plus 3600, the CET offset that follows, not
            // plus the 4920 LMT seconds. LocalToUtc uses the same shifted bound,
            // 597135442800000000.
            ofs.Add(new TimeZoneOffset(4920, "LMT"));
            ITimeZoneThreshold th = new TimeZoneThreshold(1648856280, ofs);
            thresholds.Add(th);
            // 2377209600 is the UTC value 2377202400 plus 7200, the CEST offset that follows. The
            // hour skipped by that rise gets no entry of its own.
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(3600, "CET"));
            th = new TimeZoneThreshold(2377209600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "CEST"));
            th = new TimeZoneThreshold(2390428800, ofs);
            thresholds.Add(th);
            // Two offsets, CEST before CET, for the hour from 2390428800 to 2390432400, when the
            // wall clock shows each time twice. LocalToUtc resolves that hour with the first,
            // two-hour offset.
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "CEST"));
            ofs.Add(new TimeZoneOffset(3600, "CET"));
            th = new TimeZoneThreshold(2390432400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(3600, "CET"));
            th = new TimeZoneThreshold(2407460400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "CEST"));
            th = new TimeZoneThreshold(2420762400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "CEST"));
            ofs.Add(new TimeZoneOffset(3600, "CET"));
            th = new TimeZoneThreshold(2420766000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(3600, "CET"));
            th = new TimeZoneThreshold(2438910000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "CEST"));
            th = new TimeZoneThreshold(2452212000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "CEST"));
            ofs.Add(new TimeZoneOffset(3600, "CET"));
            th = new TimeZoneThreshold(2452215600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(3600, "CET"));
            th = new TimeZoneThreshold(3132010800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "CEST"));
            th = new TimeZoneThreshold(3213655200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "CEST"));
            ofs.Add(new TimeZoneOffset(3600, "CET"));
            th = new TimeZoneThreshold(3213658800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(3600, "CET"));
            th = new TimeZoneThreshold(3226359600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "CEST"));
            th = new TimeZoneThreshold(3242685600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "CEST"));
            ofs.Add(new TimeZoneOffset(3600, "CET"));
            th = new TimeZoneThreshold(3242689200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(3600, "CET"));
            th = new TimeZoneThreshold(3258414000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "CEST"));
            th = new TimeZoneThreshold(3274135200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "CEST"));
            ofs.Add(new TimeZoneOffset(3600, "CET"));
            th = new TimeZoneThreshold(3274138800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(3600, "CET"));
            th = new TimeZoneThreshold(3281994000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "CET-2"));
            th = new TimeZoneThreshold(3292189200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "CEST-3"));
            th = new TimeZoneThreshold(3308252400, ofs);
            thresholds.Add(th);
            // CEST-3 before CET-2 for the repeated hour when three hours drop to two. 3308256000 -
            // 3308252400 = 3600, and 3308252400 is the UTC value 3308245200 plus the following
            // 7200.
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "CEST-3"));
            ofs.Add(new TimeZoneOffset(7200, "CET-2"));
            th = new TimeZoneThreshold(3308256000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "CET-2"));
            th = new TimeZoneThreshold(3313530000, ofs);
            thresholds.Add(th);
            // 4425843600 is the UTC value 4425829200 plus 14400, the four hours that follow,
            // matching LocalToUtc's bound 624905316000000000.
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4425843600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            th = new TimeZoneThreshold(4441647600, ofs);
            thresholds.Add(th);
            // Pair of entries for UTC 4441636800: plus 10800 gives 4441647600 and plus 14400 gives
            // 4441651200. The second, with MSD-4 before MSK-3, spans the same hour as LocalToUtc's
            // 625063356000000000 and 625063392000000000.
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4441651200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4457379600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            th = new TimeZoneThreshold(4473183600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4473187200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4488915600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            th = new TimeZoneThreshold(4504719600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4504723200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4520538000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            th = new TimeZoneThreshold(4536266400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4536270000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4551994800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            th = new TimeZoneThreshold(4567716000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4567719600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4583444400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            th = new TimeZoneThreshold(4599165600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4599169200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4614894000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            th = new TimeZoneThreshold(4630615200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4630618800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4646343600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            th = new TimeZoneThreshold(4662064800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4662068400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4677793200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            th = new TimeZoneThreshold(4693514400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4693518000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4709242800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            th = new TimeZoneThreshold(4725568800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(14400, "MSD-4"));
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4725572400, ofs);
            thresholds.Add(th);
            // MSK-3 to EEST-3 keeps 10800 seconds, so there is no two-offset entry between
            // 4741293600 and 4757018400. The pair that follows belongs to the later drop to EET-2.
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "MSK-3"));
            th = new TimeZoneThreshold(4741293600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4757018400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4757022000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4772736000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4788453600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4788457200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4804196400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4819917600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4819921200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4835646000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4851367200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4851370800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4867095600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4882816800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4882820400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4899150000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4917290400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4917294000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4930599600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4948740000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4948743600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4962049200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4980189600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4980193200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4993498800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5012244000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5012247600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5024948400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5043693600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5043697200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5056398000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5075143200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5075146800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5088452400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5106592800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5106596400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5119902000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5138042400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5138046000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5151351600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5170096800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5170100400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5182801200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5201546400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5201550000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5214250800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5232996000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5232999600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5245700400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5264445600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5264449200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5277754800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5295895200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5295898800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5309204400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5327344800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5327348400, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5340654000, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5359399200, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "EEST-3"));
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5359402800, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5372103600, ofs);
            thresholds.Add(th);
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "FET-3"));
            th = new TimeZoneThreshold(5485194000, ofs);
            thresholds.Add(th);
            // Last two-offset entry, FET-3 before EET-2, for local 5485194000 to 5485197600. It is
            // the same hour LocalToUtc brackets with 635498820000000000 and 635498856000000000.
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(10800, "FET-3"));
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5485197600, ofs);
            thresholds.Add(th);
            // 6216825600 is the final UTC value, 6216818400, plus the 7200 seconds of EET-2.
            ofs = new List<ITimeZoneOffset>();
            ofs.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(6216825600, ofs);
            thresholds.Add(th);
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Lock and cache for the info object, separate from the two list caches.
        /// </summary>
        private readonly object _lockInfoObj = new object();
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Built once per instance with the same double-checked pattern as the two lists.
        /// TimeZoneThresholdInfo receives this converter itself rather than either list.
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
                            // The constructor runs while _lockInfoObj is held. The list getters
                            // take different locks, so if it calls GetUtcThresholds or
                            // GetLocalThresholds on this instance, those calls do not wait on this
                            // lock.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }

                return _infoObj;
            }
        }

        #endregion
    }
}
