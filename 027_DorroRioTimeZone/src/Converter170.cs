/*
 * Maps between UTC and local wall-clock time for one fixed zone whose offset is always one of
 * three values: 4760 seconds, one hour or two hours. UtcToLocal, LocalToUtc and GetNextDSTChange
 * each search their own hard-coded, nested if-chain of tick boundaries, so the three chains must
 * agree with one another and with the two threshold tables. InitializeUtcThresholds and
 * InitializeLocalThresholds build those tables the first time they are asked for, and each table
 * is cached in an instance field behind its own lock object. ThresholdInfo wraps the converter
 * itself in the same way. GetNextDSTChange calls LocalToUtc for any input whose Kind is not Utc.
 */
namespace DorroRio.TimeZone {
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Every member reads constant data. The conversion methods keep no state, and the only mutable
    /// fields are three caches that go from null to a value once. The interface members are
    /// implemented explicitly, so code holding a Converter170 reference must cast to ITimeConverter
    /// or ITimeZoneThresholdInfoProvider before calling them. That is why GetNextDSTChange casts
    /// this before it calls LocalToUtc.
    /// </summary>
    internal sealed class Converter170 : ITimeConverter, ITimeZoneThresholdInfoProvider {
        /// <summary>
        /// Null until the first call to GetUtcThresholds, then the ReadOnlyCollection returned by
        /// InitializeUtcThresholds. It is assigned only inside the lock on _lockUtcObj and is never
        /// reset, so every later call returns the same instance.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Null until the first call to GetLocalThresholds, then the collection built by
        /// InitializeLocalThresholds. It follows the same assign-once rule as _utcThresholds but
        /// under its own lock, _lockLocalObj, so the two tables fill independently of each other.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Cached result of the ThresholdInfo getter, created once with this converter passed to
        /// the TimeZoneThresholdInfo constructor. It is assigned only under _lockInfoObj, and
        /// afterwards the same object is handed to every caller.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Returns the same literal on every read; string literals are interned in C#, so no
        /// allocation happens per call. It is a public property rather than an explicit interface
        /// member, so it can be read through a plain Converter170 reference without a cast.
        /// </summary>
        public string TimeZoneId {
            get { return "170"; }
        }
        
        /// <summary>
        /// A fixed display name that pairs with TimeZoneId. None of the conversion or threshold
        /// methods in this class reads either string, so changing them leaves every computed offset
        /// and boundary untouched.
        /// </summary>
        public string TimeZoneName {
            get { return "Europe/Tirane"; }
        }
        
        /// <summary>
        /// Uses only the raw tick count of the argument, so its Kind is ignored and a Local value
        /// is treated as if it were UTC. The result adds one of three fixed offsets and is marked
        /// Unspecified, which means GetNextDSTChange will pass it through LocalToUtc rather than
        /// read it as UTC. Ticks are 100 ns units, so 36000000000 is 3600 s, 72000000000 is 7200 s
        /// and 47600000000 is 4760 s. An input within the added offset of DateTime.MaxValue makes
        /// the DateTime constructor throw ArgumentOutOfRangeException.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc) {
            // Every test below is a strict less-than, so a value exactly on a boundary already
            // gets the offset of the span that starts there. For example, t = 612032508000000000
            // fails the test against that same number and receives two hours, not one.
            long t = utc.Ticks;
            // The outer tests split the timeline into blocks whose upper edge is also the first
            // edge of the next block. Inside a block the tests run in ascending order, and the
            // first one that passes names the span. Boundaries must stay sorted, and they must
            // match GetNextDSTChange and InitializeUtcThresholds; otherwise conversions, reported
            // changes and the tables disagree. This first block covers everything below
            // 623354364000000000.
            if (t < 623354364000000000L) {
                // Everything before 603683664400000000, including DateTime.MinValue, gets the 4760
                // s offset. For example, t = 0 becomes 47600000000, which is one hour, nineteen
                // minutes and twenty seconds after the minimum.
                if (t < 603683664400000000L) {
                    return new DateTime(t + 47600000000L, DateTimeKind.Unspecified);
                }
                // From 603683664400000000 the offset drops to one hour, so the clock reading moves
                // back by 1160 s at that instant. One tick before the boundary maps to
                // 603683711999999999; the boundary itself maps to 603683700400000000, which is
                // 11600000000 ticks lower.
                if (t < 612032508000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                // The first two-hour span. Worked example: t = 612500000000000000 fails the tests
                // against 603683664400000000 and 612032508000000000, passes the test against
                // 612783396000000000, and returns 612500072000000000.
                if (t < 612783396000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                // Back to one hour until 612910404000000000. The two-hour span that follows is
                // short: 10368000000000 ticks, which is 1036800 s or exactly 12 days.
                if (t < 612910404000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                // Inputs in [612910404000000000, 612920772000000000) land here and get two hours.
                // GetNextDSTChange reports both edges of this 12-day span as separate changes.
                if (t < 612920772000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                // A long one-hour span runs from 612920772000000000 to 622724508000000000 with no
                // change inside it. Any input in between gets one hour, and GetNextDSTChange jumps
                // straight to 622724508000000000.
                if (t < 622724508000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                // Two hours from 622724508000000000. The matching edge in LocalToUtc is
                // 622724580000000000, which is this boundary plus two hours. That is where the
                // local hour skipped by the forward switch ends.
                if (t < 622854936000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 623037276000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                // The alternation continues. The two-hour span ends at 623170296000000000, and the
                // block's final return covers the one-hour span from there up to the outer bound.
                if (t < 623170296000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                // No test is needed here: reaching this return means t is at least
                // 623170296000000000 and below the outer bound 623354364000000000. A block's last
                // span therefore always ends at its outer bound, and that bound doubles as the
                // first edge of the next block.
                return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
            }
            // Second block, [623354364000000000, 624926844000000000). It opens with two hours
            // because the previous block ended with one hour, and the spans keep alternating. The
            // spacing is not yet regular: 623487384000000000 minus 623354364000000000 is
            // 133020000000000 ticks, about 154 days.
            if (t < 624926844000000000L) {
                if (t < 623487384000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 623674908000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 623801880000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 623988540000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 624116376000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 624303036000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 624430872000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 624617532000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 624750552000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                // The second block closes with one hour for [624750552000000000,
                // 624926844000000000), so the third block starts with two hours again.
                return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
            }
            // Third block, below 626324004000000000. It is the only block in which two consecutive
            // spans both return two hours, at the boundaries 625930776000000000 and
            // 626009508000000000. The offset therefore does not change at the first of those two
            // boundaries.
            if (t < 626324004000000000L) {
                if (t < 625059864000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 625247388000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 625380408000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 625550652000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 625694040000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 625852188000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                // Two hours up to 625930776000000000, and the next test also returns two hours, so
                // crossing this boundary changes nothing in the result. It matches two consecutive
                // CEST entries in InitializeUtcThresholds. GetNextDSTChange has no stop here; for
                // inputs in this stretch it reports 626009508000000000.
                if (t < 625930776000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                // Second half of the split two-hour stretch. The offset returns to one hour at
                // 626009508000000000, and LocalToUtc places the repeated local hour right after
                // it, from 626009544000000000 to 626009580000000000.
                if (t < 626009508000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                // From 626009508000000000 onward, each boundary in the rest of this block lies
                // 157248000000000 ticks, which is 182 days, after the previous one. In UTC, the
                // one-hour and two-hour spans therefore have equal length.
                if (t < 626166756000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                // Two hours from 626166756000000000 up to the block edge 626324004000000000. The
                // next block opens with one hour.
                return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
            }
            // Fourth block, [626324004000000000, 627902532000000000). Every span is
            // 157248000000000 ticks (182 days) long except the last one. That final two-hour span,
            // from 627739236000000000 to 627902532000000000, is 163296000000000 ticks, which is
            // 189 days.
            if (t < 627902532000000000L) {
                if (t < 626481252000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 626638500000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 626795748000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 626952996000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 627110244000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 627267492000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 627424740000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 627581988000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 627739236000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                // This is the 189-day two-hour span. 182 and 189 are both whole numbers of weeks,
                // so each boundary here falls on the same weekday as the one before it.
                return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
            }
            // Fifth block, [627902532000000000, 629475012000000000). All ten spans are
            // 157248000000000 ticks (182 days), starting with one hour at 627902532000000000 and
            // ending with two hours up to 629475012000000000.
            if (t < 629475012000000000L) {
                if (t < 628059780000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 628217028000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 628374276000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 628531524000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 628688772000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 628846020000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 629003268000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 629160516000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 629317764000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                // Two hours from 629317764000000000 to 629475012000000000, the last of the 182-day
                // spans. The next block opens with a one-hour span of 189 days.
                return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
            }
            // Sixth block, [629475012000000000, 631083780000000000). Span lengths vary from here
            // on: the first one-hour span is 163296000000000 ticks (189 days). After it, two-hour
            // spans of 181440000000000 ticks (210 days) alternate with one-hour spans of
            // 133056000000000 ticks (154 days).
            if (t < 631083780000000000L) {
                if (t < 629638308000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 629819748000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 629952804000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 630134244000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 630267300000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 630448740000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 630581796000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                // Near the end of the sixth block the lengths change to 187488000000000 ticks (217
                // days) at two hours and 127008000000000 ticks (147 days) at one hour. These are
                // 31 and 21 whole weeks, just as 210 and 154 days are 30 and 22 weeks.
                if (t < 630769284000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 630896292000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
            }
            // Seventh block, [631083780000000000, 632662308000000000). Every span is 147 or 154
            // days at one hour and 210 or 217 days at two hours. For example, the first one-hour
            // span runs 127008000000000 ticks, from 631083780000000000 to 631210788000000000.
            if (t < 632662308000000000L) {
                if (t < 631210788000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 631398276000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 631531332000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 631712772000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 631845828000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 632027268000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 632160324000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 632347812000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 632474820000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
            }
            // Eighth block, [632662308000000000, 634240836000000000). It opens with a 147-day
            // one-hour span ending at 632789316000000000. The spans that follow are again whole
            // weeks: 217, 147, 217, 154, 210, 154, 210, 154 and 217 days.
            if (t < 634240836000000000L) {
                if (t < 632789316000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 632976804000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 633103812000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 633291300000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 633424356000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 633605796000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 633738852000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 633920292000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 634053348000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
            }
            // Ninth block, [634240836000000000, 635813316000000000). The first span is one hour of
            // 127008000000000 ticks, ending at 634367844000000000, and the alternation continues
            // with whole-week lengths.
            if (t < 635813316000000000L) {
                if (t < 634367844000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 634555332000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 634682340000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 634869828000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 635002884000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 635184324000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 635317380000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 635498820000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 635631876000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
            }
            // Tenth block, [635813316000000000, 637391844000000000). It opens with one hour for
            // 133056000000000 ticks (154 days), ending at 635946372000000000.
            if (t < 637391844000000000L) {
                if (t < 635946372000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 636133860000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 636260868000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 636448356000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 636575364000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 636762852000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 636895908000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 637077348000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 637210404000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
            }
            // Eleventh block, [637391844000000000, 638970372000000000). Like the blocks before it,
            // it starts with one hour and ends with a two-hour span that reaches the outer bound.
            if (t < 638970372000000000L) {
                if (t < 637524900000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 637712388000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 637839396000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 638026884000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 638153892000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 638341380000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 638474436000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 638655876000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 638788932000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
            }
            // Twelfth block, [638970372000000000, 640548900000000000). Its first span, one hour,
            // ends at 639103428000000000, 154 days after the block edge.
            if (t < 640548900000000000L) {
                if (t < 639103428000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 639284868000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 639417924000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 639605412000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 639732420000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 639919908000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 640046916000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 640234404000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 640367460000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
            }
            // Thirteenth and last block, [640548900000000000, 642127428000000000). The following
            // four tests sit outside any block.
            if (t < 642127428000000000L) {
                if (t < 640681956000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 640863396000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 640996452000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 641183940000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 641310948000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 641498436000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 641625444000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                if (t < 641812932000000000L) {
                    return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
                }
                if (t < 641939940000000000L) {
                    return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
            }
            // The remaining boundaries are tested in a flat chain. Each test still assumes that
            // every earlier boundary has already failed, so the tests must stay in this order.
            if (t < 642260484000000000L) {
                return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
            }
            if (t < 642441924000000000L) {
                return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
            }
            if (t < 642574980000000000L) {
                return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
            }
            // The final two-hour span, [642574980000000000, 642756420000000000). It is the last
            // change in this chain and in InitializeUtcThresholds.
            if (t < 642756420000000000L) {
                return new DateTime(t + 72000000000L, DateTimeKind.Unspecified);
            }
            // Every instant from 642756420000000000 on gets one hour, because this chain encodes
            // no later change. Above DateTime.MaxValue.Ticks minus 36000000000 the sum leaves the
            // valid range, and the constructor throws.
            return new DateTime(t + 36000000000L, DateTimeKind.Unspecified);
        }
        
        /// <summary>
        /// Converts a local wall-clock time to UTC by subtracting the offset in force. The input's
        /// Kind is ignored, so passing a value that is already UTC subtracts the offset a second
        /// time. The result is always DateTimeKind.Utc. Boundaries here are local ticks: each UTC
        /// boundary plus the offset used when resolving the local times near it. A result below
        /// zero ticks is clamped to DateTime.MinValue.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local) {
            // The same strict less-than search as UtcToLocal, but over local ticks. For a forward
            // switch at UTC boundary b, the local edge is b plus two hours, and readings below it
            // subtract one hour. For a backward switch there are usually two edges, b plus one
            // hour and b plus two hours, and both ranges subtract two hours.
            long t = local.Ticks;
            // Top split at 632347848000000000, which is the UTC boundary 632347812000000000 plus
            // one hour, where a repeated local hour begins. Smaller values are searched in the
            // first half; larger ones go on to the second test.
            if (t < 632347848000000000L) {
                // First sub-block, local ticks below 622855008000000000. That value is the UTC
                // boundary 622854936000000000 plus two hours, the end of that backward switch's
                // repeated hour.
                if (t < 622855008000000000L) {
                    // Local readings before 603683700400000000 take the 4760 s offset. That edge
                    // is the UTC boundary 603683664400000000 plus the one-hour offset that follows
                    // it.
                    if (t < 603683700400000000L) {
                        // Math.Max keeps the tick count at zero or above, because new DateTime
                        // with negative ticks throws ArgumentOutOfRangeException. Local ticks
                        // below 47600000000 therefore all map to DateTime.MinValue; for example, t
                        // = 10000000000 gives 0. No other branch needs this, because the others
                        // run only on ticks of at least 603683700400000000.
                        return new DateTime(Math.Max(t - 47600000000L, 0L), DateTimeKind.Utc);
                    }
                    // One hour is subtracted up to 612032580000000000, the UTC boundary
                    // 612032508000000000 plus two hours. Readings in [612032544000000000,
                    // 612032580000000000) were skipped by the clock but still get one hour. For
                    // example, 612032550000000000 gives 612032514000000000, which UtcToLocal turns
                    // into 612032586000000000, one hour later than the input.
                    if (t < 612032580000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    // Two hours are subtracted before 612783432000000000. That is the UTC boundary
                    // 612783396000000000 plus one hour, where the clock fell back and the
                    // following local hour occurs twice.
                    if (t < 612783432000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    // The repeated hour, [612783432000000000, 612783468000000000), gets its own
                    // test but the same two-hour subtraction, so the earlier of its two instants
                    // is chosen. For example, 612783450000000000 gives 612783378000000000, just
                    // before the UTC boundary; subtracting one hour would have given
                    // 612783414000000000. This edge matches the start of a two-offset entry in
                    // InitializeLocalThresholds.
                    if (t < 612783468000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    // Back to one hour up to 612910476000000000. That is the UTC boundary
                    // 612910404000000000 plus two hours, the end of the next skipped local hour.
                    if (t < 612910476000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    // Two hours for the 12-day span, up to 612920808000000000, which is the UTC
                    // boundary 612920772000000000 plus one hour.
                    if (t < 612920808000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    // The repeated hour that closes the 12-day span, up to 612920844000000000,
                    // again resolved with two hours so that the earlier instant wins.
                    if (t < 612920844000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    // One hour through the long span without changes, until 622724580000000000,
                    // the UTC boundary 622724508000000000 plus two hours.
                    if (t < 622724580000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    // Two hours up to the sub-block edge 622855008000000000. No separate test
                    // marks 622854972000000000, where the repeated hour after UTC
                    // 622854936000000000 begins. That hour would get two hours anyway, so the
                    // merged range gives the same results as an extra test would.
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                // Second sub-block, local ticks from 622855008000000000 to below
                // 623988612000000000. It keeps the same rhythm: one edge per forward switch (UTC
                // boundary plus two hours) and two per backward switch (plus one hour and plus two
                // hours).
                if (t < 623988612000000000L) {
                    if (t < 623037348000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    // Two hours until 623170332000000000, the UTC boundary 623170296000000000 plus
                    // one hour.
                    if (t < 623170332000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    // The repeated hour [623170332000000000, 623170368000000000), still two hours,
                    // so a reading in it maps to the instant before UTC 623170296000000000.
                    if (t < 623170368000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    // One hour up to 623354436000000000, which is the forward switch at UTC
                    // 623354364000000000 plus two hours.
                    if (t < 623354436000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 623487420000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 623487456000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 623674980000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 623801916000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 623801952000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    // Sub-block tail: one hour from 623801952000000000 up to 623988612000000000,
                    // the UTC boundary 623988540000000000 plus two hours.
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                // Third sub-block, below 625059900000000000. That edge is where the repeated hour
                // after UTC 625059864000000000 starts; the rest of that hour is handled by the
                // first test of the next sub-block.
                if (t < 625059900000000000L) {
                    if (t < 624116412000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 624116448000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 624303108000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 624430908000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 624430944000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 624617604000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 624750588000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 624750624000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 624926916000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    // Two hours from 624926916000000000 up to the sub-block edge.
                    // 624926916000000000 is the forward switch at UTC 624926844000000000 plus two
                    // hours.
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                // Fourth sub-block, below 626009544000000000. It has no edge for UTC
                // 625930776000000000, because the offset stays at two hours across that boundary.
                // The whole stretch from 625852260000000000 to 626009544000000000 is one two-hour
                // range.
                if (t < 626009544000000000L) {
                    if (t < 625059936000000000L) {
                        // Completes the repeated hour begun in the previous sub-block:
                        // [625059900000000000, 625059936000000000) still subtracts two hours.
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 625247460000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 625380444000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 625380480000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 625550724000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 625694076000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 625694112000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 625852260000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    // Two hours from 625852260000000000 to 626009544000000000, where the repeated
                    // hour after UTC 626009508000000000 begins. InitializeLocalThresholds has an
                    // extra CEST edge inside this range, but that edge does not change the result.
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                // Fifth sub-block, below 626953068000000000, which is the forward switch at UTC
                // 626952996000000000 plus two hours.
                if (t < 626953068000000000L) {
                    // Repeated hour after UTC 626009508000000000, [626009544000000000,
                    // 626009580000000000), resolved to the earlier instant with two hours.
                    if (t < 626009580000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 626166828000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 626324040000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 626324076000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 626481324000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 626638536000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 626638572000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 626795820000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                // Sixth sub-block, below 628059852000000000, which is the forward switch at UTC
                // 628059780000000000 plus two hours.
                if (t < 628059852000000000L) {
                    if (t < 627110316000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 627267528000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 627267564000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 627424812000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 627582024000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 627582060000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 627739308000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 627902568000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 627902604000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    // One hour from 627902604000000000, the end of the repeated hour after UTC
                    // 627902532000000000, up to the next sub-block.
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                // Seventh sub-block, below 629160552000000000, which is the start of the repeated
                // hour after UTC 629160516000000000.
                if (t < 629160552000000000L) {
                    if (t < 628217064000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 628217100000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 628374348000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 628531560000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 628531596000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 628688844000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 628846056000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 628846092000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 629003340000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                // Eighth sub-block, below 630134316000000000, which is the forward switch at UTC
                // 630134244000000000 plus two hours.
                if (t < 630134316000000000L) {
                    if (t < 629160588000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 629317836000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 629475048000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 629475084000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 629638380000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 629819784000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 629819820000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 629952876000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                // Ninth sub-block, below 631210860000000000, which is the forward switch at UTC
                // 631210788000000000 plus two hours.
                if (t < 631210860000000000L) {
                    if (t < 630267372000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 630448776000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 630448812000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 630581868000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 630769320000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 630769356000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 630896364000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 631083816000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 631083852000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                // Tail of the first half: flat tests without a sub-block wrapper, running up to
                // the top split 632347848000000000.
                if (t < 631398312000000000L) {
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 631398348000000000L) {
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 631531404000000000L) {
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                if (t < 631712808000000000L) {
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 631712844000000000L) {
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 631845900000000000L) {
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                if (t < 632027304000000000L) {
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 632027340000000000L) {
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 632160396000000000L) {
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                // Two hours from 632160396000000000, the forward switch at UTC 632160324000000000
                // plus two hours, up to the top split.
                return new DateTime(t - 72000000000L, DateTimeKind.Utc);
            }
            // Second half: local ticks from 632347848000000000 to below 642756492000000000. That
            // upper value is the UTC boundary 642756420000000000 plus two hours, the last edge in
            // this chain.
            if (t < 642756492000000000L) {
                // Opens with the repeated hour after UTC 632347812000000000, [632347848000000000,
                // 632347884000000000), which subtracts two hours like every repeated hour.
                if (t < 633291372000000000L) {
                    if (t < 632347884000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 632474892000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 632662344000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 632662380000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 632789388000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 632976840000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 632976876000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 633103884000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                // Sub-block below 634367916000000000, which is the forward switch at UTC
                // 634367844000000000 plus two hours.
                if (t < 634367916000000000L) {
                    if (t < 633424428000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 633605832000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 633605868000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 633738924000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 633920328000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 633920364000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 634053420000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 634240872000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 634240908000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                // Sub-block below 635498856000000000, the start of the repeated hour after UTC
                // 635498820000000000.
                if (t < 635498856000000000L) {
                    if (t < 634555368000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 634555404000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 634682412000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 634869864000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 634869900000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 635002956000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 635184360000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 635184396000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 635317452000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                // Sub-block below 636448428000000000, which is the forward switch at UTC
                // 636448356000000000 plus two hours.
                if (t < 636448428000000000L) {
                    if (t < 635498892000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 635631948000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 635813352000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 635813388000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 635946444000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 636133896000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 636133932000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 636260940000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                // Sub-block below 637524972000000000, which is the forward switch at UTC
                // 637524900000000000 plus two hours.
                if (t < 637524972000000000L) {
                    if (t < 636575436000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 636762888000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 636762924000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 636895980000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 637077384000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 637077420000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 637210476000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 637391880000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 637391916000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                // Sub-block below 638655912000000000, the start of the repeated hour after UTC
                // 638655876000000000.
                if (t < 638655912000000000L) {
                    if (t < 637712424000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 637712460000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 637839468000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 638026920000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 638026956000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 638153964000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 638341416000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 638341452000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 638474508000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                // Sub-block below 639605484000000000, which is the forward switch at UTC
                // 639605412000000000 plus two hours.
                if (t < 639605484000000000L) {
                    if (t < 638655948000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 638789004000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 638970408000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 638970444000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 639103500000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 639284904000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 639284940000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 639417996000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                // Sub-block below 640682028000000000, which is the forward switch at UTC
                // 640681956000000000 plus two hours.
                if (t < 640682028000000000L) {
                    if (t < 639732492000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 639919944000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 639919980000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 640046988000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 640234440000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 640234476000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 640367532000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 640548936000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 640548972000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                // Sub-block below 641812968000000000, the start of the repeated hour after UTC
                // 641812932000000000.
                if (t < 641812968000000000L) {
                    if (t < 640863432000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 640863468000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 640996524000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 641183976000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 641184012000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 641311020000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    if (t < 641498472000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 641498508000000000L) {
                        return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                    }
                    if (t < 641625516000000000L) {
                        return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                // Flat tail of the second half, from 641812968000000000 up to 642756492000000000.
                // It finishes the repeated hour begun above, [641812968000000000,
                // 641813004000000000), with two hours.
                if (t < 641813004000000000L) {
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 641940012000000000L) {
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                if (t < 642127464000000000L) {
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 642127500000000000L) {
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 642260556000000000L) {
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                if (t < 642441960000000000L) {
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 642441996000000000L) {
                    return new DateTime(t - 72000000000L, DateTimeKind.Utc);
                }
                if (t < 642575052000000000L) {
                    return new DateTime(t - 36000000000L, DateTimeKind.Utc);
                }
                // Two hours from 642575052000000000 to 642756492000000000. No separate test marks
                // 642756456000000000, where the last repeated hour starts, so that hour shares
                // this return and still gets two hours.
                return new DateTime(t - 72000000000L, DateTimeKind.Utc);
            }
            // Every local reading from 642756492000000000 up to DateTime.MaxValue subtracts one
            // hour. The result stays far above zero and cannot exceed the tick range, so this
            // branch never throws.
            return new DateTime(t - 36000000000L, DateTimeKind.Utc);
        }
        
        /// <summary>
        /// Returns the first boundary strictly after the input, marked Utc. The boundaries mirror
        /// UtcToLocal, except that 625930776000000000 is left out because the offset is two hours
        /// on both sides of it. Every input from 642756420000000000 on gets the fixed value
        /// 642815100000000000. That value is the end of the last entry in InitializeUtcThresholds,
        /// not a point where UtcToLocal changes offset.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current) {
            // Only Kind Utc is taken as is. Both Local and Unspecified values are read as
            // wall-clock time of this zone, not of the machine, and converted first. A value
            // returned by UtcToLocal, which is Unspecified, can therefore be passed straight back
            // in.
            if (current.Kind != DateTimeKind.Utc) {
                // The cast is required because LocalToUtc is an explicit interface implementation
                // and cannot be called on this directly. The call brings in LocalToUtc's rules: a
                // repeated local hour is read as its earlier instant, and the change reported is
                // the first one after that instant.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            // Because each test is t < boundary, an input exactly on a boundary skips it. For
            // example, 612032508000000000 returns 612783396000000000, not itself, so feeding each
            // result back in walks through the changes in order until the fixed final value.
            long t = current.Ticks;
            // The outer tests follow UtcToLocal's layout of ten boundaries per block. From the
            // third block on, however, the edges differ, because the missing 625930776000000000
            // shifts every later grouping by one boundary.
            if (t < 623354364000000000L) {
                if (t < 603683664400000000L) {
                    // Anything before the first boundary, including DateTime.MinValue, reports
                    // 603683664400000000, where the 4760 s offset ends.
                    return new DateTime(603683664400000000L, DateTimeKind.Utc);
                }
                if (t < 612032508000000000L) {
                    return new DateTime(612032508000000000L, DateTimeKind.Utc);
                }
                if (t < 612783396000000000L) {
                    return new DateTime(612783396000000000L, DateTimeKind.Utc);
                }
                if (t < 612910404000000000L) {
                    return new DateTime(612910404000000000L, DateTimeKind.Utc);
                }
                if (t < 612920772000000000L) {
                    return new DateTime(612920772000000000L, DateTimeKind.Utc);
                }
                if (t < 622724508000000000L) {
                    return new DateTime(622724508000000000L, DateTimeKind.Utc);
                }
                if (t < 622854936000000000L) {
                    return new DateTime(622854936000000000L, DateTimeKind.Utc);
                }
                if (t < 623037276000000000L) {
                    return new DateTime(623037276000000000L, DateTimeKind.Utc);
                }
                if (t < 623170296000000000L) {
                    return new DateTime(623170296000000000L, DateTimeKind.Utc);
                }
                // Returns the block's upper edge when t is at or after the last inner boundary, so
                // each outer bound is both the limit of its block and that block's final answer.
                return new DateTime(623354364000000000L, DateTimeKind.Utc);
            }
            // Second block, [623354364000000000, 624926844000000000). Its edges are identical to
            // UtcToLocal's second block.
            if (t < 624926844000000000L) {
                if (t < 623487384000000000L) {
                    return new DateTime(623487384000000000L, DateTimeKind.Utc);
                }
                if (t < 623674908000000000L) {
                    return new DateTime(623674908000000000L, DateTimeKind.Utc);
                }
                if (t < 623801880000000000L) {
                    return new DateTime(623801880000000000L, DateTimeKind.Utc);
                }
                if (t < 623988540000000000L) {
                    return new DateTime(623988540000000000L, DateTimeKind.Utc);
                }
                if (t < 624116376000000000L) {
                    return new DateTime(624116376000000000L, DateTimeKind.Utc);
                }
                if (t < 624303036000000000L) {
                    return new DateTime(624303036000000000L, DateTimeKind.Utc);
                }
                if (t < 624430872000000000L) {
                    return new DateTime(624430872000000000L, DateTimeKind.Utc);
                }
                if (t < 624617532000000000L) {
                    return new DateTime(624617532000000000L, DateTimeKind.Utc);
                }
                if (t < 624750552000000000L) {
                    return new DateTime(624750552000000000L, DateTimeKind.Utc);
                }
                return new DateTime(624926844000000000L, DateTimeKind.Utc);
            }
            // Third block, up to 626481252000000000. Its tests go from 625852188000000000 straight
            // to 626009508000000000. An input such as 625900000000000000 therefore reports
            // 626009508000000000, even though UtcToLocal has a boundary in between.
            if (t < 626481252000000000L) {
                if (t < 625059864000000000L) {
                    return new DateTime(625059864000000000L, DateTimeKind.Utc);
                }
                if (t < 625247388000000000L) {
                    return new DateTime(625247388000000000L, DateTimeKind.Utc);
                }
                if (t < 625380408000000000L) {
                    return new DateTime(625380408000000000L, DateTimeKind.Utc);
                }
                if (t < 625550652000000000L) {
                    return new DateTime(625550652000000000L, DateTimeKind.Utc);
                }
                if (t < 625694040000000000L) {
                    return new DateTime(625694040000000000L, DateTimeKind.Utc);
                }
                if (t < 625852188000000000L) {
                    return new DateTime(625852188000000000L, DateTimeKind.Utc);
                }
                // Reports the backward switch at 626009508000000000 for every input from
                // 625852188000000000 on. This one range covers what UtcToLocal splits into two
                // two-hour ranges.
                if (t < 626009508000000000L) {
                    return new DateTime(626009508000000000L, DateTimeKind.Utc);
                }
                if (t < 626166756000000000L) {
                    return new DateTime(626166756000000000L, DateTimeKind.Utc);
                }
                if (t < 626324004000000000L) {
                    return new DateTime(626324004000000000L, DateTimeKind.Utc);
                }
                return new DateTime(626481252000000000L, DateTimeKind.Utc);
            }
            // Fourth block, [626481252000000000, 628059780000000000). Each edge is 182 days after
            // the previous one, and the outer bounds sit one boundary later than UtcToLocal's.
            if (t < 628059780000000000L) {
                if (t < 626638500000000000L) {
                    return new DateTime(626638500000000000L, DateTimeKind.Utc);
                }
                if (t < 626795748000000000L) {
                    return new DateTime(626795748000000000L, DateTimeKind.Utc);
                }
                if (t < 626952996000000000L) {
                    return new DateTime(626952996000000000L, DateTimeKind.Utc);
                }
                if (t < 627110244000000000L) {
                    return new DateTime(627110244000000000L, DateTimeKind.Utc);
                }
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
                return new DateTime(628059780000000000L, DateTimeKind.Utc);
            }
            // Fifth block, up to 629638308000000000. The last edge comes 189 days after
            // 629475012000000000, where the even 182-day spacing ends.
            if (t < 629638308000000000L) {
                if (t < 628217028000000000L) {
                    return new DateTime(628217028000000000L, DateTimeKind.Utc);
                }
                if (t < 628374276000000000L) {
                    return new DateTime(628374276000000000L, DateTimeKind.Utc);
                }
                if (t < 628531524000000000L) {
                    return new DateTime(628531524000000000L, DateTimeKind.Utc);
                }
                if (t < 628688772000000000L) {
                    return new DateTime(628688772000000000L, DateTimeKind.Utc);
                }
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
                return new DateTime(629638308000000000L, DateTimeKind.Utc);
            }
            // Sixth block, up to 631210788000000000. From here the gaps between results are 147,
            // 154, 210 or 217 days.
            if (t < 631210788000000000L) {
                if (t < 629819748000000000L) {
                    return new DateTime(629819748000000000L, DateTimeKind.Utc);
                }
                if (t < 629952804000000000L) {
                    return new DateTime(629952804000000000L, DateTimeKind.Utc);
                }
                if (t < 630134244000000000L) {
                    return new DateTime(630134244000000000L, DateTimeKind.Utc);
                }
                if (t < 630267300000000000L) {
                    return new DateTime(630267300000000000L, DateTimeKind.Utc);
                }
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
                return new DateTime(631210788000000000L, DateTimeKind.Utc);
            }
            // Seventh block, [631210788000000000, 632789316000000000). Results here are the same
            // boundaries that UtcToLocal's seventh block tests.
            if (t < 632789316000000000L) {
                if (t < 631398276000000000L) {
                    return new DateTime(631398276000000000L, DateTimeKind.Utc);
                }
                if (t < 631531332000000000L) {
                    return new DateTime(631531332000000000L, DateTimeKind.Utc);
                }
                if (t < 631712772000000000L) {
                    return new DateTime(631712772000000000L, DateTimeKind.Utc);
                }
                if (t < 631845828000000000L) {
                    return new DateTime(631845828000000000L, DateTimeKind.Utc);
                }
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
                return new DateTime(632789316000000000L, DateTimeKind.Utc);
            }
            // Eighth block, up to 634367844000000000, the first boundary of UtcToLocal's ninth
            // block.
            if (t < 634367844000000000L) {
                if (t < 632976804000000000L) {
                    return new DateTime(632976804000000000L, DateTimeKind.Utc);
                }
                if (t < 633103812000000000L) {
                    return new DateTime(633103812000000000L, DateTimeKind.Utc);
                }
                if (t < 633291300000000000L) {
                    return new DateTime(633291300000000000L, DateTimeKind.Utc);
                }
                if (t < 633424356000000000L) {
                    return new DateTime(633424356000000000L, DateTimeKind.Utc);
                }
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
                return new DateTime(634367844000000000L, DateTimeKind.Utc);
            }
            // Ninth block, up to 635946372000000000. Each inner test returns its own boundary, so
            // a wrong constant here only affects the reported change, not UtcToLocal.
            if (t < 635946372000000000L) {
                if (t < 634555332000000000L) {
                    return new DateTime(634555332000000000L, DateTimeKind.Utc);
                }
                if (t < 634682340000000000L) {
                    return new DateTime(634682340000000000L, DateTimeKind.Utc);
                }
                if (t < 634869828000000000L) {
                    return new DateTime(634869828000000000L, DateTimeKind.Utc);
                }
                if (t < 635002884000000000L) {
                    return new DateTime(635002884000000000L, DateTimeKind.Utc);
                }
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
                return new DateTime(635946372000000000L, DateTimeKind.Utc);
            }
            // Tenth block, [635946372000000000, 637524900000000000).
            if (t < 637524900000000000L) {
                if (t < 636133860000000000L) {
                    return new DateTime(636133860000000000L, DateTimeKind.Utc);
                }
                if (t < 636260868000000000L) {
                    return new DateTime(636260868000000000L, DateTimeKind.Utc);
                }
                if (t < 636448356000000000L) {
                    return new DateTime(636448356000000000L, DateTimeKind.Utc);
                }
                if (t < 636575364000000000L) {
                    return new DateTime(636575364000000000L, DateTimeKind.Utc);
                }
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
                return new DateTime(637524900000000000L, DateTimeKind.Utc);
            }
            // Eleventh block, up to 639103428000000000.
            if (t < 639103428000000000L) {
                if (t < 637712388000000000L) {
                    return new DateTime(637712388000000000L, DateTimeKind.Utc);
                }
                if (t < 637839396000000000L) {
                    return new DateTime(637839396000000000L, DateTimeKind.Utc);
                }
                if (t < 638026884000000000L) {
                    return new DateTime(638026884000000000L, DateTimeKind.Utc);
                }
                if (t < 638153892000000000L) {
                    return new DateTime(638153892000000000L, DateTimeKind.Utc);
                }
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
                return new DateTime(639103428000000000L, DateTimeKind.Utc);
            }
            // Twelfth block, up to 640681956000000000.
            if (t < 640681956000000000L) {
                if (t < 639284868000000000L) {
                    return new DateTime(639284868000000000L, DateTimeKind.Utc);
                }
                if (t < 639417924000000000L) {
                    return new DateTime(639417924000000000L, DateTimeKind.Utc);
                }
                if (t < 639605412000000000L) {
                    return new DateTime(639605412000000000L, DateTimeKind.Utc);
                }
                if (t < 639732420000000000L) {
                    return new DateTime(639732420000000000L, DateTimeKind.Utc);
                }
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
                return new DateTime(640681956000000000L, DateTimeKind.Utc);
            }
            // Thirteenth block, up to 642260484000000000. The three tests after it stand alone.
            if (t < 642260484000000000L) {
                if (t < 640863396000000000L) {
                    return new DateTime(640863396000000000L, DateTimeKind.Utc);
                }
                if (t < 640996452000000000L) {
                    return new DateTime(640996452000000000L, DateTimeKind.Utc);
                }
                if (t < 641183940000000000L) {
                    return new DateTime(641183940000000000L, DateTimeKind.Utc);
                }
                if (t < 641310948000000000L) {
                    return new DateTime(641310948000000000L, DateTimeKind.Utc);
                }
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
                return new DateTime(642260484000000000L, DateTimeKind.Utc);
            }
            // The last three real switches, tested flat; each returns its own value when t is
            // below it.
            if (t < 642441924000000000L) {
                return new DateTime(642441924000000000L, DateTimeKind.Utc);
            }
            if (t < 642574980000000000L) {
                return new DateTime(642574980000000000L, DateTimeKind.Utc);
            }
            if (t < 642756420000000000L) {
                return new DateTime(642756420000000000L, DateTimeKind.Utc);
            }
            // For every t at or after 642756420000000000, including much later inputs, the answer
            // is 642815100000000000. Feeding this value back in returns the same value, so
            // repeated calls stop advancing here.
            return new DateTime(642815100000000000L, DateTimeKind.Utc);
        }
        
        /// <summary>
        /// Builds the UTC table on first use and caches it. The unlocked null test lets later calls
        /// skip the lock, and the second test inside the lock stops two threads that both saw null
        /// from building the table twice. Every caller gets the same read-only instance.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds() {
            if (_utcThresholds == null) {
                // Each cache has its own lock object, so first calls to GetUtcThresholds and
                // GetLocalThresholds on different threads do not wait on each other.
                lock (_lockUtcObj) {
                    if (_utcThresholds == null) {
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            // Returns the cached field. Callers cannot add or remove entries, because the
            // collection is a ReadOnlyCollection over a list that no other code holds.
            return _utcThresholds;
        }

        /// <summary>
        /// An instance lock created by its field initializer, so it exists before any interface
        /// method can run. It is private, so outside code cannot lock on it.
        /// </summary>
        readonly object _lockUtcObj = new object();
        /// <summary>
        /// Static, and builds a new list on each call. Each entry pairs a whole-second value with
        /// one offset whose numbers match UtcToLocal's offsets in seconds, plus a label. Adding
        /// 58064688000 to a value and multiplying by 10000000 gives a UtcToLocal boundary; for
        /// example, 2303678440 gives 603683664400000000. The offset stored in an entry is the one
        /// UtcToLocal applies just before that boundary, so each entry marks the end of its span.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds() {
            // Entries are appended in ascending order of their values, the same order in which the
            // if-chains test their boundaries.
            List<ITimeZoneThreshold> thrs = new List<ITimeZoneThreshold>();
            // oo is replaced by a new list before each entry, so each threshold is constructed
            // with its own list object.
            List<ITimeZoneOffset> oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(4760, "LMT"));
            // First entry: the 4760 s offset applies until 2303678440, which is 603683664400000000
            // in ticks.
            ITimeZoneThreshold utcThreshold = new TimeZoneThreshold(2303678440L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            // One hour until 3138562800, which is 612032508000000000 in ticks, where UtcToLocal
            // switches to two hours.
            utcThreshold = new TimeZoneThreshold(3138562800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            // Two hours until 3213651600, which is 612783396000000000 in ticks.
            utcThreshold = new TimeZoneThreshold(3213651600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(3226352400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            // The 12-day span: the previous entry ends one hour at 3226352400, and this one ends
            // two hours at 3227389200, 1036800 s later.
            utcThreshold = new TimeZoneThreshold(3227389200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            // One hour until 4207762800, which is 622724508000000000 in ticks; this is the long
            // span with no change inside it.
            utcThreshold = new TimeZoneThreshold(4207762800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(4220805600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(4239039600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(4252341600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(4270748400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(4284050400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(4302802800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(4315500000L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(4334166000L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(4346949600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(4365615600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(4378399200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(4397065200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(4410367200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(4427996400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(4441298400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(4460050800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(4473352800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(4490377200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(4504716000L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(4520530800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            // Two hours until 4528389600, which is 625930776000000000 in ticks. The next entry is
            // also CEST, mirroring the two consecutive two-hour returns in UtcToLocal.
            utcThreshold = new TimeZoneThreshold(4528389600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            // The second CEST entry in a row, ending at 4536262800, which is 626009508000000000 in
            // ticks. GetNextDSTChange reports this edge but not the earlier one, 4528389600, since
            // the offset does not change there.
            utcThreshold = new TimeZoneThreshold(4536262800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            // From here, each entry is 15724800 s (182 days) after the previous one for a long
            // run, matching the even spacing of UtcToLocal's fourth and fifth blocks.
            utcThreshold = new TimeZoneThreshold(4551987600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(4567712400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(4583437200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(4599162000L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(4614886800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(4630611600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(4646336400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(4662061200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(4677786000L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(4693510800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(4709235600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            // 4725565200 lies 16329600 s (189 days) after 4709235600. This is the longer two-hour
            // span that ends UtcToLocal's fourth block.
            utcThreshold = new TimeZoneThreshold(4725565200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(4741290000L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(4757014800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(4772739600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(4788464400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(4804189200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(4819914000L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(4835638800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(4851363600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(4867088400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(4882813200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            // 4899142800 ends a one-hour span of 16329600 s (189 days) after 4882813200. From the
            // next entry on, gaps are 210 or 217 days at two hours and 147 or 154 days at one
            // hour.
            utcThreshold = new TimeZoneThreshold(4899142800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            // The first uneven span: two hours for 18144000 s (210 days), until 4917286800.
            utcThreshold = new TimeZoneThreshold(4917286800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(4930592400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(4948736400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(4962042000L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(4980186000L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(4993491600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5012240400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5024941200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5043690000L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5056390800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            // 5075139600 ends a two-hour span of 18748800 s (217 days) that starts at 5056390800,
            // which is 631210788000000000 in ticks.
            utcThreshold = new TimeZoneThreshold(5075139600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5088445200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5106589200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5119894800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5138038800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5151344400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5170093200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5182794000L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5201542800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5214243600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5232992400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5245693200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5264442000L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5277747600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5295891600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5309197200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5327341200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5340646800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5359395600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5372096400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5390845200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5403546000L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5422294800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5435600400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5453744400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5467050000L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5485194000L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5498499600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5516643600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5529949200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5548698000L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5561398800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5580147600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5592848400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5611597200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5624902800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5643046800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5656352400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5674496400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5687802000L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5706550800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5719251600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5738000400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5750701200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5769450000L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5782755600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5800899600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5814205200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5832349200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5845654800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5863798800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5877104400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5895853200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5908554000L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5927302800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5940003600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5958752400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(5972058000L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(5990202000L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(6003507600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(6021651600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(6034957200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(6053706000L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(6066406800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(6085155600L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(6097856400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(6116605200L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(6129306000L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(6148054800L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(6161360400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            utcThreshold = new TimeZoneThreshold(6179504400L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            utcThreshold = new TimeZoneThreshold(6192810000L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            // The last two-hour entry, ending at 6210954000 (642756420000000000 ticks), the final
            // boundary in UtcToLocal.
            utcThreshold = new TimeZoneThreshold(6210954000L, oo);
            thrs.Add(utcThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            // A closing one-hour entry that ends at 6216822000, which is 642815100000000000 in
            // ticks. UtcToLocal keeps one hour past that point, and GetNextDSTChange returns
            // exactly this value for every input from 642756420000000000 on.
            utcThreshold = new TimeZoneThreshold(6216822000L, oo);
            thrs.Add(utcThreshold);
            // Wraps the list without copying it. Since thrs does not escape this method, the
            // wrapper is the only way to reach the entries.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thrs);
        }
        
        /// <summary>
        /// Uses the same lazy, double-checked caching as GetUtcThresholds, with its own field and
        /// lock. The two tables are built independently, so calling one never builds the other.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds() {
            if (_localThresholds == null) {
                lock (_lockLocalObj) {
                    if (_localThresholds == null) {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            // Returns the same instance on every call after the first one.
            return _localThresholds;
        }

        /// <summary>
        /// The lock object for the local table, initialized with the instance and used only by
        /// GetLocalThresholds.
        /// </summary>
        readonly object _lockLocalObj = new object();
        /// <summary>
        /// Builds the table for local wall-clock readings on the same second scale as the UTC
        /// table. A forward switch's edge is its UTC value plus 7200. A backward switch has two
        /// edges, plus 3600 and plus 7200, and the hour between them carries two offsets. Converted
        /// to ticks, these edges match LocalToUtc's tests; for example, 3138570000 gives
        /// 612032580000000000.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds() {
            List<ITimeZoneThreshold> thrs = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(4760, "LMT"));
            // The first edge, 2303682040, is the UTC value 2303678440 plus 3600, not plus 4760.
            // Local readings from 603683700400000000 on are therefore treated as one hour, as
            // LocalToUtc does, and the 1160 s by which the clock moved back get no two-offset
            // entry.
            ITimeZoneThreshold locThreshold = new TimeZoneThreshold(2303682040L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            // One hour until 3138570000, the UTC value 3138562800 plus 7200, so the skipped local
            // hour before it is still labeled with one hour.
            locThreshold = new TimeZoneThreshold(3138570000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            // Two hours until 3213655200, the UTC value 3213651600 plus 3600, where the repeated
            // local hour begins.
            locThreshold = new TimeZoneThreshold(3213655200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            // The repeated hour, up to 3213658800, carries both offsets with two hours listed
            // first. LocalToUtc resolves this range with two hours, the first of the pair.
            locThreshold = new TimeZoneThreshold(3213658800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            // One hour until 3226359600, the UTC value 3226352400 plus 7200.
            locThreshold = new TimeZoneThreshold(3226359600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(3227392800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            // 3227392800 and 3227396400 bracket the repeated hour that ends the 12-day two-hour
            // span. In ticks they are 612920808000000000 and 612920844000000000.
            locThreshold = new TimeZoneThreshold(3227396400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            // One hour until 4207770000, which is 622724580000000000 in ticks, the end of the next
            // skipped hour.
            locThreshold = new TimeZoneThreshold(4207770000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(4220809200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            // 4220809200 and 4220812800 are 622854972000000000 and 622855008000000000 in ticks.
            // LocalToUtc tests only the second one and gives two hours on both sides of the first.
            locThreshold = new TimeZoneThreshold(4220812800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4239046800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(4252345200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4252348800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4270755600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(4284054000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4284057600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4302810000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(4315503600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4315507200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4334173200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(4346953200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4346956800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4365622800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(4378402800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4378406400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4397072400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(4410370800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4410374400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4428003600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(4441302000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4441305600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4460058000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(4473356400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4473360000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4490384400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(4504719600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4504723200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4520538000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            // 4528396800, the UTC value 4528389600 plus 7200, ends a CEST entry, and the next
            // entry is CEST too, with no two-offset entry between them. LocalToUtc has no test at
            // its tick value, 625930848000000000.
            locThreshold = new TimeZoneThreshold(4528396800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(4536266400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            // The backward switch after the CEST pair: edges 4536266400 and 4536270000, which are
            // 626009544000000000 and 626009580000000000 in ticks, the same pair LocalToUtc tests.
            locThreshold = new TimeZoneThreshold(4536270000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4551994800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(4567716000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4567719600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4583444400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(4599165600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4599169200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4614894000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(4630615200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4630618800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4646343600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(4662064800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4662068400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4677793200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(4693514400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4693518000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4709242800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(4725568800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4725572400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4741297200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(4757018400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4757022000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4772746800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(4788468000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4788471600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4804196400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(4819917600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4819921200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4835646000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(4851367200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4851370800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4867095600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(4882816800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4882820400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4899150000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            // 4917290400 and 4917294000 bracket the repeated hour after the first 210-day two-hour
            // span.
            locThreshold = new TimeZoneThreshold(4917290400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4917294000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4930599600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(4948740000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4948743600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4962049200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(4980189600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4980193200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(4993498800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5012244000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5012247600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5024948400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5043693600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5043697200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5056398000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5075143200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5075146800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5088452400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5106592800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5106596400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5119902000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5138042400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5138046000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5151351600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5170096800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5170100400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5182801200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5201546400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5201550000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5214250800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5232996000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5232999600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5245700400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5264445600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5264449200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5277754800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5295895200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5295898800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5309204400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5327344800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5327348400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5340654000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5359399200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5359402800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5372103600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5390848800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5390852400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5403553200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5422298400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5422302000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5435607600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5453748000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5453751600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5467057200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5485197600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5485201200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5498506800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5516647200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5516650800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5529956400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5548701600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5548705200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5561406000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5580151200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5580154800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5592855600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5611600800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5611604400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5624910000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5643050400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5643054000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5656359600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5674500000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5674503600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5687809200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5706554400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5706558000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5719258800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5738004000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5738007600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5750708400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5769453600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5769457200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5782762800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5800903200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5800906800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5814212400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5832352800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5832356400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5845662000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5863802400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5863806000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5877111600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5895856800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5895860400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5908561200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5927306400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5927310000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5940010800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5958756000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5958759600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5972065200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(5990205600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(5990209200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(6003514800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(6021655200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(6021658800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(6034964400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(6053709600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(6053713200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(6066414000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(6085159200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(6085162800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(6097863600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(6116608800L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(6116612400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(6129313200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(6148058400L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(6148062000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(6161367600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(6179508000L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(6179511600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            locThreshold = new TimeZoneThreshold(6192817200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            locThreshold = new TimeZoneThreshold(6210957600L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(7200, "CEST"));
            oo.Add(new TimeZoneOffset(3600, "CET"));
            // The final repeated hour, 6210957600 to 6210961200, which is 642756456000000000 to
            // 642756492000000000 in ticks. LocalToUtc tests only the upper edge, giving two hours
            // on both sides of the lower one; this agrees with the two hours listed first here.
            locThreshold = new TimeZoneThreshold(6210961200L, oo);
            thrs.Add(locThreshold);
            oo = new List<ITimeZoneOffset>();
            oo.Add(new TimeZoneOffset(3600, "CET"));
            // The last entry, 6216825600, is the UTC table's final value 6216822000 plus 3600.
            // LocalToUtc has no matching edge and keeps subtracting one hour beyond it.
            locThreshold = new TimeZoneThreshold(6216825600L, oo);
            thrs.Add(locThreshold);
            // Wraps the list without copying it; no other reference to thrs survives the method.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thrs);
        }

        /// <summary>
        /// Creates one TimeZoneThresholdInfo, passing this converter, on first read, and hands the
        /// same object to every later reader. The second null test inside the lock keeps concurrent
        /// first readers from each constructing one. If the constructor throws, the field stays
        /// null and the next read tries again.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo {
            get {
                if (_infoObj == null) {
                    lock (_lockInfoObj) {
                        if (_infoObj == null) {
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }

        /// <summary>
        /// Used only by ThresholdInfo. The table caches lock on their own objects, so this lock
        /// does not serialize calls to GetUtcThresholds or GetLocalThresholds.
        /// </summary>
        readonly object _lockInfoObj = new object();
    }
}
