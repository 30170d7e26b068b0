/*
 * Converts DateTime values between UTC and local wall time for one zone, using fixed tick
 * boundaries, and exposes the same transitions as threshold lists that are built on first use.
 * UtcToLocal and GetNextDSTChange compare raw UTC ticks against ascending constants with strict
 * less-than tests. The tests are nested in outer range blocks, so each call makes only a few
 * comparisons. LocalToUtc runs the same kind of search over local ticks, with boundaries shifted
 * by the offsets, and GetNextDSTChange calls it first for any input whose Kind is not Utc. Each of
 * the two threshold lists and the info object is built once, under its own lock, and cached in a
 * field for every later call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone {
    /// <summary>
    /// Every member is an explicit interface implementation, so callers reach it only through an
    /// ITimeConverter or ITimeZoneThresholdInfoProvider reference, never through a Converter31
    /// variable. The conversion methods work in DateTime ticks, where 10,000,000 ticks make one
    /// second. The Initialize methods work in whole seconds on a scale tied to the ticks by one
    /// fixed shift.
    /// </summary>
    internal sealed class Converter31 : ITimeConverter, ITimeZoneThresholdInfoProvider {
        public string TimeZoneId {get {return "31";}}
        /// <summary>
        /// Fixed zone name in tz database form, reported next to the fixed key above; neither value
        /// is used by the conversion code in this class.
        /// </summary>
        public string TimeZoneName {get {return "Africa/Algiers";}}

        /// <summary>
        /// Returns local wall time with Kind Unspecified. The offsets added are tick counts:
        /// 7320000000 is 732 seconds, 5610000000 is 561 seconds, 36000000000 is one hour and
        /// 72000000000 is two hours. Because the tests use strict less-than, an instant exactly on
        /// a boundary already gets the new offset. For example, 604457820000000000 fails the "&lt;
        /// 604457820000000000" test and comes back one hour later. Adding an offset to ticks within
        /// that amount of DateTime.MaxValue makes the DateTime constructor throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        System.DateTime ITimeConverter.UtcToLocal(System.DateTime utc) {
            // Kind is never checked, so a Local or Unspecified input is converted exactly as a Utc
            // value with the same ticks would be.
            var utcVal = utc.Ticks;

            //utc thresholds
            if (utcVal < 605501532000000000) {
                // The enclosing test limits this block to instants before 605501532000000000, and
                // the checks inside run from the earliest boundary upward, so the first true test
                // picks the offset. Everything below 596489177280000000, DateTime.MinValue
                // included, gets the 732-second offset.
                if (utcVal < 596489177280000000) { return new System.DateTime(utcVal + 7320000000, System.DateTimeKind.Unspecified); }
                // Between the first two boundaries the offset is 561 seconds. From
                // 602796378390000000 onward, the rest of this block alternates between zero and
                // one hour.
                if (utcVal < 602796378390000000) { return new System.DateTime(utcVal + 5610000000, System.DateTimeKind.Unspecified); }
                if (utcVal < 604457820000000000) { return new System.DateTime(utcVal, System.DateTimeKind.Unspecified); }
                if (utcVal < 604551996000000000) { return new System.DateTime(utcVal + 36000000000, System.DateTimeKind.Unspecified); }
                if (utcVal < 604702332000000000) { return new System.DateTime(utcVal, System.DateTimeKind.Unspecified); }
                if (utcVal < 604872540000000000) { return new System.DateTime(utcVal + 36000000000, System.DateTimeKind.Unspecified); }
                if (utcVal < 605004732000000000) { return new System.DateTime(utcVal, System.DateTimeKind.Unspecified); }
                if (utcVal < 605187036000000000) { return new System.DateTime(utcVal + 36000000000, System.DateTimeKind.Unspecified); }
                if (utcVal < 605313180000000000) { return new System.DateTime(utcVal, System.DateTimeKind.Unspecified); }
                // Reached only for instants from 605313180000000000 up to the block bound
                // 605501532000000000.
                return new System.DateTime(utcVal + 36000000000, System.DateTimeKind.Unspecified);
            }
            // The second block covers instants from 605501532000000000 up to 613545444000000000.
            if (utcVal < 613545444000000000) {
                if (utcVal < 605615580000000000) { return new System.DateTime(utcVal, System.DateTimeKind.Unspecified); }
                if (utcVal < 605833308000000000) { return new System.DateTime(utcVal + 36000000000, System.DateTimeKind.Unspecified); }
                if (utcVal < 605955996000000000) { return new System.DateTime(utcVal, System.DateTimeKind.Unspecified); }
                if (utcVal < 606041532000000000) { return new System.DateTime(utcVal + 36000000000, System.DateTimeKind.Unspecified); }
                if (utcVal < 611792316000000000) { return new System.DateTime(utcVal, System.DateTimeKind.Unspecified); }
                if (utcVal < 611851104000000000) { return new System.DateTime(utcVal + 36000000000, System.DateTimeKind.Unspecified); }
                if (utcVal < 611935848000000000) { return new System.DateTime(utcVal, System.DateTimeKind.Unspecified); }
                if (utcVal < 613230948000000000) { return new System.DateTime(utcVal + 36000000000, System.DateTimeKind.Unspecified); }
                // This window, from 613230948000000000 to 613393344000000000, gets two hours. The
                // window before 613689660000000000 and the one from 623951424000000000 to
                // 624108708000000000 are the only other places where the offset goes above one
                // hour.
                if (utcVal < 613393344000000000) { return new System.DateTime(utcVal + 72000000000, System.DateTimeKind.Unspecified); }
                return new System.DateTime(utcVal + 36000000000, System.DateTimeKind.Unspecified);
            }
            // The third block covers instants from 613545444000000000 up to 624108708000000000.
            if (utcVal < 624108708000000000) {
                if (utcVal < 613689660000000000) { return new System.DateTime(utcVal + 72000000000, System.DateTimeKind.Unspecified); }
                if (utcVal < 614023164000000000) { return new System.DateTime(utcVal + 36000000000, System.DateTimeKind.Unspecified); }
                if (utcVal < 616961664000000000) { return new System.DateTime(utcVal, System.DateTimeKind.Unspecified); }
                if (utcVal < 619235676000000000) { return new System.DateTime(utcVal + 36000000000, System.DateTimeKind.Unspecified); }
                if (utcVal < 621770652000000000) { return new System.DateTime(utcVal, System.DateTimeKind.Unspecified); }
                if (utcVal < 621903708000000000) { return new System.DateTime(utcVal + 36000000000, System.DateTimeKind.Unspecified); }
                if (utcVal < 623673216000000000) { return new System.DateTime(utcVal, System.DateTimeKind.Unspecified); }
                if (utcVal < 623818332000000000) { return new System.DateTime(utcVal + 36000000000, System.DateTimeKind.Unspecified); }
                // This test and the one before it both add one hour. The boundary
                // 623818332000000000 between them changes only the abbreviation in the threshold
                // lists (WEST-1 to CET) and not the offset, so GetNextDSTChange never returns it.
                if (utcVal < 623951424000000000) { return new System.DateTime(utcVal + 36000000000, System.DateTimeKind.Unspecified); }
                return new System.DateTime(utcVal + 72000000000, System.DateTimeKind.Unspecified);
            }
            // Instants at or after 624108708000000000 fall past all three blocks into this flat
            // tail.
            if (utcVal < 624453372000000000) { return new System.DateTime(utcVal + 36000000000, System.DateTimeKind.Unspecified); }
            if (utcVal < 624610656000000000) { return new System.DateTime(utcVal, System.DateTimeKind.Unspecified); }
            if (utcVal < 624773988000000000) { return new System.DateTime(utcVal + 36000000000, System.DateTimeKind.Unspecified); }
            if (utcVal < 624931200000000000) { return new System.DateTime(utcVal, System.DateTimeKind.Unspecified); }
            // Every instant at or after 624931200000000000 gets one hour, because the table has no
            // later boundary.
            return new System.DateTime(utcVal + 36000000000, System.DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Reads the ticks as wall time in this zone, whatever the Kind, and returns Kind Utc. Take
        /// a change at UTC tick T from offset a to offset b. Except at the first change, local
        /// ticks below T plus the larger of a and b still subtract a. So local times that a forward
        /// step skips, and local times that a backward step repeats, both resolve with the offset
        /// from before the change. At a backward step, an extra test ending at T plus b splits that
        /// span without changing the result.
        /// </summary>
        System.DateTime ITimeConverter.LocalToUtc(System.DateTime local) {
            // As in UtcToLocal, only the tick count matters, so a Utc-kind input is still read as
            // local wall time here.
            var localVal = local.Ticks;

            //local thresholds
            if (localVal < 605004768000000000) {
                // The bound 596489182890000000 is the first UTC boundary plus 561 seconds. Local
                // ticks from this bound on take 561 seconds, so the 171 seconds that the
                // 732-to-561 step repeats use the later offset, unlike at every later change.
                // Math.Max clamps at zero because the DateTime constructor throws on negative
                // ticks. As a result, local values within 732 seconds of DateTime.MinValue all map
                // to MinValue.
                if (localVal < 596489182890000000) { return new System.DateTime(Math.Max(localVal - 7320000000, 0L), System.DateTimeKind.Utc); }
                if (localVal < 602796378390000000) { return new System.DateTime(localVal - 5610000000, System.DateTimeKind.Utc); }
                // This test and the one before it form the pair for the 561-to-zero step at
                // 602796378390000000. This second bound is 561 seconds later, at
                // 602796384000000000, so the repeated seconds still subtract 561 seconds.
                if (localVal < 602796384000000000) { return new System.DateTime(localVal - 5610000000, System.DateTimeKind.Utc); }
                // Worked forward step: at UTC 604457820000000000 the offset goes from zero to one
                // hour, and local ticks up to that value plus one hour still use zero. A skipped
                // time such as 604457830000000000 therefore maps to UTC 604457830000000000.
                if (localVal < 604457856000000000) { return new System.DateTime(localVal, System.DateTimeKind.Utc); }
                if (localVal < 604551996000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                // Worked backward step: at UTC 604551996000000000 the offset drops from one hour
                // to zero, so local 604552000000000000 happens twice. That value fails the
                // previous test, passes this one and maps to 604551964000000000, the earlier of
                // its two occurrences.
                if (localVal < 604552032000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                if (localVal < 604702368000000000) { return new System.DateTime(localVal, System.DateTimeKind.Utc); }
                if (localVal < 604872540000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                if (localVal < 604872576000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                return new System.DateTime(localVal, System.DateTimeKind.Utc);
            }
            // This block's bound, 606041532000000000, is a UTC boundary itself because the offset
            // after that step is zero. The repeated hour is finished by the first test of the next
            // block.
            if (localVal < 606041532000000000) {
                if (localVal < 605187036000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                if (localVal < 605187072000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                if (localVal < 605313216000000000) { return new System.DateTime(localVal, System.DateTimeKind.Utc); }
                if (localVal < 605501532000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                if (localVal < 605501568000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                if (localVal < 605615616000000000) { return new System.DateTime(localVal, System.DateTimeKind.Utc); }
                if (localVal < 605833308000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                if (localVal < 605833344000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                if (localVal < 605956032000000000) { return new System.DateTime(localVal, System.DateTimeKind.Utc); }
                return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc);
            }
            // The block up to 613689696000000000 holds the first one-to-two-hour changes. Skipped
            // local hours there end two hours past the UTC boundary, for example
            // 613231020000000000 for 613230948000000000.
            if (localVal < 613689696000000000) {
                if (localVal < 606041568000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                if (localVal < 611792352000000000) { return new System.DateTime(localVal, System.DateTimeKind.Utc); }
                if (localVal < 611851104000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                if (localVal < 611851140000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                if (localVal < 611935884000000000) { return new System.DateTime(localVal, System.DateTimeKind.Utc); }
                if (localVal < 613231020000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                if (localVal < 613393380000000000) { return new System.DateTime(localVal - 72000000000, System.DateTimeKind.Utc); }
                // This test and the one before it form the pair for the two-to-one-hour step at
                // 613393344000000000. They end one and two hours past it, so the repeated hour
                // subtracts two hours.
                if (localVal < 613393416000000000) { return new System.DateTime(localVal - 72000000000, System.DateTimeKind.Utc); }
                if (localVal < 613545516000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                return new System.DateTime(localVal - 72000000000, System.DateTimeKind.Utc);
            }
            if (localVal < 623673252000000000) {
                // This test completes the pair that the previous block's bound begins, for the
                // two-to-one-hour step at 613689660000000000.
                if (localVal < 613689732000000000) { return new System.DateTime(localVal - 72000000000, System.DateTimeKind.Utc); }
                if (localVal < 614023164000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                if (localVal < 614023200000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                if (localVal < 616961700000000000) { return new System.DateTime(localVal, System.DateTimeKind.Utc); }
                if (localVal < 619235676000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                if (localVal < 619235712000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                if (localVal < 621770688000000000) { return new System.DateTime(localVal, System.DateTimeKind.Utc); }
                if (localVal < 621903708000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                if (localVal < 621903744000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                return new System.DateTime(localVal, System.DateTimeKind.Utc);
            }
            // The block up to 624931236000000000 covers the last listed changes. Its bound is the
            // final UTC boundary plus one hour, the end of the local times skipped there.
            if (localVal < 624931236000000000) {
                if (localVal < 623818368000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                // Both this window and the previous one subtract one hour. The split at
                // 623818368000000000 follows the abbreviation change at 623818332000000000, not an
                // offset change.
                if (localVal < 623951496000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                if (localVal < 624108744000000000) { return new System.DateTime(localVal - 72000000000, System.DateTimeKind.Utc); }
                if (localVal < 624108780000000000) { return new System.DateTime(localVal - 72000000000, System.DateTimeKind.Utc); }
                if (localVal < 624453372000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                if (localVal < 624453408000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                if (localVal < 624610692000000000) { return new System.DateTime(localVal, System.DateTimeKind.Utc); }
                if (localVal < 624773988000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                if (localVal < 624774024000000000) { return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc); }
                return new System.DateTime(localVal, System.DateTimeKind.Utc);
            }
            // Local ticks from 624931236000000000 onward subtract one hour, with no upper
            // boundary.
            return new System.DateTime(localVal - 36000000000, System.DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns, with Kind Utc, the first boundary strictly after the input. Every UTC boundary
        /// where the offset value changes is listed, including the 732-to-561 and 561-to-zero
        /// steps. The one boundary where only the abbreviation changes, 623818332000000000, is left
        /// out. Any Kind other than Utc is converted first, including the Unspecified values that
        /// UtcToLocal returns, so a Local-kind value is read as this zone's wall time and not as
        /// the machine's.
        /// </summary>
        System.DateTime ITimeConverter.GetNextDSTChange(System.DateTime current) {
            // Because LocalToUtc resolves a repeated local time to its earlier occurrence, the
            // search then finds the step that causes the repeat. For example, local
            // 604552000000000000 becomes 604551964000000000, and the result is 604551996000000000.
            if (current.Kind != System.DateTimeKind.Utc) { current = ((ITimeConverter)this).LocalToUtc(current); }
            var valueToCheck = current.Ticks;

            if (valueToCheck < 605501532000000000) {
                // Strict less-than means an input equal to a boundary gets the following one. For
                // example, 604457820000000000 fails the third test and returns 604551996000000000.
                if (valueToCheck < 596489177280000000) { return new System.DateTime(596489177280000000, System.DateTimeKind.Utc); }
                if (valueToCheck < 602796378390000000) { return new System.DateTime(602796378390000000, System.DateTimeKind.Utc); }
                if (valueToCheck < 604457820000000000) { return new System.DateTime(604457820000000000, System.DateTimeKind.Utc); }
                if (valueToCheck < 604551996000000000) { return new System.DateTime(604551996000000000, System.DateTimeKind.Utc); }
                if (valueToCheck < 604702332000000000) { return new System.DateTime(604702332000000000, System.DateTimeKind.Utc); }
                if (valueToCheck < 604872540000000000) { return new System.DateTime(604872540000000000, System.DateTimeKind.Utc); }
                if (valueToCheck < 605004732000000000) { return new System.DateTime(605004732000000000, System.DateTimeKind.Utc); }
                if (valueToCheck < 605187036000000000) { return new System.DateTime(605187036000000000, System.DateTimeKind.Utc); }
                if (valueToCheck < 605313180000000000) { return new System.DateTime(605313180000000000, System.DateTimeKind.Utc); }
                return new System.DateTime(605501532000000000, System.DateTimeKind.Utc);
            }
            if (valueToCheck < 613545444000000000) {
                if (valueToCheck < 605615580000000000) { return new System.DateTime(605615580000000000, System.DateTimeKind.Utc); }
                if (valueToCheck < 605833308000000000) { return new System.DateTime(605833308000000000, System.DateTimeKind.Utc); }
                if (valueToCheck < 605955996000000000) { return new System.DateTime(605955996000000000, System.DateTimeKind.Utc); }
                if (valueToCheck < 606041532000000000) { return new System.DateTime(606041532000000000, System.DateTimeKind.Utc); }
                if (valueToCheck < 611792316000000000) { return new System.DateTime(611792316000000000, System.DateTimeKind.Utc); }
                if (valueToCheck < 611851104000000000) { return new System.DateTime(611851104000000000, System.DateTimeKind.Utc); }
                if (valueToCheck < 611935848000000000) { return new System.DateTime(611935848000000000, System.DateTimeKind.Utc); }
                if (valueToCheck < 613230948000000000) { return new System.DateTime(613230948000000000, System.DateTimeKind.Utc); }
                if (valueToCheck < 613393344000000000) { return new System.DateTime(613393344000000000, System.DateTimeKind.Utc); }
                return new System.DateTime(613545444000000000, System.DateTimeKind.Utc);
            }
            // This block ends at 624453372000000000, not at the 624108708000000000 used in
            // UtcToLocal. The split is only a search shortcut, and the tests inside decide the
            // result.
            if (valueToCheck < 624453372000000000) {
                if (valueToCheck < 613689660000000000) { return new System.DateTime(613689660000000000, System.DateTimeKind.Utc); }
                if (valueToCheck < 614023164000000000) { return new System.DateTime(614023164000000000, System.DateTimeKind.Utc); }
                if (valueToCheck < 616961664000000000) { return new System.DateTime(616961664000000000, System.DateTimeKind.Utc); }
                if (valueToCheck < 619235676000000000) { return new System.DateTime(619235676000000000, System.DateTimeKind.Utc); }
                if (valueToCheck < 621770652000000000) { return new System.DateTime(621770652000000000, System.DateTimeKind.Utc); }
                if (valueToCheck < 621903708000000000) { return new System.DateTime(621903708000000000, System.DateTimeKind.Utc); }
                if (valueToCheck < 623673216000000000) { return new System.DateTime(623673216000000000, System.DateTimeKind.Utc); }
                // Jumps from 623673216000000000 straight to 623951424000000000 because the
                // boundary between them keeps the same offset.
                if (valueToCheck < 623951424000000000) { return new System.DateTime(623951424000000000, System.DateTimeKind.Utc); }
                if (valueToCheck < 624108708000000000) { return new System.DateTime(624108708000000000, System.DateTimeKind.Utc); }
                return new System.DateTime(624453372000000000, System.DateTimeKind.Utc);
            }
            if (valueToCheck < 624610656000000000) { return new System.DateTime(624610656000000000, System.DateTimeKind.Utc); }
            if (valueToCheck < 624773988000000000) { return new System.DateTime(624773988000000000, System.DateTimeKind.Utc); }
            if (valueToCheck < 624931200000000000) { return new System.DateTime(624931200000000000, System.DateTimeKind.Utc); }
            // Anything at or after 624931200000000000 gets 642815100000000000, which is the tick
            // form of the last threshold-list entry, 6216822000 seconds.
            return new System.DateTime(642815100000000000, System.DateTimeKind.Utc);
        }

        /// <summary>
        /// There are three separate lock objects, one for each cached item below in matching order,
        /// so building one item never waits on another.
        /// </summary>
        readonly object _lockUtcObj = new object();
        readonly object _lockLocalObj = new object();
        readonly object _lockInfoObj = new object();
        /// <summary>
        /// These cached results stay null until the matching getter first runs, and once set they
        /// are never replaced.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        TimeZoneThresholdInfo _infoObj;

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds() {
            // Double-checked creation. The outer null test avoids locking once the list exists.
            // The inner test stops a thread that waited on the lock from building a second list.
            if (_utcThresholds == null) { lock (_lockUtcObj) { if (_utcThresholds == null) { _utcThresholds = InitializeUtcThresholds(); } } }
            return _utcThresholds;
        }

        /// <summary>
        /// Builds 35 entries in ascending order, one for each UTC boundary, and gives each entry
        /// its own new one-item offsets list. Moments and offsets are both in seconds. The offset
        /// paired with each moment is the one UtcToLocal applies to instants just before that
        /// moment. For example, the first entry's 732 matches the 7320000000 ticks added below
        /// 596489177280000000, and WEST-1 3600 at 2390511600 matches the one-hour window that ends
        /// at 604551996000000000.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds() {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(732, "LMT"));
            // Seconds map to UTC ticks as seconds × 10,000,000 + 580,646,880,000,000,000. Here,
            // 1584229728 becomes 596489177280000000, the first boundary tested in UtcToLocal and
            // GetNextDSTChange.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1584229728, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(561, "PMT"));
            threshold = new TimeZoneThreshold(2214949839, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(2381094000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(2390511600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(2405545200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(2422566000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(2435785200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(2454015600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(2466630000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(2485465200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(2496870000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(2518642800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(2530911600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(2539465200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(3114543600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(3120422400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(3128896800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // CET and CEST first appear here. Their 3600 and 7200 seconds match the one- and
            // two-hour windows in the second block of UtcToLocal.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3258406800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3274646400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3289856400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3304278000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3337628400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(3631478400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3858879600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(4112377200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(4125682800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(4302633600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // At 4317145200 only the abbreviation changes. The windows on both sides use 3600
            // seconds, WEST-1 before and CET after, which is why GetNextDSTChange has no matching
            // tick value.
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(4317145200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4330454400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4346182800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4380649200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(4396377600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(4412710800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(4428432000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // The last entry, 6216822000 seconds, equals 642815100000000000 ticks, the final
            // result of GetNextDSTChange.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6216822000, offsets);
            thresholds.Add(threshold);

            // Callers can't add or remove entries in the cached list: ReadOnlyCollection throws
            // NotSupportedException on any change made through its IList side.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds() {
            // Same double-checked pattern as the UTC getter, but with its own lock and field.
            if (_localThresholds == null) { lock (_lockLocalObj) { if (_localThresholds == null) { _localThresholds = InitializeLocalThresholds(); } } }
            return _localThresholds;
        }

        /// <summary>
        /// Builds the local view, where each moment is a wall-clock second that ends a span, paired
        /// with the offsets possible in that span. A one-offset entry means the span reads one way
        /// only. A two-offset entry ends a span of local times that happen twice, lists the offset
        /// from before the change first, and matches a pair of same-result tests in LocalToUtc.
        /// Skipped local times get no entry of their own, and they fall into the span that carries
        /// the earlier offset.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds() {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(732, "LMT"));
            // 1584230289 is the first UTC moment plus 561 seconds. The 171 repeated seconds of the
            // 732-to-561 step have no two-offset entry.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1584230289, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(561, "PMT"));
            // Equal to the UTC moment, because the new offset is zero. The next entry, 561 seconds
            // later at 2214950400, lists PMT then WET0 for the repeated seconds.
            threshold = new TimeZoneThreshold(2214949839, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(561, "PMT"));
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(2214950400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            // 2381097600 is the UTC moment 2381094000 plus 3600 seconds. The forward step to one
            // hour skips the local times up to here, and they keep WET0, the earlier offset, as
            // LocalToUtc does.
            threshold = new TimeZoneThreshold(2381097600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(2390511600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            // One hour after the UTC moment 2390511600, where one hour drops to zero. The span
            // from 2390511600 to here occurs twice, and WEST-1 comes first.
            threshold = new TimeZoneThreshold(2390515200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(2405548800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(2422566000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(2422569600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(2435788800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(2454015600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(2454019200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(2466633600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(2485465200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(2485468800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(2496873600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(2518642800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(2518646400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(2530915200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(2539465200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(2539468800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(3114547200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(3120422400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(3120426000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(3128900400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 3258414000 is the UTC moment 3258406800 plus two hours. The step from CET to CEST
            // skips the hour that ends here, and that hour keeps CET.
            threshold = new TimeZoneThreshold(3258414000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3274650000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // CEST to CET repeats the local hour from one to two hours past UTC 3274646400, so
            // this entry lists both offsets, CEST first.
            threshold = new TimeZoneThreshold(3274653600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3289863600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3304281600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3304285200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3337628400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(3337632000, offsets);
            // CET to WET0 repeats the hour that starts at the UTC moment 3337628400 itself, since
            // the new offset is zero.
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(3631482000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3858879600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(3858883200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(4112380800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(4125682800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(4125686400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(4302637200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(4317148800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4330461600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4346186400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4346190000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4380649200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(4380652800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(4396381200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(4412710800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(4412714400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(4428435600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6216825600, offsets);
            // The last local moment is the last UTC moment, 6216822000, plus the 3600 seconds of
            // CET.
            thresholds.Add(threshold);

            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo {
            // Created once, under its own lock, in the same double-checked way as the lists. The
            // provider passes itself to the TimeZoneThresholdInfo constructor.
            get { if (_infoObj == null) { lock (_lockInfoObj) { if (_infoObj == null) { _infoObj = new TimeZoneThresholdInfo(this); } } }
                return _infoObj; }
        }
    }
}
