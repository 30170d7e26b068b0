/*
 * Converts instants between UTC and one zone's wall-clock time. Each conversion compares
 * DateTime.Ticks against hard-coded bounds and adds or subtracts the fixed offset for the matching
 * interval. UtcToLocal and LocalToUtc are mirror range searches over the same transitions, seen
 * from the UTC side and from the local side. GetNextDSTChange sends non-UTC input through
 * LocalToUtc first, then scans UtcToLocal's bounds. The two threshold lists record the same
 * transitions as offset-and-label entries, one keyed by UTC seconds and one by local seconds. Both
 * lists and the ThresholdInfo object are built lazily, once per instance, each behind its own
 * lock.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
namespace DorroRio.TimeZone {
    /// <summary>
    /// The conversion and threshold members are explicit interface implementations, so they can
    /// only be reached through an ITimeConverter or ITimeZoneThresholdInfoProvider reference, while
    /// TimeZoneId and TimeZoneName are public. The class keeps no per-call state. Its only fields
    /// are three lazily filled caches and their lock objects, declared at the end of the class, so
    /// any number of threads can convert at once without coordination.
    /// </summary>
    internal sealed class Converter157 : ITimeConverter, ITimeZoneThresholdInfoProvider {
        /// <summary>
        /// Treats the input's ticks as UTC whatever its Kind says, and returns the wall-clock value
        /// with Kind Unspecified. The search is a two-level if chain: an outer test picks a block
        /// of bounds, and the inner tests walk that block in ascending order. The first bound the
        /// ticks fall below decides the shift added. Every test is a strict less-than, so an
        /// instant exactly on a bound already gets the shift of the interval that starts there. The
        /// bounds are literals here and are not read from the threshold lists.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc) {
            // Each branch passes its sum straight to the DateTime constructor, which throws
            // ArgumentOutOfRangeException when the result exceeds DateTime.MaxValue.Ticks, and
            // nothing here clamps the top end. The low end cannot go negative, because every
            // branch adds a positive amount to a non-negative tick count.
            long ticks = utc.Ticks;
            // Outer split: every instant before 625063248000000000 is resolved by the inner chain
            // below, which holds the earliest and least regular bounds. In that range the shift
            // takes five different values: 7324 seconds, then one, two, three and four hours. Each
            // later outer test covers a run of bounds with a more regular pattern.
            if (ticks < 625063248000000000) {
                if (ticks < 592954486760000000) {
                    // Earliest interval, open below. The shift is 73240000000 ticks; at 10,000,000
                    // ticks per second that is 7324 seconds, or two hours, two minutes and four
                    // seconds. Example: utc ticks 500000000000000000 fall below 592954486760000000
                    // and return 500000073240000000. The same 7324 is the first offset in both
                    // threshold lists.
                    return new DateTime(ticks + 73240000000, DateTimeKind.Unspecified);
                } else if (ticks < 606944374760000000) {
                    // Crossing 592954486760000000 does not change the shift, since both sides add
                    // 7324 seconds. The threshold lists also hold two entries with the 7324 offset
                    // at this point, one labelled "LMT" and one "KMT", so only the label changes
                    // here. GetNextDSTChange does not return this bound; its first possible answer
                    // is the next one.
                    return new DateTime(ticks + 73240000000, DateTimeKind.Unspecified);
                } else if (ticks < 608880600000000000) {
                    // From 606944374760000000 the shift drops to 72000000000 ticks, exactly two
                    // hours, so wall clocks go back 124 seconds at this instant. That small step
                    // creates the 124-second local window that occurs twice. LocalToUtc gives that
                    // window its own branch, and InitializeLocalThresholds lists it with both
                    // offsets.
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 612430740000000000) {
                    // Three hours from 608880600000000000. Going from +2 h to +3 h moves the clock
                    // forward one hour, so local times in the skipped hour have no UTC source.
                    // LocalToUtc still accepts them and reads them with the old two-hour offset.
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 612783396000000000) {
                    // From 612430740000000000 the shift falls back to two hours, and the next two
                    // intervals alternate with one hour. Example: utc ticks 612500000000000000 are
                    // not below 612430740000000000 but are below 612783396000000000, so this
                    // branch returns 612500072000000000.
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 612910404000000000) {
                    // One hour, the smallest shift in the method, used only from
                    // 612783396000000000 up to 612910404000000000. It matches the 3600 "CET"
                    // entries in the UTC threshold list.
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified);
                } else if (ticks < 613073700000000000) {
                    // Back to two hours. This branch and the next form a second two-hour/one-hour
                    // pair, matching the second "CEST"/"CET" pair in the threshold lists.
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 613102140000000000) {
                    // One hour again. At 613102140000000000 the shift jumps straight from one hour
                    // to three, a two-hour forward step and the largest single change in the
                    // method. LocalToUtc therefore has a two-hour run of local times that never
                    // appear on a clock.
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified);
                } else if (ticks < 624905172000000000) {
                    // Three hours across the long stretch from 613102140000000000 to
                    // 624905172000000000. No bound lies inside it, so any instant in that span
                    // gets the same 108000000000-tick shift.
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else {
                    // Four hours, the largest shift in the method, for instants from
                    // 624905172000000000 up to the outer bound 625063248000000000. The 14400
                    // "MSD-4" entries in the threshold lists match this shift.
                    return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
                }
            } else if (ticks < 626638428000000000) {
                // Second block, up to 626638428000000000. The shift alternates between three and
                // four hours at each bound, starting with three below 625220532000000000. These
                // are the "MSK-3"/"MSD-4" pairs of the threshold lists.
                if (ticks < 625220532000000000) {
                    // Three hours for instants from 625063248000000000 to 625220532000000000.
                    // Example: 625100000000000000 returns 625100108000000000.
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 625378608000000000) {
                    return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
                } else if (ticks < 625535892000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 625693968000000000) {
                    return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
                } else if (ticks < 625852116000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 626009436000000000) {
                    return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
                } else if (ticks < 626166684000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 626323932000000000) {
                    return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
                } else if (ticks < 626481180000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else {
                    // The last interval of the block adds four hours, and the next block opens
                    // with a three-hour interval at 626638428000000000. The alternation therefore
                    // continues across the block edge without a break.
                    return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
                }
            } else if (ticks < 628374168000000000) {
                // Third block, up to 628374168000000000. The three/four-hour alternation continues
                // until 627823800000000000. After that the shift steps down to three hours and
                // then two, handing over to the two/three-hour pattern used for the rest of the
                // method.
                if (ticks < 626795676000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 626952924000000000) {
                    return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
                } else if (ticks < 627110172000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 627267420000000000) {
                    return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
                } else if (ticks < 627424668000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 627581916000000000) {
                    return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
                } else if (ticks < 627739164000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 627823800000000000) {
                    // Last four-hour interval, ending at 627823800000000000. No later branch adds
                    // four hours.
                    return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
                } else if (ticks < 628216992000000000) {
                    // Three hours from 627823800000000000 to 628216992000000000. This step and the
                    // next one each move the clock back one hour, so LocalToUtc has a one-hour
                    // ambiguous window after each. Example: 628000000000000000 returns
                    // 628000108000000000.
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else {
                    // Two hours from 628216992000000000 to the outer bound 628374168000000000.
                    // This is the first two-hour interval of the two/three-hour alternation that
                    // follows.
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
            } else if (ticks < 629819748000000000) {
                // Fourth block, up to 629819748000000000. The two/three-hour alternation is broken
                // once, at 629245080000000000, where both sides add two hours.
                if (ticks < 628531380000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 628688664000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 628845876000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 629003160000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 629160372000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 629245080000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 629317764000000000) {
                    // Two hours on both sides of 629245080000000000. The split mirrors two
                    // consecutive "EET-2" entries with the same 7200 offset in the threshold
                    // lists, so the result does not change across it. GetNextDSTChange does not
                    // return this bound: an instant between 629160372000000000 and
                    // 629317764000000000 is answered with 629317764000000000.
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 629475012000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 629638308000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else {
                    // From 629638308000000000 the method settles into a regular pattern: three
                    // hours, then two, alternating at every bound to the end of the chain.
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
            } else if (ticks < 631398276000000000) {
                // Each block from here on has the same shape. The inner chain alternates +2 h and
                // +3 h, and the block's last else adds three hours, while the next block's first
                // branch adds two. A bound that sits on a block edge therefore still changes the
                // shift.
                if (ticks < 629952804000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 630134244000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 630267300000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 630448740000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 630581796000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 630769284000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 630896292000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 631083780000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 631210788000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
            } else if (ticks < 632976804000000000) {
                // Block up to 632976804000000000, in the same two/three-hour pattern. The bounds
                // alternate short and long gaps: 631712772000000000 minus 631531332000000000 is
                // 181440000000000 ticks, or 210 days, and the next gap is 154 days.
                if (ticks < 631531332000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 631712772000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 631845828000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 632027268000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 632160324000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 632347812000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 632474820000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 632662308000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 632789316000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
            } else if (ticks < 634555332000000000) {
                // Block up to 634555332000000000, same alternation. An instant on a bound, such as
                // 633103812000000000, already gets the interval after it, here +3 h, because the
                // tests are strict.
                if (ticks < 633103812000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 633291300000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 633424356000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 633605796000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 633738852000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 633920292000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 634053348000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 634240836000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 634367844000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
            } else if (ticks < 636133860000000000) {
                // Block up to 636133860000000000. Example: utc ticks 635000000000000000 pass the
                // outer test at 636133860000000000. Inside, they fail the tests at
                // 634682340000000000 and 634869828000000000 and stop at 635002884000000000.
                if (ticks < 634682340000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 634869828000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 635002884000000000) {
                    // That example ends here: 635000000000000000 plus 72000000000 gives local
                    // ticks 635000072000000000. LocalToUtc maps that value back to the same
                    // instant.
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 635184324000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 635317380000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 635498820000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 635631876000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 635813316000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 635946372000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
            } else if (ticks < 637712388000000000) {
                // Block up to 637712388000000000. Same pattern; the bounds are literals, so
                // changing one here does not update the threshold lists or GetNextDSTChange.
                if (ticks < 636260868000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 636448356000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 636575364000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 636762852000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 636895908000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 637077348000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 637210404000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 637391844000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 637524900000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
            } else if (ticks < 639284868000000000) {
                // Block up to 639284868000000000, same alternation; the last else, from
                // 639103428000000000, adds three hours.
                if (ticks < 637839396000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 638026884000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 638153892000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 638341380000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 638474436000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 638655876000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 638788932000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 638970372000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 639103428000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
            } else if (ticks < 640863396000000000) {
                // Block up to 640863396000000000, same alternation. GetNextDSTChange's block
                // boundaries sit on different bounds from this method's, though its answers are
                // the same bounds.
                if (ticks < 639417924000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 639605412000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 639732420000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 639919908000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 640046916000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 640234404000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 640367460000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 640548900000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 640681956000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
            } else if (ticks < 642441924000000000) {
                // Last nested block, up to 642441924000000000; after it only three plain tests
                // remain.
                if (ticks < 640996452000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 641183940000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 641310948000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 641498436000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 641625444000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 641812932000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 641939940000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else if (ticks < 642127428000000000) {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                } else if (ticks < 642260484000000000) {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                } else {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
            } else if (ticks < 642574980000000000) {
                // After the blocks: two hours before 642574980000000000, three hours up to
                // 642756420000000000, and two hours for anything later.
                return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
            } else if (ticks < 642756420000000000) {
                return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
            } else {
                // Open-ended tail: every later UTC instant gets +2 h with no further change of
                // shift. This matches the 7200 "EET-2" offset of the last threshold entries.
                return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
            }
        }
        /// <summary>
        /// Inverse of UtcToLocal. It reads the ticks as this zone's wall clock, whatever their
        /// Kind, subtracts the offset in force and returns Kind Utc. Its bounds are the local
        /// edges: each UTC bound plus the offset before or after it. When the clock goes back, the
        /// local range that occurs twice gets its own branch, but that branch subtracts the
        /// pre-change offset. Skipped local times after a forward jump are also read with the
        /// pre-change offset.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local) {
            // The subtraction can only go below zero in the first branch. Every later branch
            // starts at or above 592954560000000000, far above the largest shift of 144000000000
            // ticks.
            long ticks = local.Ticks;
            // Outer split at 634053456000000000. All earlier local times go through a further
            // level of nested blocks, and later times use single inner chains like UtcToLocal's.
            if (ticks < 634053456000000000) {
                // First nested block: local times before 613073736000000000. It covers the early
                // transitions with the 7324-second offset and the one-, two- and three-hour
                // offsets.
                if (ticks < 613073736000000000) {
                    if (ticks < 592954560000000000) {
                        // The only branch that clamps. A local value smaller than 73240000000
                        // ticks would give a negative tick count, which the DateTime constructor
                        // rejects; Math.Max returns tick 0 instead. Example: local ticks
                        // 50000000000 give 0, and 100000000000 give 26760000000. This branch's
                        // bound, 592954560000000000, is UtcToLocal's first bound plus 73240000000.
                        return new DateTime(Math.Max(ticks - 73240000000, 0L), DateTimeKind.Utc);
                    } else if (ticks < 606944446760000000) {
                        // Same 7324-second shift. The split at 592954560000000000 mirrors the
                        // label change between the first two local threshold entries, not a change
                        // of offset. This span ends at 606944446760000000: the UTC bound
                        // 606944374760000000 plus the new two-hour offset, where the
                        // twice-occurring window starts.
                        return new DateTime(ticks - 73240000000, DateTimeKind.Utc);
                    } else if (ticks < 606944448000000000) {
                        // Ambiguous window of 1240000000 ticks, or 124 seconds. These local times
                        // occur under +7324 s and again under +7200 s, and this branch picks the
                        // first. Example: 606944447000000000 gives 606944373760000000, 100 seconds
                        // before the UTC bound, which UtcToLocal maps back to the input. The
                        // window ends at the UTC bound plus 7324 seconds.
                        return new DateTime(ticks - 73240000000, DateTimeKind.Utc);
                    } else if (ticks < 608880708000000000) {
                        // Two hours until 608880708000000000, the UTC bound 608880600000000000
                        // plus the new three hours. Local times from 608880672000000000 up to that
                        // end never appear on a clock, yet they land here. Example:
                        // 608880690000000000 gives 608880618000000000, which is past the bound, so
                        // UtcToLocal returns 608880726000000000, one hour later than the input.
                        return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    } else if (ticks < 612430812000000000) {
                        // Three hours up to 612430812000000000, which is the next UTC bound,
                        // 612430740000000000, plus the two-hour offset that follows it.
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 612430848000000000) {
                        // One-hour window from 612430812000000000 to 612430848000000000, where the
                        // clock went back from +3 h to +2 h. Subtracting three hours picks the
                        // first occurrence. Example: 612430830000000000 gives 612430722000000000,
                        // before the UTC bound 612430740000000000.
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 612783432000000000) {
                        // Two hours until 612783432000000000: the UTC bound 612783396000000000
                        // plus the one hour that follows.
                        return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    } else if (ticks < 612783468000000000) {
                        // Overlap of the two-hour-to-one-hour step. Two hours are still
                        // subtracted, so the first occurrence wins. The window ends at the UTC
                        // bound plus two hours, 612783468000000000.
                        return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    } else if (ticks < 612910476000000000) {
                        // One hour until 612910476000000000. The clock then springs forward to +2
                        // h, and local times from 612910440000000000 up to that end are the
                        // skipped hour, still read with one hour here.
                        return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    } else {
                        // Two hours for the rest of the block, up to 613073736000000000: the UTC
                        // bound 613073700000000000 plus the one-hour offset that follows.
                        return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    }
                } else if (ticks < 625694076000000000) {
                    // This block opens with the overlap window of the two-to-one-hour step. The
                    // test on 613073772000000000, the UTC bound plus two hours, marks its end.
                    if (ticks < 613073772000000000) {
                        // Inside that window two hours are still subtracted, so the earlier UTC
                        // instant is returned. Example: 613073750000000000 gives
                        // 613073678000000000, before the bound 613073700000000000.
                        return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    } else if (ticks < 613102248000000000) {
                        // One hour, until 613102248000000000. The shift then jumps by two hours to
                        // three, so local times from 613102176000000000 to 613102248000000000 are
                        // missing from the clock but still read here with one hour.
                        return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    } else if (ticks < 624905316000000000) {
                        // Three hours for the long span up to 624905316000000000, which is the UTC
                        // bound 624905172000000000 plus the four hours that follow.
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 625063356000000000) {
                        return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
                    } else if (ticks < 625063392000000000) {
                        // Overlap window from 625063356000000000 to 625063392000000000 after the
                        // four-to-three-hour step. Four hours are kept, so the earlier UTC instant
                        // is used. From here branches come in threes: a four-hour span, its
                        // overlap window, then a three-hour span.
                        return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
                    } else if (ticks < 625220676000000000) {
                        // Three hours up to 625220676000000000, the UTC bound 625220532000000000
                        // plus four hours. A three-to-four-hour step skips an hour and needs no
                        // extra branch, so the skipped hour is read with three hours.
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 625378716000000000) {
                        return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
                    } else if (ticks < 625378752000000000) {
                        return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
                    } else if (ticks < 625536036000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else {
                        return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
                    }
                } else if (ticks < 626638572000000000) {
                    // Block up to 626638572000000000, repeating the four-hour span, four-hour
                    // overlap and three-hour span cycle. Each overlap ends 36000000000 ticks, one
                    // hour, after its span.
                    if (ticks < 625694112000000000) {
                        return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
                    } else if (ticks < 625852260000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 626009544000000000) {
                        return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
                    } else if (ticks < 626009580000000000) {
                        return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
                    } else if (ticks < 626166828000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 626324040000000000) {
                        return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
                    } else if (ticks < 626324076000000000) {
                        return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
                    } else if (ticks < 626481324000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else {
                        return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
                    }
                } else if (ticks < 627739308000000000) {
                    // Block up to 627739308000000000, same cycle. Its final else, from
                    // 627582060000000000, subtracts three hours.
                    if (ticks < 626795820000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 626953032000000000) {
                        return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
                    } else if (ticks < 626953068000000000) {
                        return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
                    } else if (ticks < 627110316000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 627267528000000000) {
                        return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
                    } else if (ticks < 627267564000000000) {
                        return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
                    } else if (ticks < 627424812000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 627582024000000000) {
                        return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
                    } else if (ticks < 627582060000000000) {
                        return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
                    } else {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    }
                } else if (ticks < 628845984000000000) {
                    // The handover block. Four hours until 627823908000000000, then a four-hour
                    // overlap window, three hours, a three-hour overlap window, and finally two
                    // hours from 628217100000000000.
                    if (ticks < 627823908000000000) {
                        return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
                    } else if (ticks < 627823944000000000) {
                        // Overlap after UTC 627823800000000000, where four hours became three. The
                        // window runs from 627823908000000000 to 627823944000000000, and four
                        // hours are subtracted so the first occurrence is returned.
                        return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
                    } else if (ticks < 628217064000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 628217100000000000) {
                        // Overlap after UTC 628216992000000000, where three hours became two. The
                        // window runs from 628217064000000000 to 628217100000000000, and three
                        // hours are subtracted.
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 628374276000000000) {
                        // Two hours until 628374276000000000, the UTC bound 628374168000000000
                        // plus three hours. From here the method alternates two and three hours,
                        // with a one-hour overlap branch after every three-hour span.
                        return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    } else if (ticks < 628531452000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 628531488000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 628688772000000000) {
                        return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    } else {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    }
                } else if (ticks < 629819856000000000) {
                    // Block up to 629819856000000000. It contains the one pair of adjacent
                    // branches with the same offset and no overlap between them.
                    if (ticks < 629003268000000000) {
                        return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    } else if (ticks < 629160444000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 629160480000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 629245152000000000) {
                        return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    } else if (ticks < 629317872000000000) {
                        // Two two-hour branches meet at 629245152000000000, the UTC bound
                        // 629245080000000000 plus two hours. The offset does not change there, so
                        // no overlap branch is needed. The split only mirrors the two consecutive
                        // "EET-2" local threshold entries.
                        return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    } else if (ticks < 629475084000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 629475120000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 629638416000000000) {
                        return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    } else {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    }
                } else if (ticks < 630896400000000000) {
                    // Block up to 630896400000000000, in the regular pattern: a two-hour span, a
                    // three-hour span, then a three-hour overlap window.
                    if (ticks < 629952912000000000) {
                        return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    } else if (ticks < 630134316000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 630134352000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 630267408000000000) {
                        return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    } else if (ticks < 630448812000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 630448848000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 630581904000000000) {
                        return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    } else if (ticks < 630769356000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 630769392000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else {
                        return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    }
                } else if (ticks < 632027340000000000) {
                    // Block up to 632027340000000000, same pattern. Its final else and the next
                    // block's first branch both subtract three hours, splitting one three-hour
                    // span at the block edge.
                    if (ticks < 631083852000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 631083888000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 631210896000000000) {
                        return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    } else if (ticks < 631398348000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 631398384000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 631531440000000000) {
                        return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    } else if (ticks < 631712844000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 631712880000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 631845936000000000) {
                        return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    } else {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    }
                } else if (ticks < 632976912000000000) {
                    // Opens with the rest of that three-hour run, up to 632027376000000000.
                    // Overlap windows do not always get a separate branch: the one ending at
                    // 632976912000000000 shares the block's final else.
                    if (ticks < 632027376000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 632160432000000000) {
                        return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    } else if (ticks < 632347884000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 632347920000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 632474928000000000) {
                        return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    } else if (ticks < 632662380000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 632662416000000000) {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    } else if (ticks < 632789424000000000) {
                        return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    } else {
                        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    }
                } else if (ticks < 633103920000000000) {
                    // Last part of the large first branch, written as a flat chain. It keeps the
                    // same two-hour span, three-hour span and three-hour overlap sequence.
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else if (ticks < 633291372000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 633291408000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 633424464000000000) {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else if (ticks < 633605868000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 633605904000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 633738960000000000) {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else if (ticks < 633920364000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 633920400000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else {
                    // Two hours up to 634053456000000000, the outer bound, which is the UTC bound
                    // 634053348000000000 plus three hours.
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                }
            } else if (ticks < 635184396000000000) {
                // From here each block is a single inner chain. Each pairs a three-hour span with
                // an overlap window that subtracts the same three hours before the next two-hour
                // span.
                if (ticks < 634240908000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 634240944000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 634367952000000000) {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else if (ticks < 634555404000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 634555440000000000) {
                    // Overlap window from 634555404000000000 to 634555440000000000. Example:
                    // 634555420000000000 minus three hours is 634555312000000000, before UTC bound
                    // 634555332000000000. The two-hour reading, 634555348000000000, would also map
                    // back to the same local value; this branch returns the earlier one.
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 634682448000000000) {
                    // Two hours until 634682448000000000, so the skipped hour after UTC
                    // 634682340000000000 lands here. Example: 634682430000000000 gives
                    // 634682358000000000, past the bound. UtcToLocal then adds three hours and
                    // returns 634682466000000000.
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else if (ticks < 634869900000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 634869936000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 635002992000000000) {
                    // Example: local 635000000000000000 fails the tests up to 634869936000000000
                    // and stops below 635002992000000000. It returns 634999928000000000, which
                    // UtcToLocal maps back to 635000000000000000.
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                }
            } else if (ticks < 636133968000000000) {
                // Block up to 636133968000000000, same pattern. Each bound is a UTC bound plus the
                // offset that applies on one side of it.
                if (ticks < 635184432000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 635317488000000000) {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else if (ticks < 635498892000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 635498928000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 635631984000000000) {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else if (ticks < 635813388000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 635813424000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 635946480000000000) {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                }
            } else if (ticks < 637210512000000000) {
                // Block up to 637210512000000000. It starts with a two-hour span, because the
                // previous block's last else ended on a three-hour span.
                if (ticks < 636260976000000000) {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else if (ticks < 636448428000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 636448464000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 636575472000000000) {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else if (ticks < 636762924000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 636762960000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 636896016000000000) {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else if (ticks < 637077420000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 637077456000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                }
            } else if (ticks < 638341452000000000) {
                // Block up to 638341452000000000, same pattern of two-hour spans, three-hour spans
                // and three-hour overlap windows.
                if (ticks < 637391916000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 637391952000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 637525008000000000) {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else if (ticks < 637712460000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 637712496000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 637839504000000000) {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else if (ticks < 638026956000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 638026992000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 638154000000000000) {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                }
            } else if (ticks < 639284976000000000) {
                // Block up to 639284976000000000. Changing a bound here does not change the
                // matching bound in UtcToLocal or in the local threshold list.
                if (ticks < 638341488000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 638474544000000000) {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else if (ticks < 638655948000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 638655984000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 638789040000000000) {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else if (ticks < 638970444000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 638970480000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 639103536000000000) {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                }
            } else if (ticks < 640367568000000000) {
                // Block up to 640367568000000000, same alternation.
                if (ticks < 639418032000000000) {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else if (ticks < 639605484000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 639605520000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 639732528000000000) {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else if (ticks < 639919980000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 639920016000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 640047024000000000) {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else if (ticks < 640234476000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 640234512000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                }
            } else if (ticks < 641498508000000000) {
                // Block up to 641498508000000000. It opens inside a three-hour span, then reaches
                // that span's overlap window ending at 640549008000000000.
                if (ticks < 640548972000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 640549008000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 640682064000000000) {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else if (ticks < 640863468000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 640863504000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 640996560000000000) {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else if (ticks < 641184012000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 641184048000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 641311056000000000) {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                }
            } else if (ticks < 642442032000000000) {
                // Last nested block, up to 642442032000000000, followed by the flat tail.
                if (ticks < 641498544000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 641625552000000000) {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else if (ticks < 641813004000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 641813040000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 641940048000000000) {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else if (ticks < 642127500000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 642127536000000000) {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                } else if (ticks < 642260592000000000) {
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                } else {
                    return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                }
            } else if (ticks < 642575088000000000) {
                // Tail after the blocks: two hours before 642575088000000000, the UTC bound
                // 642574980000000000 plus three hours.
                return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
            } else if (ticks < 642756492000000000) {
                // Three hours up to 642756492000000000, the last UTC bound 642756420000000000 plus
                // two hours.
                return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
            } else if (ticks < 642756528000000000) {
                // Final overlap window, up to 642756528000000000, still read with three hours so
                // the first occurrence wins.
                return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
            } else {
                // Open-ended: any local value from 642756528000000000 on subtracts two hours,
                // mirroring UtcToLocal's final +2 h branch.
                return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
            }
        }
        /// <summary>
        /// Returns, as a Utc DateTime, the first listed bound strictly after the given instant. The
        /// answers are UtcToLocal's bounds except 592954486760000000 and 629245080000000000, where
        /// the shift does not change, plus one fixed value at the end. Because every test is
        /// strict, input exactly on a bound gets the following one: utc ticks 608880600000000000
        /// return 612430740000000000.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current) {
            // Any Kind other than Utc, including Local, is read as this zone's wall clock and
            // converted by LocalToUtc, not by the machine's time zone. Ambiguous and skipped local
            // times therefore take the pre-change offset chosen there.
            if (current.Kind != DateTimeKind.Utc) {
                // The cast is needed because LocalToUtc is an explicit interface implementation
                // and cannot be called by name on the class itself.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            // From here the search mirrors UtcToLocal's layout: an outer test picks a block, then
            // the inner chain returns the first bound above the ticks.
            long ticks = current.Ticks;
            // First block: instants before 625220532000000000. Its answers are the early,
            // irregular bounds.
            if (ticks < 625220532000000000) {
                if (ticks < 606944374760000000) {
                    // Any instant before 606944374760000000, including DateTime.MinValue, gets
                    // this bound. The earlier bound 592954486760000000 only changes the label and
                    // is never returned.
                    return new DateTime(606944374760000000, DateTimeKind.Utc);
                } else if (ticks < 608880600000000000) {
                    return new DateTime(608880600000000000, DateTimeKind.Utc);
                } else if (ticks < 612430740000000000) {
                    // Example: an instant at 610000000000000000 fails the first two tests and gets
                    // 612430740000000000, where UtcToLocal moves from +3 h to +2 h.
                    return new DateTime(612430740000000000, DateTimeKind.Utc);
                } else if (ticks < 612783396000000000) {
                    return new DateTime(612783396000000000, DateTimeKind.Utc);
                } else if (ticks < 612910404000000000) {
                    return new DateTime(612910404000000000, DateTimeKind.Utc);
                } else if (ticks < 613073700000000000) {
                    return new DateTime(613073700000000000, DateTimeKind.Utc);
                } else if (ticks < 613102140000000000) {
                    return new DateTime(613102140000000000, DateTimeKind.Utc);
                } else if (ticks < 624905172000000000) {
                    return new DateTime(624905172000000000, DateTimeKind.Utc);
                } else if (ticks < 625063248000000000) {
                    return new DateTime(625063248000000000, DateTimeKind.Utc);
                } else {
                    // Instants from 625063248000000000 up to this block's outer bound get
                    // 625220532000000000. An instant exactly on 625220532000000000 falls to the
                    // next block and gets 625378608000000000.
                    return new DateTime(625220532000000000, DateTimeKind.Utc);
                }
            } else if (ticks < 626795676000000000) {
                // Second block, up to 626795676000000000. The answers are the three/four-hour
                // bounds in order.
                if (ticks < 625378608000000000) {
                    return new DateTime(625378608000000000, DateTimeKind.Utc);
                } else if (ticks < 625535892000000000) {
                    return new DateTime(625535892000000000, DateTimeKind.Utc);
                } else if (ticks < 625693968000000000) {
                    return new DateTime(625693968000000000, DateTimeKind.Utc);
                } else if (ticks < 625852116000000000) {
                    return new DateTime(625852116000000000, DateTimeKind.Utc);
                } else if (ticks < 626009436000000000) {
                    return new DateTime(626009436000000000, DateTimeKind.Utc);
                } else if (ticks < 626166684000000000) {
                    return new DateTime(626166684000000000, DateTimeKind.Utc);
                } else if (ticks < 626323932000000000) {
                    return new DateTime(626323932000000000, DateTimeKind.Utc);
                } else if (ticks < 626481180000000000) {
                    return new DateTime(626481180000000000, DateTimeKind.Utc);
                } else if (ticks < 626638428000000000) {
                    return new DateTime(626638428000000000, DateTimeKind.Utc);
                } else {
                    return new DateTime(626795676000000000, DateTimeKind.Utc);
                }
            } else if (ticks < 628531380000000000) {
                // Third block, up to 628531380000000000. It includes 627823800000000000 and
                // 628216992000000000, the two steps down from four hours to two.
                if (ticks < 626952924000000000) {
                    return new DateTime(626952924000000000, DateTimeKind.Utc);
                } else if (ticks < 627110172000000000) {
                    return new DateTime(627110172000000000, DateTimeKind.Utc);
                } else if (ticks < 627267420000000000) {
                    return new DateTime(627267420000000000, DateTimeKind.Utc);
                } else if (ticks < 627424668000000000) {
                    return new DateTime(627424668000000000, DateTimeKind.Utc);
                } else if (ticks < 627581916000000000) {
                    return new DateTime(627581916000000000, DateTimeKind.Utc);
                } else if (ticks < 627739164000000000) {
                    return new DateTime(627739164000000000, DateTimeKind.Utc);
                } else if (ticks < 627823800000000000) {
                    return new DateTime(627823800000000000, DateTimeKind.Utc);
                } else if (ticks < 628216992000000000) {
                    return new DateTime(628216992000000000, DateTimeKind.Utc);
                } else if (ticks < 628374168000000000) {
                    return new DateTime(628374168000000000, DateTimeKind.Utc);
                } else {
                    return new DateTime(628531380000000000, DateTimeKind.Utc);
                }
            } else if (ticks < 630134244000000000) {
                // Fourth block, up to 630134244000000000, where 629245080000000000 is left out.
                if (ticks < 628688664000000000) {
                    return new DateTime(628688664000000000, DateTimeKind.Utc);
                } else if (ticks < 628845876000000000) {
                    return new DateTime(628845876000000000, DateTimeKind.Utc);
                } else if (ticks < 629003160000000000) {
                    return new DateTime(629003160000000000, DateTimeKind.Utc);
                } else if (ticks < 629160372000000000) {
                    return new DateTime(629160372000000000, DateTimeKind.Utc);
                } else if (ticks < 629317764000000000) {
                    // Between the tests on 629160372000000000 and 629317764000000000 there is no
                    // test on 629245080000000000. Example: 629200000000000000 goes straight to
                    // 629317764000000000.
                    return new DateTime(629317764000000000, DateTimeKind.Utc);
                } else if (ticks < 629475012000000000) {
                    return new DateTime(629475012000000000, DateTimeKind.Utc);
                } else if (ticks < 629638308000000000) {
                    return new DateTime(629638308000000000, DateTimeKind.Utc);
                } else if (ticks < 629819748000000000) {
                    return new DateTime(629819748000000000, DateTimeKind.Utc);
                } else if (ticks < 629952804000000000) {
                    return new DateTime(629952804000000000, DateTimeKind.Utc);
                } else {
                    return new DateTime(630134244000000000, DateTimeKind.Utc);
                }
            } else if (ticks < 631712772000000000) {
                // Block up to 631712772000000000. From here the answers follow the regular
                // two/three-hour bounds one for one.
                if (ticks < 630267300000000000) {
                    return new DateTime(630267300000000000, DateTimeKind.Utc);
                } else if (ticks < 630448740000000000) {
                    return new DateTime(630448740000000000, DateTimeKind.Utc);
                } else if (ticks < 630581796000000000) {
                    return new DateTime(630581796000000000, DateTimeKind.Utc);
                } else if (ticks < 630769284000000000) {
                    return new DateTime(630769284000000000, DateTimeKind.Utc);
                } else if (ticks < 630896292000000000) {
                    return new DateTime(630896292000000000, DateTimeKind.Utc);
                } else if (ticks < 631083780000000000) {
                    return new DateTime(631083780000000000, DateTimeKind.Utc);
                } else if (ticks < 631210788000000000) {
                    return new DateTime(631210788000000000, DateTimeKind.Utc);
                } else if (ticks < 631398276000000000) {
                    return new DateTime(631398276000000000, DateTimeKind.Utc);
                } else if (ticks < 631531332000000000) {
                    return new DateTime(631531332000000000, DateTimeKind.Utc);
                } else {
                    return new DateTime(631712772000000000, DateTimeKind.Utc);
                }
            } else if (ticks < 633291300000000000) {
                // Block up to 633291300000000000, same one-for-one order.
                if (ticks < 631845828000000000) {
                    return new DateTime(631845828000000000, DateTimeKind.Utc);
                } else if (ticks < 632027268000000000) {
                    return new DateTime(632027268000000000, DateTimeKind.Utc);
                } else if (ticks < 632160324000000000) {
                    return new DateTime(632160324000000000, DateTimeKind.Utc);
                } else if (ticks < 632347812000000000) {
                    return new DateTime(632347812000000000, DateTimeKind.Utc);
                } else if (ticks < 632474820000000000) {
                    return new DateTime(632474820000000000, DateTimeKind.Utc);
                } else if (ticks < 632662308000000000) {
                    return new DateTime(632662308000000000, DateTimeKind.Utc);
                } else if (ticks < 632789316000000000) {
                    return new DateTime(632789316000000000, DateTimeKind.Utc);
                } else if (ticks < 632976804000000000) {
                    return new DateTime(632976804000000000, DateTimeKind.Utc);
                } else if (ticks < 633103812000000000) {
                    return new DateTime(633103812000000000, DateTimeKind.Utc);
                } else {
                    return new DateTime(633291300000000000, DateTimeKind.Utc);
                }
            } else if (ticks < 634869828000000000) {
                // Block up to 634869828000000000. Input exactly on 634869828000000000 is not in
                // this block; the next block answers it with 635002884000000000.
                if (ticks < 633424356000000000) {
                    return new DateTime(633424356000000000, DateTimeKind.Utc);
                } else if (ticks < 633605796000000000) {
                    return new DateTime(633605796000000000, DateTimeKind.Utc);
                } else if (ticks < 633738852000000000) {
                    return new DateTime(633738852000000000, DateTimeKind.Utc);
                } else if (ticks < 633920292000000000) {
                    return new DateTime(633920292000000000, DateTimeKind.Utc);
                } else if (ticks < 634053348000000000) {
                    return new DateTime(634053348000000000, DateTimeKind.Utc);
                } else if (ticks < 634240836000000000) {
                    return new DateTime(634240836000000000, DateTimeKind.Utc);
                } else if (ticks < 634367844000000000) {
                    return new DateTime(634367844000000000, DateTimeKind.Utc);
                } else if (ticks < 634555332000000000) {
                    return new DateTime(634555332000000000, DateTimeKind.Utc);
                } else if (ticks < 634682340000000000) {
                    return new DateTime(634682340000000000, DateTimeKind.Utc);
                } else {
                    return new DateTime(634869828000000000, DateTimeKind.Utc);
                }
            } else if (ticks < 636448356000000000) {
                // Block up to 636448356000000000. Example: UTC 635000000000000000 passes the outer
                // test and returns here.
                if (ticks < 635002884000000000) {
                    // That example gets 635002884000000000, where UtcToLocal switches from +2 h to
                    // +3 h.
                    return new DateTime(635002884000000000, DateTimeKind.Utc);
                } else if (ticks < 635184324000000000) {
                    return new DateTime(635184324000000000, DateTimeKind.Utc);
                } else if (ticks < 635317380000000000) {
                    return new DateTime(635317380000000000, DateTimeKind.Utc);
                } else if (ticks < 635498820000000000) {
                    return new DateTime(635498820000000000, DateTimeKind.Utc);
                } else if (ticks < 635631876000000000) {
                    return new DateTime(635631876000000000, DateTimeKind.Utc);
                } else if (ticks < 635813316000000000) {
                    return new DateTime(635813316000000000, DateTimeKind.Utc);
                } else if (ticks < 635946372000000000) {
                    return new DateTime(635946372000000000, DateTimeKind.Utc);
                } else if (ticks < 636133860000000000) {
                    return new DateTime(636133860000000000, DateTimeKind.Utc);
                } else if (ticks < 636260868000000000) {
                    return new DateTime(636260868000000000, DateTimeKind.Utc);
                } else {
                    return new DateTime(636448356000000000, DateTimeKind.Utc);
                }
            } else if (ticks < 638026884000000000) {
                // Block up to 638026884000000000, same pattern.
                if (ticks < 636575364000000000) {
                    return new DateTime(636575364000000000, DateTimeKind.Utc);
                } else if (ticks < 636762852000000000) {
                    return new DateTime(636762852000000000, DateTimeKind.Utc);
                } else if (ticks < 636895908000000000) {
                    return new DateTime(636895908000000000, DateTimeKind.Utc);
                } else if (ticks < 637077348000000000) {
                    return new DateTime(637077348000000000, DateTimeKind.Utc);
                } else if (ticks < 637210404000000000) {
                    return new DateTime(637210404000000000, DateTimeKind.Utc);
                } else if (ticks < 637391844000000000) {
                    return new DateTime(637391844000000000, DateTimeKind.Utc);
                } else if (ticks < 637524900000000000) {
                    return new DateTime(637524900000000000, DateTimeKind.Utc);
                } else if (ticks < 637712388000000000) {
                    return new DateTime(637712388000000000, DateTimeKind.Utc);
                } else if (ticks < 637839396000000000) {
                    return new DateTime(637839396000000000, DateTimeKind.Utc);
                } else {
                    return new DateTime(638026884000000000, DateTimeKind.Utc);
                }
            } else if (ticks < 639605412000000000) {
                // Block up to 639605412000000000, same pattern.
                if (ticks < 638153892000000000) {
                    return new DateTime(638153892000000000, DateTimeKind.Utc);
                } else if (ticks < 638341380000000000) {
                    return new DateTime(638341380000000000, DateTimeKind.Utc);
                } else if (ticks < 638474436000000000) {
                    return new DateTime(638474436000000000, DateTimeKind.Utc);
                } else if (ticks < 638655876000000000) {
                    return new DateTime(638655876000000000, DateTimeKind.Utc);
                } else if (ticks < 638788932000000000) {
                    return new DateTime(638788932000000000, DateTimeKind.Utc);
                } else if (ticks < 638970372000000000) {
                    return new DateTime(638970372000000000, DateTimeKind.Utc);
                } else if (ticks < 639103428000000000) {
                    return new DateTime(639103428000000000, DateTimeKind.Utc);
                } else if (ticks < 639284868000000000) {
                    return new DateTime(639284868000000000, DateTimeKind.Utc);
                } else if (ticks < 639417924000000000) {
                    return new DateTime(639417924000000000, DateTimeKind.Utc);
                } else {
                    return new DateTime(639605412000000000, DateTimeKind.Utc);
                }
            } else if (ticks < 641183940000000000) {
                // Block up to 641183940000000000, same pattern.
                if (ticks < 639732420000000000) {
                    return new DateTime(639732420000000000, DateTimeKind.Utc);
                } else if (ticks < 639919908000000000) {
                    return new DateTime(639919908000000000, DateTimeKind.Utc);
                } else if (ticks < 640046916000000000) {
                    return new DateTime(640046916000000000, DateTimeKind.Utc);
                } else if (ticks < 640234404000000000) {
                    return new DateTime(640234404000000000, DateTimeKind.Utc);
                } else if (ticks < 640367460000000000) {
                    return new DateTime(640367460000000000, DateTimeKind.Utc);
                } else if (ticks < 640548900000000000) {
                    return new DateTime(640548900000000000, DateTimeKind.Utc);
                } else if (ticks < 640681956000000000) {
                    return new DateTime(640681956000000000, DateTimeKind.Utc);
                } else if (ticks < 640863396000000000) {
                    return new DateTime(640863396000000000, DateTimeKind.Utc);
                } else if (ticks < 640996452000000000) {
                    return new DateTime(640996452000000000, DateTimeKind.Utc);
                } else {
                    return new DateTime(641183940000000000, DateTimeKind.Utc);
                }
            } else if (ticks < 642756420000000000) {
                // Last block, ending at 642756420000000000, the final bound in UtcToLocal.
                if (ticks < 641310948000000000) {
                    return new DateTime(641310948000000000, DateTimeKind.Utc);
                } else if (ticks < 641498436000000000) {
                    return new DateTime(641498436000000000, DateTimeKind.Utc);
                } else if (ticks < 641625444000000000) {
                    return new DateTime(641625444000000000, DateTimeKind.Utc);
                } else if (ticks < 641812932000000000) {
                    return new DateTime(641812932000000000, DateTimeKind.Utc);
                } else if (ticks < 641939940000000000) {
                    return new DateTime(641939940000000000, DateTimeKind.Utc);
                } else if (ticks < 642127428000000000) {
                    return new DateTime(642127428000000000, DateTimeKind.Utc);
                } else if (ticks < 642260484000000000) {
                    return new DateTime(642260484000000000, DateTimeKind.Utc);
                } else if (ticks < 642441924000000000) {
                    return new DateTime(642441924000000000, DateTimeKind.Utc);
                } else if (ticks < 642574980000000000) {
                    return new DateTime(642574980000000000, DateTimeKind.Utc);
                } else {
                    return new DateTime(642756420000000000, DateTimeKind.Utc);
                }
            } else {
                // The fixed answer for every instant from 642756420000000000 on. It is not one of
                // UtcToLocal's bounds. It equals the last UTC threshold, 6216818400, under the
                // fixed shift that links those seconds to these ticks.
                return new DateTime(642815064000000000, DateTimeKind.Utc);
            }
        }
        /// <summary>
        /// A constant returned on every call. The string literal is interned, so each call returns
        /// the same instance.
        /// </summary>
        public string TimeZoneId {
            get {
                return "157";
            }
        }
        /// <summary>
        /// "Europe/Kiev" uses the Area/Location form of the IANA time zone database. Neither this
        /// name nor TimeZoneId is derived from the tables in this class.
        /// </summary>
        public string TimeZoneName {
            get {
                return "Europe/Kiev";
            }
        }
        /// <summary>
        /// Lazily builds and caches the UTC threshold list using double-checked locking on
        /// _lockUtcObj.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds() {
            // Fast path: once the list is stored, callers return it without taking the lock.
            if (_utcThresholds == null) {
                lock (_lockUtcObj) {
                    // Checked again inside the lock because another thread may have stored the
                    // list while this one waited. Without this second check, the list could be
                    // built twice and one copy thrown away.
                    if (_utcThresholds == null) {
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            // All callers on the same instance get the same read-only list object. Separate
            // Converter157 instances each build their own copy, because the cache is an instance
            // field.
            return _utcThresholds;
        }
        /// <summary>
        /// Builds one entry per UTC transition point, in ascending order, each pairing a seconds
        /// value with a single offset and label. Each seconds value is the instant UtcToLocal stops
        /// using that offset: add 58064688000, then multiply by 10,000,000, to get its tick bound.
        /// Example: 2823372000 becomes 608880600000000000, where UtcToLocal moves from +2 h to +3
        /// h.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds() {
            // Filled in strictly ascending order of the seconds values. Nothing sorts or keys the
            // entries later, so the order they are added in is the order readers see.
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            // The 7324 offset matches UtcToLocal's 73240000000-tick shift, since a tick is 100
            // nanoseconds.
            offsets.Add(new TimeZoneOffset(7324, "LMT"));
            // First entry, labelled "LMT", ending at 1230760676: under the fixed shift,
            // UtcToLocal's first bound, 592954486760000000.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1230760676L, offsets);
            thresholds.Add(threshold);
            // A new list is created for every entry, so no two thresholds are given the same List
            // object. Clearing and reusing one list would instead leave every entry pointing at
            // the same changing list.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7324, "KMT"));
            // Same 7324 offset, labelled "KMT", ending at 2629749476, the bound
            // 606944374760000000. Together with the entry above, this matches the two equal-shift
            // intervals at the start of UtcToLocal.
            threshold = new TimeZoneThreshold(2629749476L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 7200 "EET-2" ends at 2823372000, where UtcToLocal moves to three hours. From this
            // entry on, every offset in the list is a whole number of hours.
            threshold = new TimeZoneThreshold(2823372000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            // 10800 "MSK-3" ends at 3178386000, the bound 612430740000000000, where the shift
            // falls to two hours.
            threshold = new TimeZoneThreshold(3178386000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // The "CEST" and "CET" entries alternate 7200 and 3600 at 3213651600, 3226352400,
            // 3242682000 and 3245526000. They match UtcToLocal's four intervals of two, one, two
            // and one hours.
            threshold = new TimeZoneThreshold(3213651600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3226352400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3242682000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3245526000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            // 10800 "MSK-3" ends at 4425829200, the bound 624905172000000000. The span between
            // this entry and the one before matches the long three-hour interval in UtcToLocal.
            threshold = new TimeZoneThreshold(4425829200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            // From here "MSD-4" (14400) and "MSK-3" (10800) alternate, the three/four-hour pattern
            // of UtcToLocal's second and third blocks.
            threshold = new TimeZoneThreshold(4441636800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            threshold = new TimeZoneThreshold(4457365200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            threshold = new TimeZoneThreshold(4473172800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            threshold = new TimeZoneThreshold(4488901200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            threshold = new TimeZoneThreshold(4504708800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            threshold = new TimeZoneThreshold(4520523600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            // Consecutive ends in this run are about half a year apart: 4536255600 minus
            // 4520523600 is 15732000 seconds, or 182 days and two hours.
            threshold = new TimeZoneThreshold(4536255600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            threshold = new TimeZoneThreshold(4551980400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            threshold = new TimeZoneThreshold(4567705200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            threshold = new TimeZoneThreshold(4583430000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            threshold = new TimeZoneThreshold(4599154800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            threshold = new TimeZoneThreshold(4614879600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            threshold = new TimeZoneThreshold(4630604400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            threshold = new TimeZoneThreshold(4646329200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            threshold = new TimeZoneThreshold(4662054000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            threshold = new TimeZoneThreshold(4677778800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            threshold = new TimeZoneThreshold(4693503600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            threshold = new TimeZoneThreshold(4709228400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            // The last "MSD-4" entry ends at 4717692000, where UtcToLocal drops from four hours to
            // three. The next entry relabels the three-hour offset "EEST-3".
            threshold = new TimeZoneThreshold(4717692000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // "EEST-3" (10800) ends at 4757011200 and is followed by "EET-2" (7200). From here the
            // list alternates these two labels, matching the two/three-hour alternation that fills
            // the rest of UtcToLocal.
            threshold = new TimeZoneThreshold(4757011200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4772728800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4788450000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4804178400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4819899600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4835628000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4851349200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // Two consecutive "EET-2" entries with the same 7200 offset, ending at 4859820000 and
            // 4867088400. They match UtcToLocal's split at 629245080000000000, where both sides
            // add two hours.
            threshold = new TimeZoneThreshold(4859820000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4867088400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // From here each pair is an "EEST-3" entry followed by an "EET-2" entry. Example:
            // 4882813200 maps to 628374168000000000 and 4899142800 to 628531380000000000.
            threshold = new TimeZoneThreshold(4882813200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4899142800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4917286800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4930592400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4948736400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4962042000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4980186000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4993491600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // The gap inside each pair varies. 5024941200 minus 5012240400 is 12700800 seconds,
            // but 4993491600 minus 4980186000 is 13305600. A fixed step cannot reproduce the list.
            threshold = new TimeZoneThreshold(5012240400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5024941200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5043690000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5056390800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5075139600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5088445200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5106589200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5119894800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5138038800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5151344400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5170093200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5182794000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5201542800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5214243600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5232992400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5245693200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5264442000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5277747600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5295891600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5309197200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5327341200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5340646800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5359395600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5372096400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // Same pairing. 5390845200 maps to 636133860000000000, the outer bound of one
            // UtcToLocal block.
            threshold = new TimeZoneThreshold(5390845200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5403546000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5422294800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5435600400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5453744400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5467050000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5485194000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5498499600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5516643600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5529949200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5548698000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5561398800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5580147600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5592848400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5611597200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5624902800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5643046800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5656352400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5674496400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5687802000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5706550800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5719251600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5738000400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5750701200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5769450000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5782755600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // Same pairing. Each seconds value here has a tick twin among GetNextDSTChange's
            // answers.
            threshold = new TimeZoneThreshold(5800899600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5814205200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5832349200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5845654800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5863798800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5877104400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5895853200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5908554000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5927302800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5940003600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5958752400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5972058000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5990202000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6003507600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6021651600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6034957200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6053706000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6066406800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6085155600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6097856400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6116605200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6129306000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6148054800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6161360400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6179504400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6192810000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // Last "EEST-3" entry, ending at 6210954000, which maps to 642756420000000000, the
            // final bound in UtcToLocal.
            threshold = new TimeZoneThreshold(6210954000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // Final entry: "EET-2" ending at 6216818400. Under the same shift this equals
            // 642815064000000000, the fixed value GetNextDSTChange returns at the end. UtcToLocal
            // adds two hours on both sides of it.
            threshold = new TimeZoneThreshold(6216818400L, offsets);
            thresholds.Add(threshold);
            // ReadOnlyCollection wraps the list without copying it. The builder keeps no other
            // reference to thresholds, so the list is not changed after it is returned.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }
        /// <summary>
        /// Same double-checked lazy cache as GetUtcThresholds, with its own lock object, so
        /// building one list never waits for the other.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds() {
            if (_localThresholds == null) {
                lock (_lockLocalObj) {
                    // Second check inside the lock so that threads which queued behind the first
                    // builder reuse its result.
                    if (_localThresholds == null) {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            return _localThresholds;
        }
        /// <summary>
        /// Local-time counterpart of the UTC list. Take a UTC end u where offset a gives way to
        /// offset b: the single-offset entry ends at u + b. If b is smaller than a, a second entry
        /// listing both offsets, earlier first, follows and ends at u + a. If b is larger, the
        /// skipped local times stay inside the single-offset entry.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds() {
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7324, "LMT"));
            // 1230768000 is the UTC end 1230760676 plus 7324 seconds. The next offset is also
            // 7324, so no overlap entry follows.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1230768000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7324, "KMT"));
            // "KMT" alone ends at 2629756676, the UTC end 2629749476 plus the next offset, 7200.
            threshold = new TimeZoneThreshold(2629756676L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7324, "KMT"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // Both offsets, earlier first, for the 124 seconds from 2629756676 to 2629756800 (the
            // UTC end plus 7324). LocalToUtc's branch ending at 606944448000000000 covers the same
            // window and uses the first offset.
            threshold = new TimeZoneThreshold(2629756800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // "EET-2" ends at 2823382800, the UTC end 2823372000 plus the next offset, 10800. The
            // hour from 2823379200 to 2823382800 never appears on a wall clock but sits inside
            // this entry.
            threshold = new TimeZoneThreshold(2823382800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            // "MSK-3" alone ends at 3178393200, the UTC end 3178386000 plus the next offset, 7200,
            // because the clock goes back one hour here.
            threshold = new TimeZoneThreshold(3178393200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // The hour from 3178393200 to 3178396800 occurs twice, so it lists "MSK-3" before
            // "CEST". Its tick twin is LocalToUtc's window ending at 612430848000000000.
            threshold = new TimeZoneThreshold(3178396800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // Same pattern for the two-to-one-hour step at UTC 3213651600: "CEST" alone until
            // 3213655200, then a one-hour window until 3213658800.
            threshold = new TimeZoneThreshold(3213655200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3213658800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // "CET" ends at 3226359600, the UTC end 3226352400 plus the next 7200. This is a
            // forward step, so no two-offset entry follows.
            threshold = new TimeZoneThreshold(3226359600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3242685600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // A back-step again, 7200 to 3600, at UTC 3242682000: the two-offset entry spans
            // 3242685600 to 3242689200.
            threshold = new TimeZoneThreshold(3242689200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // "CET" ends at 3245536800, the UTC end 3245526000 plus 10800. Because the offset
            // jumps from 3600 to 10800, two hours of local time, 3245529600 to 3245536800, are
            // skipped.
            threshold = new TimeZoneThreshold(3245536800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            // "MSK-3" ends at 4425843600, the UTC end 4425829200 plus the next 14400.
            threshold = new TimeZoneThreshold(4425843600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            threshold = new TimeZoneThreshold(4441647600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            // First four-to-three-hour back-step: "MSD-4" alone ends at 4441647600, then the
            // one-hour window to 4441651200 lists 14400 before 10800.
            threshold = new TimeZoneThreshold(4441651200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            threshold = new TimeZoneThreshold(4457379600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            threshold = new TimeZoneThreshold(4473183600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            threshold = new TimeZoneThreshold(4473187200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            // Each following cycle repeats three entries. "MSK-3" ends at its UTC end plus four
            // hours, "MSD-4" ends at the next UTC end plus three hours, and the two-offset entry
            // ends one hour later. Example: 4488901200 plus 14400 gives 4488915600.
            threshold = new TimeZoneThreshold(4488915600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            threshold = new TimeZoneThreshold(4504719600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            threshold = new TimeZoneThreshold(4504723200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            // Same cycle: 4520523600 plus 14400 gives 4520538000.
            threshold = new TimeZoneThreshold(4520538000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            threshold = new TimeZoneThreshold(4536266400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            threshold = new TimeZoneThreshold(4536270000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            threshold = new TimeZoneThreshold(4551994800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            threshold = new TimeZoneThreshold(4567716000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            threshold = new TimeZoneThreshold(4567719600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            threshold = new TimeZoneThreshold(4583444400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            threshold = new TimeZoneThreshold(4599165600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            threshold = new TimeZoneThreshold(4599169200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            threshold = new TimeZoneThreshold(4614894000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            threshold = new TimeZoneThreshold(4630615200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            threshold = new TimeZoneThreshold(4630618800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            threshold = new TimeZoneThreshold(4646343600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            threshold = new TimeZoneThreshold(4662064800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            threshold = new TimeZoneThreshold(4662068400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            threshold = new TimeZoneThreshold(4677793200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            threshold = new TimeZoneThreshold(4693514400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            threshold = new TimeZoneThreshold(4693518000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            threshold = new TimeZoneThreshold(4709242800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            threshold = new TimeZoneThreshold(4717702800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // Last "MSD-4" entry. The two-offset window pairs 14400 with 10800 labelled "EEST-3"
            // rather than "MSK-3", and ends at 4717706400. The offset change is still one hour;
            // only the label differs.
            threshold = new TimeZoneThreshold(4717706400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4757018400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // Three-to-two-hour back-step at UTC 4757011200: "EEST-3" alone until 4757018400, then
            // both offsets until 4757022000. Its tick twin is 628217064000000000 to
            // 628217100000000000 in LocalToUtc.
            threshold = new TimeZoneThreshold(4757022000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // "EET-2" ends at 4772739600, the UTC end 4772728800 plus 10800. This is a forward
            // step, so there is only one entry.
            threshold = new TimeZoneThreshold(4772739600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4788457200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4788460800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4804189200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4819906800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4819910400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4835638800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4851356400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4851360000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4859827200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // Two "EET-2" entries in a row, ending at 4859827200 and 4867099200. The offset is
            // 7200 on both sides of UTC 4859820000, so there is neither a gap nor an overlap.
            // LocalToUtc mirrors this split at 629245152000000000.
            threshold = new TimeZoneThreshold(4867099200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4882820400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // From here the yearly pattern is fixed. "EEST-3" ends at its UTC end plus 7200, and a
            // two-offset entry runs one more hour. "EET-2" then ends at the next UTC end plus
            // 10800. Example: UTC 4882813200 gives 4882820400 and 4882824000.
            threshold = new TimeZoneThreshold(4882824000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4899153600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4917294000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4917297600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4930603200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4948743600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4948747200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4962052800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4980193200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4980196800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4993502400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5012247600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5012251200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5024952000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5043697200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5043700800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5056401600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5075146800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5075150400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5088456000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5106596400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5106600000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5119905600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5138046000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5138049600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5151355200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5170100400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5170104000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5182804800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5201550000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5201553600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5214254400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // Same cycle: 5232992400 gives 5232999600 and 5233003200. In ticks the window's end is
            // 632976912000000000, a LocalToUtc block edge.
            threshold = new TimeZoneThreshold(5232999600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5233003200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5245704000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5264449200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5264452800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5277758400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5295898800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5295902400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5309208000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5327348400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5327352000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5340657600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5359402800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5359406400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5372107200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5390852400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5390856000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5403556800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5422302000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5422305600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5435611200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5453751600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5453755200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5467060800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5485201200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5485204800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5498510400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5516650800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5516654400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5529960000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5548705200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5548708800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5561409600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5580154800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5580158400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5592859200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5611604400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5611608000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5624913600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5643054000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5643057600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5656363200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5674503600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5674507200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5687812800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // Same cycle: UTC 5706550800 gives "EEST-3" up to 5706558000 and the window up to
            // 5706561600.
            threshold = new TimeZoneThreshold(5706558000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5706561600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5719262400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5738007600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5738011200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5750712000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5769457200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5769460800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5782766400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5800906800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5800910400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5814216000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5832356400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5832360000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5845665600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5863806000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5863809600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5877115200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5895860400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5895864000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5908564800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // Same cycle, with the window from 5927310000 to 5927313600.
            threshold = new TimeZoneThreshold(5927310000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5927313600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5940014400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5958759600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5958763200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5972068800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5990209200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5990212800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6003518400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6021658800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6021662400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6034968000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6053713200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6053716800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6066417600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6085162800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6085166400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6097867200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6116612400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6116616000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6129316800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6148062000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // Same cycle: UTC 6148054800 gives 6148062000 and 6148065600. The following "EET-2"
            // ends at 6161360400 plus 10800.
            threshold = new TimeZoneThreshold(6148065600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6161371200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6179511600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6179515200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6192820800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6210961200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6210964800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // Last local entry: "EET-2" ending at 6216825600, which is the last UTC end,
            // 6216818400, plus its own 7200, since no later offset is listed.
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            thresholds.Add(threshold);
            // Wrapped read-only like the UTC list; the local list is separate from it, built on
            // its own first call.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }
        /// <summary>
        /// Built lazily, once per instance, by passing this converter to TimeZoneThresholdInfo. It
        /// uses the same double-checked locking as the two lists, with a separate lock object.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo {
            get {
                if (_infoObj == null) {
                    lock (_lockInfoObj) {
                        if (_infoObj == null) {
                            // The field is assigned only after the constructor returns. A caller
                            // that enters the lock afterwards sees the stored object and does not
                            // build another.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }
        /// <summary>
        /// Guards only the first build of _utcThresholds. It is readonly, so the object used for
        /// locking never changes.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Null until the first GetUtcThresholds call, then the same read-only list for the rest of
        /// this instance's life.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds = null;
        /// <summary>
        /// Guards only the first build of _localThresholds, independently of the UTC lock.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Null until the first GetLocalThresholds call, then the cached local list.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds = null;
        /// <summary>
        /// Guards creation of _infoObj only.
        /// </summary>
        private readonly object _lockInfoObj = new object();
        /// <summary>
        /// Null until ThresholdInfo is first read, then the single TimeZoneThresholdInfo for this
        /// instance.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj = null;
    }
}
