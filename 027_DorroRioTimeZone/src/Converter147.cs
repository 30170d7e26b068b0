/*
 * Converts DateTime values between UTC and this zone's clock, and reports the next UTC bound in
 * its offset table, using constants in the code rather than system time-zone data. UtcToLocal and
 * LocalToUtc compare Ticks against ascending bounds in nested tests, pick one of three offsets (82
 * minutes, one hour or two hours) and shift the ticks by it. GetNextDSTChange first routes any
 * non-UTC input through LocalToUtc, then returns the first bound above it. Two threshold lists,
 * one on the UTC axis and one on the local axis, restate the same bounds in seconds. Each list is
 * built lazily, once per instance, under its own lock.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{

    /// <summary>
    /// Holds no conversion state: the three conversion methods read only their argument, and the
    /// only fields are three lazily filled caches with their lock objects. Both interfaces are
    /// implemented explicitly, so the conversion and threshold members can be reached only through
    /// an ITimeConverter or ITimeZoneThresholdInfoProvider reference. That is why GetNextDSTChange
    /// casts this before calling LocalToUtc. The tick constants and the threshold seconds describe
    /// one set of bounds: a threshold equals its tick bound divided by 10,000,000, minus
    /// 58064688000. For example, 612297720000000000 gives 61229772000, and 61229772000 -
    /// 58064688000 = 3165084000.
    /// </summary>
    internal sealed class Converter147 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {

        //
        // This converts to the time zone's time from UTC.
        //

        public string TimeZoneId 
        { 
            // Returns a constant literal on every call. No member of this class reads it, so
            // changing it affects only outside code that reads the property.
            get { 
                return "147";
            } 
        }

        public string TimeZoneName 
        { 
            // Also a constant literal. Nothing in the conversion or threshold code depends on it,
            // so it can be read before any list has been built.
            get { 
                return "Europe/Belgrade";
            } 
        }



        // convert a UTC time to this time zone's time
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // datetime ticks
            long t = utc.Ticks;

            // The outer tests cut the tick axis into bands ending at 613689732000000000,
            // 626795748000000000 and so on, up to 642574980000000000. Each band holds up to ten
            // inner tests, so a lookup takes at most about two dozen comparisons. From the band
            // ending at 628374276000000000 on, each band spans 157,852,800 seconds, except the one
            // ending at 633103812000000000, which is one week shorter. Inside a band the tests
            // must stay in ascending order, because each returns on the first bound the ticks fall
            // below. The input's Kind is never read, so a Local or Unspecified argument is treated
            // as UTC.
            if (t < 613689732000000000L) {
                // Ticks below 594216814800000000 get the LMT offset of 49200000000 ticks, which is
                // 4,920 seconds or 82 minutes and matches the 4920 in the first threshold entry.
                // The test has no lower bound, so DateTime.MinValue lands here: ticks 0 becomes
                // 49200000000. Every branch marks its result DateTimeKind.Unspecified, so the
                // value comes back as a plain clock reading, marked neither UTC nor machine-local
                // time.
                if (t < 594216814800000000L) {
                    // was LMT
                    return new DateTime(t + 49200000000L, DateTimeKind.Unspecified);
                }
                // One hour (36000000000 ticks) applies from the LMT bound up to
                // 612297720000000000. At the LMT bound the clock reading falls back. The last LMT
                // tick reads 594216814800000000 + 49200000000 - 1, while the first CET tick reads
                // 594216814800000000 + 36000000000, a drop of 13200000000 ticks. So two different
                // UTC inputs can give the same local value there.
                if (t < 612297720000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                // Two hours (72000000000 ticks) apply in this range. At 612297720000000000 the
                // reading jumps forward: the tick before it reads 612297755999999999, and the
                // bound itself reads 612297792000000000. So no UTC input gives a local value from
                // 612297756000000000 up to 612297792000000000. This range runs 48,567,600 seconds,
                // far longer than the roughly half-year two-hour ranges later in the table.
                if (t < 612783396000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                // The offset goes back to one hour at 612783396000000000, and the reading steps
                // back an hour. The last CEST tick reads 612783467999999999 and the first CET tick
                // reads 612783432000000000. Local values from 612783432000000000 up to
                // 612783468000000000 therefore come from two different UTC inputs, and LocalToUtc
                // needs a separate test for that hour.
                if (t < 612910404000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                // Worked case: UTC ticks 613000000000000000 are not below 612910404000000000 but
                // are below 613073700000000000. They reach this test and come back as
                // 613000072000000000, two hours later on the clock.
                if (t < 613073700000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                // One hour applies until 613230948000000000. The range that starts at
                // 613073700000000000 lasts 157248000000000 ticks, which is 15,724,800 seconds.
                if (t < 613230948000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                // Two hours apply from 613230948000000000 to 613388196000000000, also 15,724,800
                // seconds. The step at the end of this range goes back to one hour, giving the
                // same kind of repeated local hour as at 612783396000000000.
                if (t < 613388196000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                // The one-hour range ending at 613466748000000000 is followed by another one-hour
                // range, so this bound splits the table without changing the offset: inputs on
                // both sides add 36000000000. The UTC threshold list keeps the split as two
                // consecutive CET entries, 3281986800 and 3292966800. GetNextDSTChange leaves
                // 613466748000000000 out and reports 613576548000000000 instead.
                if (t < 613466748000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                // One hour still applies up to 613576548000000000. Inputs from there to the band's
                // outer bound, 613689732000000000, fall through to the two-hour return below. The
                // two adjacent CET tests must keep this order, because a test placed after a
                // larger bound could never be reached.
                if (t < 613576548000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                // was CEST
                return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
            }
            // The second band runs from 613689732000000000 to 626795748000000000. It spans
            // 1,310,601,600 seconds because its first range alone covers 1,173,823,200 seconds of
            // one-hour offset with no switch inside it. The band still holds ten ranges like the
            // others.
            if (t < 626795748000000000L) {
                // One hour applies from 613689732000000000 to 625427964000000000, the longest
                // single range in the table. For example, UTC 620000000000000000 is past the first
                // band's bound and below this one, so it returns 620000036000000000.
                if (t < 625427964000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                // Another split with one hour on both sides falls at 625427964000000000, matching
                // the threshold entries 4478108400 and 4488483600, which both carry CET.
                // GetNextDSTChange skips this bound, just as it skips 613466748000000000.
                if (t < 625531716000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                // Two hours apply from 625531716000000000 up to 625688964000000000, a range of
                // 15,724,800 seconds.
                if (t < 625688964000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 625846212000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                // Two hours apply from 625846212000000000 to 626009508000000000. This range is
                // 16,329,600 seconds, one week longer than the ranges on either side. The bounds
                // therefore follow no fixed period, and each one has to be written out.
                if (t < 626009508000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 626166756000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 626324004000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 626481252000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                // Two hours apply up to 626638500000000000. The fall-through after this test
                // returns one hour for the band's last range, which ends at the outer bound
                // 626795748000000000.
                if (t < 626638500000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                // was CET
                return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
            }
            // The third band runs from 626795748000000000 to 628374276000000000, which is
            // 157,852,800 seconds. The previous band ended in a one-hour range, so this band opens
            // with a two-hour test. The alternation carries across band edges, so the kind of a
            // band's first test depends on how the band before it ended.
            if (t < 628374276000000000L) {
                // Two hours apply to [626795748000000000, 626952996000000000). Worked case:
                // 626900000000000000 is not below the second band's bound, but is below this
                // band's bound and below 626952996000000000, so the result is 626900072000000000.
                if (t < 626952996000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 627110244000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 627267492000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 627424740000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 627581988000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 627739236000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                // Two hours apply from 627739236000000000 to 627902532000000000, a range of
                // 16,329,600 seconds. The one-hour range that follows returns to 15,724,800
                // seconds.
                if (t < 627902532000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 628059780000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 628217028000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                // was CET
                return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
            }
            // The fourth band ends at 629952804000000000. Worked case: 629000000000000000 fails
            // the three earlier band bounds, passes this one, and then fails the inner tests until
            // 629003268000000000. That test is a CET test, so the result is 629000036000000000.
            if (t < 629952804000000000L) {
                if (t < 628531524000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 628688772000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 628846020000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 629003268000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 629160516000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 629317764000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 629475012000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                // One hour applies until 629638308000000000. Range lengths change after this test.
                // The two-hour range that follows lasts 18,144,000 seconds, and the one-hour range
                // after that lasts only 13,305,600 seconds.
                if (t < 629638308000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 629819748000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                // was CET
                return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
            }
            // The fifth band ends at 631531332000000000. In this band the two-hour ranges last
            // between 18,144,000 and 18,748,800 seconds, and the one-hour ranges between
            // 12,700,800 and 13,305,600. So two hours apply for the larger share of the band.
            if (t < 631531332000000000L) {
                if (t < 630134244000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 630267300000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 630448740000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 630581796000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 630769284000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 630896292000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 631083780000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 631210788000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 631398276000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                // was CET
                return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
            }
            // The sixth band ends at 633103812000000000. It spans 157,248,000 seconds, which is
            // 604,800 fewer than the bands on either side.
            if (t < 633103812000000000L) {
                if (t < 631712772000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 631845828000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 632027268000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 632160324000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 632347812000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 632474820000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 632662308000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 632789316000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 632976804000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                // was CET
                return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
            }
            // The seventh band ends at 634682340000000000. Worked case: UTC 634000000000000000
            // fails the inner tests up to 633920292000000000. The first inner bound above it is
            // 634053348000000000, which is a CET test, so it returns 634000036000000000.
            if (t < 634682340000000000L) {
                if (t < 633291300000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 633424356000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 633605796000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 633738852000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 633920292000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 634053348000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 634240836000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 634367844000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 634555332000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                // was CET
                return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
            }
            // The eighth band ends at 636260868000000000. In this band each two-hour range plus
            // the one-hour range after it adds up to 31,449,600 seconds. For example,
            // 635317380000000000 - 635002884000000000 = 314496000000000 ticks.
            if (t < 636260868000000000L) {
                if (t < 634869828000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 635002884000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 635184324000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 635317380000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 635498820000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 635631876000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 635813316000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 635946372000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 636133860000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                // was CET
                return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
            }
            // The ninth band ends at 637839396000000000. Worked case on a bound itself: ticks of
            // exactly 636575364000000000 are not below that value. They skip the CET test, meet
            // the two-hour test below 636762852000000000, and return 636575436000000000. Because
            // every test uses <, a bound always belongs to the range above it.
            if (t < 637839396000000000L) {
                if (t < 636448356000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 636575364000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 636762852000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 636895908000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 637077348000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 637210404000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 637391844000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 637524900000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 637712388000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                // was CET
                return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
            }
            // The tenth band ends at 639417924000000000. Worked case: UTC 638500000000000000 is
            // not below 638474436000000000 but is below 638655876000000000. It therefore lies in a
            // two-hour range and returns 638500072000000000.
            if (t < 639417924000000000L) {
                if (t < 638026884000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 638153892000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 638341380000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 638474436000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 638655876000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 638788932000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 638970372000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 639103428000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 639284868000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                // was CET
                return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
            }
            // The eleventh band ends at 640996452000000000. Worked case: UTC 640000000000000000
            // fails the tests up to 639919908000000000 and is below 640046916000000000, a CET
            // test, so it returns 640000036000000000.
            if (t < 640996452000000000L) {
                if (t < 639605412000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 639732420000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 639919908000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 640046916000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 640234404000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 640367460000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 640548900000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 640681956000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 640863396000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                // was CET
                return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
            }
            // The twelfth band is the last full one and ends at 642574980000000000. After it only
            // one two-hour range and the open-ended one-hour range remain.
            if (t < 642574980000000000L) {
                if (t < 641183940000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 641310948000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 641498436000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 641625444000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 641812932000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 641939940000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 642127428000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 642260484000000000L) {
                    // was CET
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 642441924000000000L) {
                    // was CEST
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                // was CET
                return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
            }
            // Two hours apply from 642574980000000000 to 642756420000000000, the last two-hour
            // range in the table. Every later input takes the one-hour return below, with no
            // further switch. An input within one hour of DateTime.MaxValue would push the ticks
            // past 3155378975999999999, and the DateTime constructor throws
            // ArgumentOutOfRangeException for that.
            if (t < 642756420000000000L) {
                // was CEST
                return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
            }
            // was CET
            return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);

        }

        // 
        // This converts to UTC from this time zone's time.
        //
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // datetime ticks
            long t = local.Ticks;
            // The input is read as a clock reading of this zone. Its Kind is ignored, so a
            // UTC-marked value is shifted as well, and every result is marked DateTimeKind.Utc.
            // Each local bound is a UTC bound plus an offset. A switch to two hours at UTC bound U
            // ends the one-hour range at U + 72000000000. A switch back to one hour uses U +
            // 36000000000 and U + 72000000000. This outer bound is 634367844000000000 +
            // 72000000000. The block under it holds nine nested groups, then a flat run of tests.
            if (t < 634367916000000000L) {
                // The first nested group covers local values below 613388268000000000, which is
                // the UTC switch back at 613388196000000000 plus two hours. The group's two-hour
                // fall-through also covers the hour repeated at that switch, so no separate test
                // is needed for it here.
                if (t < 613388268000000000L) {
                    // LMT ends at 594216814800000000 plus 36000000000, the CET offset rather than
                    // the LMT one. So the 22 local minutes produced twice, from 594216850800000000
                    // up to 594216864000000000, read as CET, which is the later of the two
                    // instants. A result below zero ticks is clamped to DateTime.MinValue.
                    if (t < 594216850800000000L) {
                        // was LMT
                        return new DateTime(Math.Max(t - 49200000000L, 0L), DateTimeKind.Utc);
                    }
                    // One hour applies to local values up to 612297792000000000, which is the UTC
                    // switch at 612297720000000000 plus two hours. UtcToLocal never produces the
                    // hour from 612297756000000000 up to that bound, but it is still accepted here
                    // and read as CET. For example, 612297770000000000 gives UTC
                    // 612297734000000000, and UtcToLocal turns that into 612297806000000000, an
                    // hour later than the input.
                    if (t < 612297792000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    // Two hours apply while local values lie below 612783432000000000. That value
                    // is the UTC switch back at 612783396000000000 plus one hour, the first
                    // reading the following one-hour range produces.
                    if (t < 612783432000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    // UtcToLocal produces each reading from 612783432000000000 up to
                    // 612783468000000000 twice, and this test sends them to CEST, giving the
                    // earlier of the two UTC instants. For example, 612783450000000000 maps to
                    // 612783378000000000, and UtcToLocal takes that back to 612783450000000000.
                    // The other instant, 612783414000000000, is never returned. The split into two
                    // CEST tests marks where the repeated hour starts, matching the two-offset
                    // entries in the local threshold list.
                    if (t < 612783468000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    // One hour applies up to 612910476000000000, which is the UTC switch at
                    // 612910404000000000 plus two hours. So the skipped hour just before it is
                    // again read as CET.
                    if (t < 612910476000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    // Two hours apply below 613073736000000000. Together with the next test this
                    // repeats the pattern at 612783432000000000: the repeated hour from
                    // 613073736000000000 to 613073772000000000 is also read as CEST.
                    if (t < 613073736000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 613073772000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    // One hour applies until 613231020000000000. The fall-through after this test
                    // returns two hours for everything up to the group's outer bound, including
                    // the repeated hour that starts at 613388232000000000.
                    if (t < 613231020000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                // The second group covers local values below 626009544000000000, which is the UTC
                // switch back at 626009508000000000 plus one hour. The repeated hour that follows
                // it, up to 626009580000000000, is handled by the first test of the next group.
                if (t < 626009544000000000L) {
                    // One hour applies up to 613466784000000000, which is the split at UTC
                    // 613466748000000000 plus one hour. The next test also returns one hour, so
                    // values on both sides of this bound get the same offset.
                    if (t < 613466784000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    // One hour also applies up to 613576620000000000, which is the switch at UTC
                    // 613576548000000000 plus two hours. So the hour skipped at that switch still
                    // reads as CET.
                    if (t < 613576620000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    // Two hours apply below 613689768000000000, which is the UTC switch back at
                    // 613689732000000000 plus one hour. The next test covers the repeated hour up
                    // to 613689804000000000.
                    if (t < 613689768000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 613689804000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    // One hour applies across the long range up to 625428000000000000, which is
                    // the split at UTC 625427964000000000 plus one hour. Worked case: local
                    // 620000036000000000 falls here and returns UTC 620000000000000000, the
                    // inverse of the UtcToLocal example for this range.
                    if (t < 625428000000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    // One hour applies up to 625531788000000000, which is the switch at UTC
                    // 625531716000000000 plus two hours, so the hour skipped there reads as CET.
                    if (t < 625531788000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    // Two hours apply below 625689000000000000, and the next test extends them
                    // through the repeated hour up to 625689036000000000. Both tests return the
                    // earlier UTC instant.
                    if (t < 625689000000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 625689036000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    // One hour applies up to 625846284000000000. The fall-through then returns two
                    // hours up to the group's bound, 626009544000000000.
                    if (t < 625846284000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                // The third group covers local values below 626953068000000000, which is the UTC
                // switch back at 626952996000000000 plus two hours. Its two-hour fall-through
                // already covers the repeated hour from 626953032000000000 up to this bound.
                if (t < 626953068000000000L) {
                    // Two hours apply to the repeated hour from 626009544000000000 up to
                    // 626009580000000000, the second half of the switch that ended the previous
                    // group. The earlier UTC instant is returned: for example, 626009560000000000
                    // gives 626009488000000000.
                    if (t < 626009580000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 626166828000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 626324040000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 626324076000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 626481324000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 626638536000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 626638572000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 626795820000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                // The fourth group covers local values below 628059852000000000, which is the UTC
                // switch to two hours at 628059780000000000 plus two hours. Its one-hour
                // fall-through includes the skipped hour from 628059816000000000 up to this bound.
                if (t < 628059852000000000L) {
                    // One hour applies up to 627110316000000000, which is the switch at UTC
                    // 627110244000000000 plus two hours. Worked case: local 627000000000000000 is
                    // above the third group's bound and below this one, so it returns UTC
                    // 626999964000000000.
                    if (t < 627110316000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    // Two hours apply below 627267528000000000, and the next test extends them
                    // through the repeated hour that ends at 627267564000000000. These bounds are
                    // the UTC switch back at 627267492000000000 plus one hour and plus two hours.
                    if (t < 627267528000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 627267564000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 627424812000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 627582024000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 627582060000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 627739308000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 627902568000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 627902604000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                // The fifth group covers local values below 629160552000000000, which is the UTC
                // switch back at 629160516000000000 plus one hour. As with the second group, the
                // repeated hour after it is handled at the top of the next group.
                if (t < 629160552000000000L) {
                    // Two hours apply below 628217064000000000, and the next test extends them to
                    // 628217100000000000. These are the first and second local hours after the UTC
                    // switch back at 628217028000000000. The pair sits at the top of the group,
                    // right after the previous group's one-hour fall-through.
                    if (t < 628217064000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 628217100000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 628374348000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 628531560000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 628531596000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 628688844000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 628846056000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 628846092000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 629003340000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                // The sixth group covers local values below 630134316000000000, which is the UTC
                // switch back at 630134244000000000 plus two hours. Like the third group, it ends
                // in a two-hour fall-through that covers the repeated hour from
                // 630134280000000000.
                if (t < 630134316000000000L) {
                    // Two hours apply to the repeated hour from 629160552000000000 up to
                    // 629160588000000000, which begins at the previous group's outer bound.
                    if (t < 629160588000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 629317836000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 629475048000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 629475084000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 629638380000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 629819784000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 629819820000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 629952876000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                // The seventh group covers local values below 631210860000000000, which is the UTC
                // switch to two hours at 631210788000000000 plus two hours. Its one-hour
                // fall-through takes in the skipped hour just before that bound.
                if (t < 631210860000000000L) {
                    if (t < 630267372000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 630448776000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 630448812000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 630581868000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 630769320000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 630769356000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 630896364000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 631083816000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 631083852000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                // The eighth group covers local values below 632347848000000000, which is the UTC
                // switch back at 632347812000000000 plus one hour. Worked case: local
                // 632200000000000000 is past 632160396000000000, the group's last CET bound, so
                // the fall-through returns UTC 632199928000000000. UtcToLocal maps that back to
                // the same reading.
                if (t < 632347848000000000L) {
                    if (t < 631398312000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 631398348000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 631531404000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 631712808000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 631712844000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 631845900000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 632027304000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 632027340000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 632160396000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                // The ninth and last nested group covers local values below 633291372000000000,
                // which is the UTC switch back at 633291300000000000 plus two hours. It opens with
                // the second half of the repeated hour left over from the eighth group.
                if (t < 633291372000000000L) {
                    if (t < 632347884000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 632474892000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 632662344000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 632662380000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 632789388000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 632976840000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 632976876000000000L) {
                        // was CEST
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 633103884000000000L) {
                        // was CET
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                // Local values from 633291372000000000 up to the block's bound,
                // 634367916000000000, are handled by this flat run instead of another nested
                // group. One hour applies here up to 633424428000000000, which is the switch at
                // UTC 633424356000000000 plus two hours.
                if (t < 633424428000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                if (t < 633605832000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 633605868000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 633738924000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                if (t < 633920328000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 633920364000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 634053420000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                if (t < 634240872000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 634240908000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                // was CET
                return new DateTime(t - 36000000000L, DateTimeKind.Utc);
            }
            // The second outer block covers local values below 635498856000000000, which is the
            // UTC switch back at 635498820000000000 plus one hour. From here on, each outer test
            // guards one flat group of nine or ten returns, with no further nesting.
            if (t < 635498856000000000L) {
                // Two hours apply below 634555368000000000, and the next test extends them to
                // 634555404000000000. These are the UTC switch back at 634555332000000000 plus one
                // hour and plus two hours.
                if (t < 634555368000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 634555404000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 634682412000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                if (t < 634869864000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 634869900000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 635002956000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                if (t < 635184360000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 635184396000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 635317452000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                // was CEST
                return new DateTime(t - 72000000000L, DateTimeKind.Utc);
            }
            // The third outer block covers local values below 636448428000000000, which is the UTC
            // switch back at 636448356000000000 plus two hours. So the repeated hour from
            // 636448392000000000 goes to this block's two-hour fall-through.
            if (t < 636448428000000000L) {
                if (t < 635498892000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 635631948000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                if (t < 635813352000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 635813388000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 635946444000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                if (t < 636133896000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 636133932000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 636260940000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                // was CEST
                return new DateTime(t - 72000000000L, DateTimeKind.Utc);
            }
            // The fourth outer block covers local values below 637524972000000000, which is the
            // switch to two hours at UTC 637524900000000000 plus two hours. Worked case: local
            // 637000000000000000 is past 636895980000000000 and below 637077384000000000. It is
            // therefore CEST and returns UTC 636999928000000000.
            if (t < 637524972000000000L) {
                if (t < 636575436000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                if (t < 636762888000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 636762924000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 636895980000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                if (t < 637077384000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 637077420000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 637210476000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                if (t < 637391880000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 637391916000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                // was CET
                return new DateTime(t - 36000000000L, DateTimeKind.Utc);
            }
            // The fifth outer block covers local values below 638655912000000000, which is the UTC
            // switch back at 638655876000000000 plus one hour. The rest of that repeated hour is
            // handled by the first test of the next block.
            if (t < 638655912000000000L) {
                if (t < 637712424000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 637712460000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 637839468000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                if (t < 638026920000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 638026956000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 638153964000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                if (t < 638341416000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 638341452000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 638474508000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                // was CEST
                return new DateTime(t - 72000000000L, DateTimeKind.Utc);
            }
            // The sixth outer block covers local values below 639605484000000000, which is the UTC
            // switch back at 639605412000000000 plus two hours. It opens with the hour up to
            // 638655948000000000 left over from the fifth block.
            if (t < 639605484000000000L) {
                if (t < 638655948000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 638789004000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                if (t < 638970408000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 638970444000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 639103500000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                if (t < 639284904000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 639284940000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 639417996000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                // was CEST
                return new DateTime(t - 72000000000L, DateTimeKind.Utc);
            }
            // The seventh outer block covers local values below 640682028000000000, which is the
            // switch to two hours at UTC 640681956000000000 plus two hours. Its one-hour
            // fall-through includes the hour skipped just before that bound.
            if (t < 640682028000000000L) {
                if (t < 639732492000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                if (t < 639919944000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 639919980000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 640046988000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                if (t < 640234440000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 640234476000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 640367532000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                if (t < 640548936000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 640548972000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                // was CET
                return new DateTime(t - 36000000000L, DateTimeKind.Utc);
            }
            // The eighth outer block covers local values below 641812968000000000, which is the
            // UTC switch back at 641812932000000000 plus one hour. The rest of that repeated hour
            // opens the next block.
            if (t < 641812968000000000L) {
                if (t < 640863432000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 640863468000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 640996524000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                if (t < 641183976000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 641184012000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 641311020000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                if (t < 641498472000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 641498508000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 641625516000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                // was CEST
                return new DateTime(t - 72000000000L, DateTimeKind.Utc);
            }
            // The last outer block covers local values below 642756492000000000, which is the
            // final UTC switch back at 642756420000000000 plus two hours. The return after the
            // block gives one hour for every larger value.
            if (t < 642756492000000000L) {
                if (t < 641813004000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 641940012000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                if (t < 642127464000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 642127500000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 642260556000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                if (t < 642441960000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 642441996000000000L) {
                    // was CEST
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                // One hour applies up to 642575052000000000, which is the last switch to two hours
                // at UTC 642574980000000000 plus two hours. The fall-through then covers the final
                // two-hour range and the last repeated hour, up to 642756492000000000.
                if (t < 642575052000000000L) {
                    // was CET
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                // was CEST
                return new DateTime(t - 72000000000L, DateTimeKind.Utc);
            }
            // was CET
            return new DateTime(t - 36000000000L, DateTimeKind.Utc);
        }
        
        // returns the next offset change (in UTC) after the given time; non-UTC input is treated as this time zone's time
        DateTime ITimeConverter.GetNextDSTChange(DateTime current) {
            // Any Kind other than Utc, including Local, is read as this zone's clock and converted
            // first, so the LocalToUtc rules apply. A value in a repeated hour is read as CEST,
            // and a value in a skipped hour as CET. For example, Unspecified 612783450000000000
            // becomes 612783378000000000, which lies below 612783396000000000, so that bound is
            // returned.
            if (current.Kind != DateTimeKind.Utc) {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            
            // From here t is on the UTC axis, and every return is marked DateTimeKind.Utc,
            // whatever Kind came in.
            long t = current.Ticks;
            
            // The outer tests split the bounds into groups of ten, ending at 625531716000000000,
            // 627110244000000000 and so on. Each inner test returns its own bound, so the result
            // is the first listed bound strictly greater than t. An input equal to a bound gets
            // the next one: 612297720000000000 returns 612783396000000000.
            if (t < 625531716000000000L) {
                // Anything before the LMT bound gets 594216814800000000. That includes
                // DateTime.MinValue and a local value clamped to zero ticks by LocalToUtc.
                if (t < 594216814800000000L) {
                    return new DateTime(594216814800000000L, DateTimeKind.Utc);
                }
                if (t < 612297720000000000L) {
                    return new DateTime(612297720000000000L, DateTimeKind.Utc);
                }
                if (t < 612783396000000000L) {
                    return new DateTime(612783396000000000L, DateTimeKind.Utc);
                }
                if (t < 612910404000000000L) {
                    return new DateTime(612910404000000000L, DateTimeKind.Utc);
                }
                if (t < 613073700000000000L) {
                    return new DateTime(613073700000000000L, DateTimeKind.Utc);
                }
                if (t < 613230948000000000L) {
                    return new DateTime(613230948000000000L, DateTimeKind.Utc);
                }
                if (t < 613388196000000000L) {
                    return new DateTime(613388196000000000L, DateTimeKind.Utc);
                }
                // 613466748000000000, a bound in UtcToLocal, is not listed here. An input between
                // 613388196000000000 and 613576548000000000 gets 613576548000000000. One hour
                // applies on both sides of the omitted bound, so the next listed bound is the next
                // change of offset.
                if (t < 613576548000000000L) {
                    return new DateTime(613576548000000000L, DateTimeKind.Utc);
                }
                if (t < 613689732000000000L) {
                    return new DateTime(613689732000000000L, DateTimeKind.Utc);
                }
                // Inputs from 613689732000000000 up to 625531716000000000 get 625531716000000000,
                // skipping 625427964000000000, where one hour is followed by one hour. For
                // example, 620000000000000000 returns 625531716000000000.
                return new DateTime(625531716000000000L, DateTimeKind.Utc);
            }
            // The second group ends at 627110244000000000. This method groups its bounds in fixed
            // runs of ten, so its group edges do not line up with the UtcToLocal bands. A change
            // to a bound has to be made in each method and in both threshold lists separately.
            if (t < 627110244000000000L) {
                if (t < 625688964000000000L) {
                    return new DateTime(625688964000000000L, DateTimeKind.Utc);
                }
                if (t < 625846212000000000L) {
                    return new DateTime(625846212000000000L, DateTimeKind.Utc);
                }
                if (t < 626009508000000000L) {
                    return new DateTime(626009508000000000L, DateTimeKind.Utc);
                }
                if (t < 626166756000000000L) {
                    return new DateTime(626166756000000000L, DateTimeKind.Utc);
                }
                if (t < 626324004000000000L) {
                    return new DateTime(626324004000000000L, DateTimeKind.Utc);
                }
                if (t < 626481252000000000L) {
                    return new DateTime(626481252000000000L, DateTimeKind.Utc);
                }
                if (t < 626638500000000000L) {
                    return new DateTime(626638500000000000L, DateTimeKind.Utc);
                }
                if (t < 626795748000000000L) {
                    return new DateTime(626795748000000000L, DateTimeKind.Utc);
                }
                if (t < 626952996000000000L) {
                    return new DateTime(626952996000000000L, DateTimeKind.Utc);
                }
                return new DateTime(627110244000000000L, DateTimeKind.Utc);
            }
            // The third group ends at 628688772000000000. Worked case: UTC 628000000000000000 is
            // past 627902532000000000 and below 628059780000000000, so 628059780000000000 is
            // returned.
            if (t < 628688772000000000L) {
                if (t < 627267492000000000L) {
                    return new DateTime(627267492000000000L, DateTimeKind.Utc);
                }
                if (t < 627424740000000000L) {
                    return new DateTime(627424740000000000L, DateTimeKind.Utc);
                }
                if (t < 627581988000000000L) {
                    return new DateTime(627581988000000000L, DateTimeKind.Utc);
                }
                if (t < 627739236000000000L) {
                    return new DateTime(627739236000000000L, DateTimeKind.Utc);
                }
                if (t < 627902532000000000L) {
                    return new DateTime(627902532000000000L, DateTimeKind.Utc);
                }
                if (t < 628059780000000000L) {
                    return new DateTime(628059780000000000L, DateTimeKind.Utc);
                }
                if (t < 628217028000000000L) {
                    return new DateTime(628217028000000000L, DateTimeKind.Utc);
                }
                if (t < 628374276000000000L) {
                    return new DateTime(628374276000000000L, DateTimeKind.Utc);
                }
                if (t < 628531524000000000L) {
                    return new DateTime(628531524000000000L, DateTimeKind.Utc);
                }
                return new DateTime(628688772000000000L, DateTimeKind.Utc);
            }
            // The fourth group ends at 630267300000000000. Worked case: 630000000000000000 fails
            // every test up to 629952804000000000 and is below 630134244000000000, so
            // 630134244000000000 is returned.
            if (t < 630267300000000000L) {
                if (t < 628846020000000000L) {
                    return new DateTime(628846020000000000L, DateTimeKind.Utc);
                }
                if (t < 629003268000000000L) {
                    return new DateTime(629003268000000000L, DateTimeKind.Utc);
                }
                if (t < 629160516000000000L) {
                    return new DateTime(629160516000000000L, DateTimeKind.Utc);
                }
                if (t < 629317764000000000L) {
                    return new DateTime(629317764000000000L, DateTimeKind.Utc);
                }
                if (t < 629475012000000000L) {
                    return new DateTime(629475012000000000L, DateTimeKind.Utc);
                }
                if (t < 629638308000000000L) {
                    return new DateTime(629638308000000000L, DateTimeKind.Utc);
                }
                if (t < 629819748000000000L) {
                    return new DateTime(629819748000000000L, DateTimeKind.Utc);
                }
                if (t < 629952804000000000L) {
                    return new DateTime(629952804000000000L, DateTimeKind.Utc);
                }
                if (t < 630134244000000000L) {
                    return new DateTime(630134244000000000L, DateTimeKind.Utc);
                }
                return new DateTime(630267300000000000L, DateTimeKind.Utc);
            }
            // The fifth group ends at 631845828000000000. The groups continue in runs of ten up to
            // 641310948000000000; after that the remaining bounds are tested one by one.
            if (t < 631845828000000000L) {
                if (t < 630448740000000000L) {
                    return new DateTime(630448740000000000L, DateTimeKind.Utc);
                }
                if (t < 630581796000000000L) {
                    return new DateTime(630581796000000000L, DateTimeKind.Utc);
                }
                if (t < 630769284000000000L) {
                    return new DateTime(630769284000000000L, DateTimeKind.Utc);
                }
                if (t < 630896292000000000L) {
                    return new DateTime(630896292000000000L, DateTimeKind.Utc);
                }
                if (t < 631083780000000000L) {
                    return new DateTime(631083780000000000L, DateTimeKind.Utc);
                }
                if (t < 631210788000000000L) {
                    return new DateTime(631210788000000000L, DateTimeKind.Utc);
                }
                if (t < 631398276000000000L) {
                    return new DateTime(631398276000000000L, DateTimeKind.Utc);
                }
                if (t < 631531332000000000L) {
                    return new DateTime(631531332000000000L, DateTimeKind.Utc);
                }
                if (t < 631712772000000000L) {
                    return new DateTime(631712772000000000L, DateTimeKind.Utc);
                }
                return new DateTime(631845828000000000L, DateTimeKind.Utc);
            }
            // The sixth group ends at 633424356000000000. Worked case: 632500000000000000 is past
            // 632474820000000000 and below 632662308000000000, so 632662308000000000 is returned.
            if (t < 633424356000000000L) {
                if (t < 632027268000000000L) {
                    return new DateTime(632027268000000000L, DateTimeKind.Utc);
                }
                if (t < 632160324000000000L) {
                    return new DateTime(632160324000000000L, DateTimeKind.Utc);
                }
                if (t < 632347812000000000L) {
                    return new DateTime(632347812000000000L, DateTimeKind.Utc);
                }
                if (t < 632474820000000000L) {
                    return new DateTime(632474820000000000L, DateTimeKind.Utc);
                }
                if (t < 632662308000000000L) {
                    return new DateTime(632662308000000000L, DateTimeKind.Utc);
                }
                if (t < 632789316000000000L) {
                    return new DateTime(632789316000000000L, DateTimeKind.Utc);
                }
                if (t < 632976804000000000L) {
                    return new DateTime(632976804000000000L, DateTimeKind.Utc);
                }
                if (t < 633103812000000000L) {
                    return new DateTime(633103812000000000L, DateTimeKind.Utc);
                }
                if (t < 633291300000000000L) {
                    return new DateTime(633291300000000000L, DateTimeKind.Utc);
                }
                return new DateTime(633424356000000000L, DateTimeKind.Utc);
            }
            // The seventh group ends at 635002884000000000. A UTC input of exactly
            // 634367844000000000 is not below that bound, so it skips that test and returns
            // 634555332000000000.
            if (t < 635002884000000000L) {
                if (t < 633605796000000000L) {
                    return new DateTime(633605796000000000L, DateTimeKind.Utc);
                }
                if (t < 633738852000000000L) {
                    return new DateTime(633738852000000000L, DateTimeKind.Utc);
                }
                if (t < 633920292000000000L) {
                    return new DateTime(633920292000000000L, DateTimeKind.Utc);
                }
                if (t < 634053348000000000L) {
                    return new DateTime(634053348000000000L, DateTimeKind.Utc);
                }
                if (t < 634240836000000000L) {
                    return new DateTime(634240836000000000L, DateTimeKind.Utc);
                }
                if (t < 634367844000000000L) {
                    return new DateTime(634367844000000000L, DateTimeKind.Utc);
                }
                if (t < 634555332000000000L) {
                    return new DateTime(634555332000000000L, DateTimeKind.Utc);
                }
                if (t < 634682340000000000L) {
                    return new DateTime(634682340000000000L, DateTimeKind.Utc);
                }
                if (t < 634869828000000000L) {
                    return new DateTime(634869828000000000L, DateTimeKind.Utc);
                }
                return new DateTime(635002884000000000L, DateTimeKind.Utc);
            }
            // The eighth group ends at 636575364000000000. A local input is converted before it
            // reaches these tests. Local 636000000000000000 becomes UTC 635999928000000000, and
            // the first bound above that is 636133860000000000.
            if (t < 636575364000000000L) {
                if (t < 635184324000000000L) {
                    return new DateTime(635184324000000000L, DateTimeKind.Utc);
                }
                if (t < 635317380000000000L) {
                    return new DateTime(635317380000000000L, DateTimeKind.Utc);
                }
                if (t < 635498820000000000L) {
                    return new DateTime(635498820000000000L, DateTimeKind.Utc);
                }
                if (t < 635631876000000000L) {
                    return new DateTime(635631876000000000L, DateTimeKind.Utc);
                }
                if (t < 635813316000000000L) {
                    return new DateTime(635813316000000000L, DateTimeKind.Utc);
                }
                if (t < 635946372000000000L) {
                    return new DateTime(635946372000000000L, DateTimeKind.Utc);
                }
                if (t < 636133860000000000L) {
                    return new DateTime(636133860000000000L, DateTimeKind.Utc);
                }
                if (t < 636260868000000000L) {
                    return new DateTime(636260868000000000L, DateTimeKind.Utc);
                }
                if (t < 636448356000000000L) {
                    return new DateTime(636448356000000000L, DateTimeKind.Utc);
                }
                return new DateTime(636575364000000000L, DateTimeKind.Utc);
            }
            // The ninth group ends at 638153892000000000. Worked case: UTC 637900000000000000 is
            // past 637839396000000000 and below 638026884000000000, so 638026884000000000 is
            // returned.
            if (t < 638153892000000000L) {
                if (t < 636762852000000000L) {
                    return new DateTime(636762852000000000L, DateTimeKind.Utc);
                }
                if (t < 636895908000000000L) {
                    return new DateTime(636895908000000000L, DateTimeKind.Utc);
                }
                if (t < 637077348000000000L) {
                    return new DateTime(637077348000000000L, DateTimeKind.Utc);
                }
                if (t < 637210404000000000L) {
                    return new DateTime(637210404000000000L, DateTimeKind.Utc);
                }
                if (t < 637391844000000000L) {
                    return new DateTime(637391844000000000L, DateTimeKind.Utc);
                }
                if (t < 637524900000000000L) {
                    return new DateTime(637524900000000000L, DateTimeKind.Utc);
                }
                if (t < 637712388000000000L) {
                    return new DateTime(637712388000000000L, DateTimeKind.Utc);
                }
                if (t < 637839396000000000L) {
                    return new DateTime(637839396000000000L, DateTimeKind.Utc);
                }
                if (t < 638026884000000000L) {
                    return new DateTime(638026884000000000L, DateTimeKind.Utc);
                }
                return new DateTime(638153892000000000L, DateTimeKind.Utc);
            }
            // The tenth group ends at 639732420000000000. An input in a repeated local hour, such
            // as Unspecified 638970420000000000, is read as CEST and becomes UTC
            // 638970348000000000. The first bound above that is 638970372000000000, which is
            // returned.
            if (t < 639732420000000000L) {
                if (t < 638341380000000000L) {
                    return new DateTime(638341380000000000L, DateTimeKind.Utc);
                }
                if (t < 638474436000000000L) {
                    return new DateTime(638474436000000000L, DateTimeKind.Utc);
                }
                if (t < 638655876000000000L) {
                    return new DateTime(638655876000000000L, DateTimeKind.Utc);
                }
                if (t < 638788932000000000L) {
                    return new DateTime(638788932000000000L, DateTimeKind.Utc);
                }
                if (t < 638970372000000000L) {
                    return new DateTime(638970372000000000L, DateTimeKind.Utc);
                }
                if (t < 639103428000000000L) {
                    return new DateTime(639103428000000000L, DateTimeKind.Utc);
                }
                if (t < 639284868000000000L) {
                    return new DateTime(639284868000000000L, DateTimeKind.Utc);
                }
                if (t < 639417924000000000L) {
                    return new DateTime(639417924000000000L, DateTimeKind.Utc);
                }
                if (t < 639605412000000000L) {
                    return new DateTime(639605412000000000L, DateTimeKind.Utc);
                }
                return new DateTime(639732420000000000L, DateTimeKind.Utc);
            }
            // The eleventh group ends at 641310948000000000 and is the last grouped run.
            if (t < 641310948000000000L) {
                if (t < 639919908000000000L) {
                    return new DateTime(639919908000000000L, DateTimeKind.Utc);
                }
                if (t < 640046916000000000L) {
                    return new DateTime(640046916000000000L, DateTimeKind.Utc);
                }
                if (t < 640234404000000000L) {
                    return new DateTime(640234404000000000L, DateTimeKind.Utc);
                }
                if (t < 640367460000000000L) {
                    return new DateTime(640367460000000000L, DateTimeKind.Utc);
                }
                if (t < 640548900000000000L) {
                    return new DateTime(640548900000000000L, DateTimeKind.Utc);
                }
                if (t < 640681956000000000L) {
                    return new DateTime(640681956000000000L, DateTimeKind.Utc);
                }
                if (t < 640863396000000000L) {
                    return new DateTime(640863396000000000L, DateTimeKind.Utc);
                }
                if (t < 640996452000000000L) {
                    return new DateTime(640996452000000000L, DateTimeKind.Utc);
                }
                if (t < 641183940000000000L) {
                    return new DateTime(641183940000000000L, DateTimeKind.Utc);
                }
                return new DateTime(641310948000000000L, DateTimeKind.Utc);
            }
            // Past 641310948000000000, the remaining nine bounds are tested one after another, at
            // most nine more comparisons.
            if (t < 641498436000000000L) {
                return new DateTime(641498436000000000L, DateTimeKind.Utc);
            }
            if (t < 641625444000000000L) {
                return new DateTime(641625444000000000L, DateTimeKind.Utc);
            }
            if (t < 641812932000000000L) {
                return new DateTime(641812932000000000L, DateTimeKind.Utc);
            }
            if (t < 641939940000000000L) {
                return new DateTime(641939940000000000L, DateTimeKind.Utc);
            }
            if (t < 642127428000000000L) {
                return new DateTime(642127428000000000L, DateTimeKind.Utc);
            }
            if (t < 642260484000000000L) {
                return new DateTime(642260484000000000L, DateTimeKind.Utc);
            }
            if (t < 642441924000000000L) {
                return new DateTime(642441924000000000L, DateTimeKind.Utc);
            }
            if (t < 642574980000000000L) {
                return new DateTime(642574980000000000L, DateTimeKind.Utc);
            }
            // 642756420000000000 is the last bound at which UtcToLocal changes the offset.
            if (t < 642756420000000000L) {
                return new DateTime(642756420000000000L, DateTimeKind.Utc);
            }
            // Every input at or past 642756420000000000 gets this fixed value. UtcToLocal applies
            // one hour on both sides of it, so no offset change happens there. It equals the last
            // UTC threshold, 6216822000, after the 58064688000-second shift, and it lies 5,868,000
            // seconds after the previous bound.
            return new DateTime(642815100000000000L, DateTimeKind.Utc);

        }

        #region Optimization Threshold Objects

        /// <summary>
        /// Returns the cached UTC list and builds it on first use. The outer null test lets later
        /// calls skip the lock. The second test inside the lock stops a second build when two
        /// threads both saw null before either stored a list. The cache belongs to the instance and
        /// is not shared with other instances, even though the builder is static.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds() {
            if (_utcThresholds == null) {
                lock(_lockUtcObj) {
                    if (_utcThresholds == null) {
                        // InitializeUtcThresholds reads no instance state, so its result depends
                        // only on the constants it contains. The field is assigned only after the
                        // method has returned the finished collection.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            return _utcThresholds;
        }
        /// <summary>
        /// This lock is used only for the UTC list, so building it never waits on the local list or
        /// the info object.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Null until the first GetUtcThresholds call; it is written only inside the lock and never
        /// reset.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Builds the UTC-axis list. Each entry pairs a threshold value with the offset in force
        /// just below it, in ascending order. For example, 3165084000 is tick bound
        /// 612297720000000000 after the shift described at the class, and it carries CET, the
        /// one-hour offset UtcToLocal uses below 612297720000000000. There are 122 entries: one per
        /// UtcToLocal bound, plus the trailing value GetNextDSTChange returns last.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds() {

            // Entries are appended in ascending order, and nothing sorts them afterwards, so a new
            // entry must be inserted at its correct place by hand.
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();

            // Each entry gets its own new offsets list, so no two thresholds share a list
            // instance.
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            // 4920 seconds is the LMT offset, equal to the 49200000000 ticks UtcToLocal adds below
            // 594216814800000000.
            offsets.Add(new TimeZoneOffset(4920, "LMT"));
            // 1356993480 corresponds to tick bound 594216814800000000: 59421681480 seconds minus
            // 58064688000. The offset listed with it is the one that ends at this value.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1356993480, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 3600 seconds matches the 36000000000 ticks of the one-hour offset. This entry ends
            // at 3165084000, which is tick bound 612297720000000000.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3165084000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 7200 seconds is the two-hour offset. This entry ends at 3213651600, which is tick
            // bound 612783396000000000.
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3213651600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3226352400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3242682000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3258406800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3274131600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 3281986800 and the next entry, 3292966800, both carry CET. They match the split with
            // one hour on both sides at 613466748000000000 and the switch to two hours at
            // 613576548000000000.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3281986800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3292966800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3304285200, offsets);
            thresholds.Add(threshold);

            // 4478108400 (tick bound 625427964000000000) ends one CET range, and the next entry,
            // 4488483600 (625531716000000000), ends the one after it. Two hours begin after that.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4478108400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4488483600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // From this entry to the end of the list, entries alternate between CEST and CET, one
            // per UTC switch.
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4504208400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4519933200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4536262800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4551987600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4567712400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4583437200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4599162000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4614886800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4630611600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4646336400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4662061200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4677786000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4693510800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4709235600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4725565200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4741290000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4757014800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4772739600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4788464400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4804189200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4819914000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4835638800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4851363600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4867088400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4882813200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4899142800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // 4917286800 - 4899142800 = 18144000 seconds, the same length as the two-hour range
            // that UtcToLocal ends at 629819748000000000. From here the two-hour ranges are longer
            // than before.
            threshold = new TimeZoneThreshold(4917286800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4930592400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4948736400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4962042000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4980186000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4993491600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5012240400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5024941200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5043690000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5056390800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5075139600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5088445200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5106589200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5119894800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5138038800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5151344400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5170093200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5182794000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5201542800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5214243600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5232992400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5245693200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5264442000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5277747600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5295891600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5309197200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5327341200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5340646800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5359395600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5372096400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5390845200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5403546000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5422294800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5435600400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5453744400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5467050000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5485194000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5498499600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5516643600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5529949200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5548698000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5561398800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5580147600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5592848400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5611597200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5624902800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5643046800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5656352400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5674496400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5687802000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5706550800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5719251600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5738000400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5750701200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5769450000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5782755600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5800899600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5814205200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5832349200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5845654800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5863798800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5877104400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5895853200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5908554000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5927302800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5940003600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5958752400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5972058000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5990202000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6003507600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6021651600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6034957200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6053706000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6066406800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6085155600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6097856400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6116605200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6129306000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6148054800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6161360400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6179504400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6192810000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6210954000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // The trailing CET entry, 6216822000, is the value GetNextDSTChange returns for every
            // input past its last change bound. UtcToLocal applies one hour on both sides of it.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6216822000, offsets);
            thresholds.Add(threshold);

            // Wrapping the list in ReadOnlyCollection means callers holding the returned
            // IReadOnlyList cannot add or remove entries through it. After this return the method
            // keeps no other reference to the List.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Uses the same lazy, double-checked sequence as GetUtcThresholds, with its own lock and
        /// field, so the two lists are built independently and either can be requested first.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds() {
            if (_localThresholds == null) {
                lock(_lockLocalObj) {
                    if (_localThresholds == null) {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            return _localThresholds;
        }
        /// <summary>
        /// This lock is used only for the local list.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Null until the first GetLocalThresholds call; it is written only inside the lock and
        /// never reset.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Builds the local-axis list. Each value is a clock reading on the same seconds scale: a
        /// UTC threshold plus an offset, marking where the listed offsets stop applying. A range
        /// whose readings map to one UTC instant lists one offset. The hour repeated after each
        /// switch from two hours back to one lists both offsets, CEST first. Skipped hours get no
        /// entry of their own and fall into the CET range that ends at the switch plus two hours.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds() {

            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();

            // The first local entry lists LMT alone and ends at 1356997080 = 1356993480 + 3600,
            // where the one-hour offset starts on the clock. Readings from there up to 1356993480
            // + 4920 also occur under LMT but are covered only by the next entry, which lists CET
            // alone. The repeated hours later in the list carry two offsets instead.
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(4920, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1356997080, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 3165091200 = 3165084000 + 7200. The one-hour range on the clock reaches up to the
            // UTC switch plus two hours, so the hour from 3165087600 to 3165091200, which no UTC
            // instant produces, counts as CET. LocalToUtc makes the same choice with
            // 612297792000000000.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3165091200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 3213655200 = 3213651600 + 3600. Readings up to this value are produced only under
            // CEST; the next entry covers the hour after it.
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3213655200, offsets);
            thresholds.Add(threshold);

            // 3213658800 = 3213651600 + 7200. Readings from 3213655200 up to this value occur
            // under both offsets, so this entry lists both. LocalToUtc returns the CEST reading
            // for them, the first offset listed here.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3213658800, offsets);
            thresholds.Add(threshold);

            // CET applies until 3226359600, the switch at 3226352400 plus two hours, and again
            // takes in the skipped hour.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3226359600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3242685600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3242689200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3258414000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3274135200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3274138800, offsets);
            thresholds.Add(threshold);

            // 3281990400 = 3281986800 + 3600. As in the UTC list, this CET entry is followed by
            // another CET entry, so the clock keeps one hour across it.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3281990400, offsets);
            thresholds.Add(threshold);

            // 3292974000 = 3292966800 + 7200 ends the one-hour range on the clock before the
            // switch to two hours.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3292974000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3304288800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3304292400, offsets);
            thresholds.Add(threshold);

            // 4478112000 = 4478108400 + 3600, matching the LocalToUtc bound 625428000000000000.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4478112000, offsets);
            thresholds.Add(threshold);

            // 4488490800 = 4488483600 + 7200, matching the LocalToUtc bound 625531788000000000.
            // From the next entry to the end, the list repeats a CEST entry, a two-offset entry
            // and a CET entry for each pair of switches.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4488490800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4504212000, offsets);
            thresholds.Add(threshold);

            // 4504215600 = 4504208400 + 7200 ends the repeated hour that begins at 4504212000, the
            // value of the entry before.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4504215600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4519940400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4536266400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4536270000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4551994800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4567716000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4567719600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4583444400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4599165600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4599169200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4614894000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4630615200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4630618800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4646343600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4662064800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4662068400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4677793200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4693514400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4693518000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4709242800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4725568800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4725572400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4741297200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4757018400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4757022000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4772746800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4788468000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4788471600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4804196400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4819917600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4819921200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4835646000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4851367200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4851370800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4867095600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4882816800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4882820400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4899150000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4917290400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4917294000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4930599600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4948740000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4948743600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4962049200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4980189600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4980193200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4993498800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5012244000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5012247600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5024948400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5043693600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5043697200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5056398000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5075143200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5075146800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5088452400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5106592800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5106596400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5119902000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5138042400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5138046000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5151351600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5170096800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5170100400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5182801200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5201546400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5201550000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5214250800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5232996000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5232999600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5245700400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5264445600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5264449200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5277754800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5295895200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5295898800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5309204400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5327344800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5327348400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5340654000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5359399200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5359402800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5372103600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5390848800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5390852400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5403553200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5422298400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5422302000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5435607600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5453748000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5453751600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5467057200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5485197600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5485201200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5498506800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5516647200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5516650800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5529956400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5548701600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5548705200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5561406000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5580151200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5580154800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5592855600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5611600800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5611604400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5624910000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5643050400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5643054000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5656359600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5674500000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5674503600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5687809200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5706554400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5706558000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5719258800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5738004000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5738007600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5750708400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5769453600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5769457200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5782762800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5800903200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5800906800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5814212400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5832352800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5832356400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5845662000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5863802400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5863806000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5877111600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5895856800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5895860400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5908561200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5927306400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5927310000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5940010800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5958756000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5958759600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5972065200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5990205600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5990209200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6003514800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6021655200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6021658800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6034964400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6053709600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6053713200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6066414000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6085159200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6085162800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6097863600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6116608800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6116612400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6129313200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6148058400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6148062000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6161367600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6179508000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6179511600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6192817200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6210957600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6210961200, offsets);
            thresholds.Add(threshold);

            // The last local entry, 6216825600 = 6216822000 + 3600, closes the list with one hour,
            // as the UTC list does.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6216825600, offsets);
            thresholds.Add(threshold);

            // Returned read-only, the same way as the UTC list.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Guards only _infoObj, separately from the two list locks.
        /// </summary>
        private readonly object _lockInfoObj = new object();
        /// <summary>
        /// Null until ThresholdInfo is first read; after that the stored object is returned on
        /// every read.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;
        /// <summary>
        /// Creates the TimeZoneThresholdInfo on first read, passing this instance, using the same
        /// outer check, lock and inner check as the two list getters.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo {
            get { 
                if (_infoObj == null) {
                    lock(_lockInfoObj) {
                        if (_infoObj == null) {
                            // The constructor receives the provider itself. It runs while
                            // _lockInfoObj is held, so other first readers wait at the lock until
                            // it returns and then find the field set.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }
        #endregion Optimization Threshold Objects

    }

}
