/*
 * Converts DateTime values between UTC and this zone's local time with hard-coded tick boundaries,
 * and exposes the same changes as two lists of thresholds. UtcToLocal and LocalToUtc pick one
 * fixed offset (10:12:08, 10 h or 11 h) by finding the first boundary above the input ticks.
 * GetNextDSTChange first turns non-UTC input into UTC through LocalToUtc, then returns the next
 * boundary. The threshold lists hold the same changes as seconds counts paired with offsets, and
 * nothing ties them to the switches, so editing one without the other lets them disagree. Both
 * lists and the ThresholdInfo object are built on first access under separate locks and then
 * cached for the instance's lifetime.
 */
namespace DorroRio.TimeZone
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Time converter for the Australia/Brisbane time zone (TimeZoneId 22).
    /// </summary>
    internal sealed class Converter22 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Three separate lock objects let the UTC list, the local list and the info object be
        /// initialized independently, so building one never waits on another.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();

        /// <summary>
        /// Null until GetUtcThresholds first runs; after that it holds the read-only list from
        /// InitializeUtcThresholds and is never reassigned.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Follows the same lazy pattern as _utcThresholds, filled by GetLocalThresholds.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        /// <summary>
        /// Created on the first read of ThresholdInfo and then reused by every later read of that
        /// property.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        /// <inheritdoc cref="ITimeConverter"/>
        public string TimeZoneId
        {
            get { return "22"; }
        }

        /// <inheritdoc cref="ITimeConverter"/>
        public string TimeZoneName
        {
            get { return "Australia/Brisbane"; }
        }

        /// <inheritdoc cref="ITimeConverter"/>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Switching on raw ticks ignores utc.Kind, so a Local or Unspecified value is treated
            // as UTC. The cases are tested top to bottom and each guard is an exclusive upper
            // bound, so the first boundary greater than the input selects the offset, and a value
            // exactly on a boundary falls into the next case. Tick offsets are seconds times 10^7:
            // 367280000000 is 36728 s (10:12:08), 360000000000 is 10 h and 396000000000 is 11 h.
            switch (utc.Ticks)
            {
                case var x when x < 597688048720000000L: // 1894-12-31T13:47:52Z
                    // Every branch marks its result Unspecified, so a converted value cannot be
                    // told from an unconverted one by its Kind.
                    return new DateTime(x + 367280000000L, DateTimeKind.Unspecified);
                case var x when x < 604630296000000000L: // 1916-12-31T14:00:00Z
                    return new DateTime(x + 360000000000L, DateTimeKind.Unspecified);
                // Example: 1917-01-01T00:30Z is at or above 604630296000000000 but below this
                // bound, so 11 h is added and 1917-01-01T11:30 is returned.
                case var x when x < 604702044000000000L: // 1917-03-24T15:00:00Z
                    return new DateTime(x + 396000000000L, DateTimeKind.Unspecified);
                // Local clocks repeat an hour at the previous boundary: 1917-03-24T14:30Z takes
                // the 11 h branch and gives 01:30, while 15:30Z lands here and with 10 h also
                // gives 01:30 on 1917-03-25.
                case var x when x < 612519552000000000L: // 1941-12-31T16:00:00Z
                    return new DateTime(x + 360000000000L, DateTimeKind.Unspecified);
                // From 1941 through 1944 each 11 h span ends at 15:00Z and each 10 h span at
                // 16:00Z, both of which are 02:00 on the clock in force before the change.
                case var x when x < 612594684000000000L: // 1942-03-28T15:00:00Z
                    return new DateTime(x + 396000000000L, DateTimeKind.Unspecified);
                case var x when x < 612751968000000000L: // 1942-09-26T16:00:00Z
                    return new DateTime(x + 360000000000L, DateTimeKind.Unspecified);
                case var x when x < 612909180000000000L: // 1943-03-27T15:00:00Z
                    return new DateTime(x + 396000000000L, DateTimeKind.Unspecified);
                case var x when x < 613072512000000000L: // 1943-10-02T16:00:00Z
                    return new DateTime(x + 360000000000L, DateTimeKind.Unspecified);
                case var x when x < 613223676000000000L: // 1944-03-25T15:00:00Z
                    return new DateTime(x + 396000000000L, DateTimeKind.Unspecified);
                case var x when x < 621932832000000000L: // 1971-10-30T16:00:00Z
                    return new DateTime(x + 360000000000L, DateTimeKind.Unspecified);
                case var x when x < 622035648000000000L: // 1972-02-26T16:00:00Z
                    return new DateTime(x + 396000000000L, DateTimeKind.Unspecified);
                case var x when x < 627611904000000000L: // 1989-10-28T16:00:00Z
                    return new DateTime(x + 360000000000L, DateTimeKind.Unspecified);
                case var x when x < 627720768000000000L: // 1990-03-03T16:00:00Z
                    return new DateTime(x + 396000000000L, DateTimeKind.Unspecified);
                case var x when x < 627926400000000000L: // 1990-10-27T16:00:00Z
                    return new DateTime(x + 360000000000L, DateTimeKind.Unspecified);
                case var x when x < 628035264000000000L: // 1991-03-02T16:00:00Z
                    return new DateTime(x + 396000000000L, DateTimeKind.Unspecified);
                case var x when x < 628240896000000000L: // 1991-10-26T16:00:00Z
                    return new DateTime(x + 360000000000L, DateTimeKind.Unspecified);
                case var x when x < 628349760000000000L: // 1992-02-29T16:00:00Z
                    return new DateTime(x + 396000000000L, DateTimeKind.Unspecified);
                // Every instant at or after 1992-02-29T16:00Z gets 10 h. An input within 10 hours
                // of DateTime.MaxValue pushes the sum past it, and the DateTime constructor then
                // throws ArgumentOutOfRangeException.
                case var x:
                    return new DateTime(x + 360000000000L, DateTimeKind.Unspecified);
            }
        }

        /// <inheritdoc cref="ITimeConverter"/>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Each local boundary is a UTC boundary plus the offset that starts there:
            // 597688048720000000 + 360000000000 = 597688408720000000 for the first. The ticks are
            // read as this zone's wall clock whatever local.Kind is, and every result is marked
            // Utc.
            switch (local.Ticks)
            {
                case var x when x < 597688408720000000L: // 1894-12-31T23:47:52 (local)
                    // Math.Max keeps the subtraction at zero ticks or more. Without it, local
                    // values in the first 10:12:08 after DateTime.MinValue would make the DateTime
                    // constructor throw ArgumentOutOfRangeException.
                    return new DateTime(Math.Max(x - 367280000000L, 0L), DateTimeKind.Utc);
                // When the clock jumps forward, the skipped local hour falls in this case and uses
                // the old 10 h offset. Example: 1917-01-01T00:30 local becomes 1916-12-31T14:30Z,
                // which UtcToLocal turns into 01:30, not back into 00:30.
                case var x when x < 604630692000000000L: // 1917-01-01T01:00:00 (local)
                    return new DateTime(x - 360000000000L, DateTimeKind.Utc);
                case var x when x < 604702404000000000L: // 1917-03-25T01:00:00 (local)
                    return new DateTime(x - 396000000000L, DateTimeKind.Utc);
                // A backward change is split into two cases with the same result. The first runs
                // up to the repeated hour, and this one covers the repeated hour 01:00 to 02:00
                // itself. Both subtract 11 h, so an ambiguous time maps to its earlier instant:
                // 1917-03-25T01:30 local gives 1917-03-24T14:30Z, not 15:30Z.
                case var x when x < 604702440000000000L: // 1917-03-25T02:00:00 (local)
                    return new DateTime(x - 396000000000L, DateTimeKind.Utc);
                case var x when x < 612519948000000000L: // 1942-01-01T03:00:00 (local)
                    return new DateTime(x - 360000000000L, DateTimeKind.Utc);
                case var x when x < 612595044000000000L: // 1942-03-29T01:00:00 (local)
                    return new DateTime(x - 396000000000L, DateTimeKind.Utc);
                case var x when x < 612595080000000000L: // 1942-03-29T02:00:00 (local)
                    return new DateTime(x - 396000000000L, DateTimeKind.Utc);
                case var x when x < 612752364000000000L: // 1942-09-27T03:00:00 (local)
                    return new DateTime(x - 360000000000L, DateTimeKind.Utc);
                case var x when x < 612909576000000000L: // 1943-03-28T02:00:00 (local)
                    return new DateTime(x - 396000000000L, DateTimeKind.Utc);
                case var x when x < 613072908000000000L: // 1943-10-03T03:00:00 (local)
                    return new DateTime(x - 360000000000L, DateTimeKind.Utc);
                case var x when x < 613224036000000000L: // 1944-03-26T01:00:00 (local)
                    return new DateTime(x - 396000000000L, DateTimeKind.Utc);
                case var x when x < 613224072000000000L: // 1944-03-26T02:00:00 (local)
                    return new DateTime(x - 396000000000L, DateTimeKind.Utc);
                // This boundary changes nothing, because this case and the next both subtract 10
                // h. It lines up with the local threshold 4102444800, which also keeps AEST-10,
                // and UtcToLocal has no matching case.
                case var x when x < 621671328000000000L: // 1971-01-01T00:00:00 (local)
                    return new DateTime(x - 360000000000L, DateTimeKind.Utc);
                case var x when x < 621933228000000000L: // 1971-10-31T03:00:00 (local)
                    return new DateTime(x - 360000000000L, DateTimeKind.Utc);
                case var x when x < 622036008000000000L: // 1972-02-27T02:00:00 (local)
                    return new DateTime(x - 396000000000L, DateTimeKind.Utc);
                case var x when x < 622036044000000000L: // 1972-02-27T03:00:00 (local)
                    return new DateTime(x - 396000000000L, DateTimeKind.Utc);
                case var x when x < 627612300000000000L: // 1989-10-29T03:00:00 (local)
                    return new DateTime(x - 360000000000L, DateTimeKind.Utc);
                case var x when x < 627721164000000000L: // 1990-03-04T03:00:00 (local)
                    return new DateTime(x - 396000000000L, DateTimeKind.Utc);
                case var x when x < 627926796000000000L: // 1990-10-28T03:00:00 (local)
                    return new DateTime(x - 360000000000L, DateTimeKind.Utc);
                case var x when x < 628035624000000000L: // 1991-03-03T02:00:00 (local)
                    return new DateTime(x - 396000000000L, DateTimeKind.Utc);
                case var x when x < 628035660000000000L: // 1991-03-03T03:00:00 (local)
                    return new DateTime(x - 396000000000L, DateTimeKind.Utc);
                case var x when x < 628241292000000000L: // 1991-10-27T03:00:00 (local)
                    return new DateTime(x - 360000000000L, DateTimeKind.Utc);
                case var x when x < 628350120000000000L: // 1992-03-01T02:00:00 (local)
                    return new DateTime(x - 396000000000L, DateTimeKind.Utc);
                case var x when x < 628350156000000000L: // 1992-03-01T03:00:00 (local)
                    return new DateTime(x - 396000000000L, DateTimeKind.Utc);
                // A result below zero ticks is clamped to DateTime.MinValue.
                case var x:
                    // Every local time from 1992-03-01T03:00 on, up to DateTime.MaxValue, uses a
                    // fixed 10 h. Subtracting cannot go below zero here.
                    return new DateTime(x - 360000000000L, DateTimeKind.Utc);
            }
        }

        /// <inheritdoc cref="ITimeConverter"/>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Non-Utc input, whether Local or Unspecified, is read as this zone's wall clock and
            // converted first, so it inherits LocalToUtc's choices: a skipped time uses the old
            // offset and a repeated time maps to its earlier instant. The cast is needed because
            // LocalToUtc is an explicit interface implementation and cannot be called on this
            // directly.
            DateTime utc = current.Kind == DateTimeKind.Utc
                ? current
                : ((ITimeConverter)this).LocalToUtc(current);

            // Returns the first boundary strictly greater than the input, as a Utc DateTime, so an
            // input exactly on a boundary gets the following one. The boundaries are the same as
            // in UtcToLocal, one for one. Example: 1917-01-01T00:00Z is past 604630296000000000
            // and below 604702044000000000, so 1917-03-24T15:00Z is returned.
            switch (utc.Ticks)
            {
                // The first boundary is the change from 10:12:08 to 10 h, so the method reports
                // any offset change, not only changes to or from 11 h.
                case var x when x < 597688048720000000L: // 1894-12-31T13:47:52Z
                    return new DateTime(597688048720000000L, DateTimeKind.Utc);
                case var x when x < 604630296000000000L: // 1916-12-31T14:00:00Z
                    return new DateTime(604630296000000000L, DateTimeKind.Utc);
                case var x when x < 604702044000000000L: // 1917-03-24T15:00:00Z
                    return new DateTime(604702044000000000L, DateTimeKind.Utc);
                case var x when x < 612519552000000000L: // 1941-12-31T16:00:00Z
                    return new DateTime(612519552000000000L, DateTimeKind.Utc);
                case var x when x < 612594684000000000L: // 1942-03-28T15:00:00Z
                    return new DateTime(612594684000000000L, DateTimeKind.Utc);
                case var x when x < 612751968000000000L: // 1942-09-26T16:00:00Z
                    return new DateTime(612751968000000000L, DateTimeKind.Utc);
                case var x when x < 612909180000000000L: // 1943-03-27T15:00:00Z
                    return new DateTime(612909180000000000L, DateTimeKind.Utc);
                case var x when x < 613072512000000000L: // 1943-10-02T16:00:00Z
                    return new DateTime(613072512000000000L, DateTimeKind.Utc);
                case var x when x < 613223676000000000L: // 1944-03-25T15:00:00Z
                    return new DateTime(613223676000000000L, DateTimeKind.Utc);
                case var x when x < 621932832000000000L: // 1971-10-30T16:00:00Z
                    return new DateTime(621932832000000000L, DateTimeKind.Utc);
                case var x when x < 622035648000000000L: // 1972-02-26T16:00:00Z
                    return new DateTime(622035648000000000L, DateTimeKind.Utc);
                case var x when x < 627611904000000000L: // 1989-10-28T16:00:00Z
                    return new DateTime(627611904000000000L, DateTimeKind.Utc);
                case var x when x < 627720768000000000L: // 1990-03-03T16:00:00Z
                    return new DateTime(627720768000000000L, DateTimeKind.Utc);
                case var x when x < 627926400000000000L: // 1990-10-27T16:00:00Z
                    return new DateTime(627926400000000000L, DateTimeKind.Utc);
                case var x when x < 628035264000000000L: // 1991-03-02T16:00:00Z
                    return new DateTime(628035264000000000L, DateTimeKind.Utc);
                case var x when x < 628240896000000000L: // 1991-10-26T16:00:00Z
                    return new DateTime(628240896000000000L, DateTimeKind.Utc);
                case var x when x < 628349760000000000L: // 1992-02-29T16:00:00Z
                    return new DateTime(628349760000000000L, DateTimeKind.Utc);
                default:
                    // From 1992-02-29T16:00Z on, this fixed value is returned for every input,
                    // including inputs later than it, so the result can be earlier than the input.
                    // It is the instant of the last UTC threshold: (642814776000000000 −
                    // 597688048720000000) / 10^7 = 4512672728 = 6216789600 − 1704116872.
                    return new DateTime(642814776000000000L, DateTimeKind.Utc); // 2037-12-31T14:00:00Z
            }
        }

        /// <inheritdoc cref="ITimeZoneThresholdInfoProvider"/>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // This is double-checked initialization. The unlocked test skips the lock once the
            // list exists. The test inside the lock stops a thread that waited on the lock from
            // building and assigning a second list.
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

            // After the first assignment, every call returns the same list object.
            return _utcThresholds;
        }

        /// <summary>
        /// Builds the UTC table in ascending order. Threshold values are seconds counts whose gaps
        /// match UtcToLocal's tick boundaries: 2398341600 − 1704116872 = 694224728, the same as
        /// (604630296000000000 − 597688048720000000) / 10^7. Each entry's offset is the one
        /// UtcToLocal applies just below the matching boundary, given in seconds (36728, 36000 or
        /// 39600, the tick offsets divided by 10^7).
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            List<ITimeZoneThreshold> utcThresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> utcOffsets;
            ITimeZoneThreshold threshold;

            // Each entry gets a fresh offsets list, so no two thresholds share one list object.
            utcOffsets = new List<ITimeZoneOffset>();
            utcOffsets.Add(new TimeZoneOffset(36728, "LMT"));
            threshold = new TimeZoneThreshold(1704116872L, utcOffsets);
            utcThresholds.Add(threshold);

            utcOffsets = new List<ITimeZoneOffset>();
            utcOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            threshold = new TimeZoneThreshold(2398341600L, utcOffsets);
            utcThresholds.Add(threshold);

            utcOffsets = new List<ITimeZoneOffset>();
            utcOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
            threshold = new TimeZoneThreshold(2405516400L, utcOffsets);
            utcThresholds.Add(threshold);

            utcOffsets = new List<ITimeZoneOffset>();
            utcOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            threshold = new TimeZoneThreshold(3187267200L, utcOffsets);
            utcThresholds.Add(threshold);

            utcOffsets = new List<ITimeZoneOffset>();
            utcOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
            threshold = new TimeZoneThreshold(3194780400L, utcOffsets);
            utcThresholds.Add(threshold);

            utcOffsets = new List<ITimeZoneOffset>();
            utcOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            threshold = new TimeZoneThreshold(3210508800L, utcOffsets);
            utcThresholds.Add(threshold);

            utcOffsets = new List<ITimeZoneOffset>();
            utcOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
            threshold = new TimeZoneThreshold(3226230000L, utcOffsets);
            utcThresholds.Add(threshold);

            utcOffsets = new List<ITimeZoneOffset>();
            utcOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            threshold = new TimeZoneThreshold(3242563200L, utcOffsets);
            utcThresholds.Add(threshold);

            utcOffsets = new List<ITimeZoneOffset>();
            utcOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
            threshold = new TimeZoneThreshold(3257679600L, utcOffsets);
            utcThresholds.Add(threshold);

            utcOffsets = new List<ITimeZoneOffset>();
            utcOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 4102408800 matches no case in UtcToLocal. It is 36000 s below the local threshold
            // 4102444800, which LocalToUtc uses at 1971-01-01T00:00, and it keeps AEST-10 like the
            // next entry, so the offset does not change there.
            threshold = new TimeZoneThreshold(4102408800L, utcOffsets);
            utcThresholds.Add(threshold);

            utcOffsets = new List<ITimeZoneOffset>();
            utcOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            threshold = new TimeZoneThreshold(4128595200L, utcOffsets);
            utcThresholds.Add(threshold);

            utcOffsets = new List<ITimeZoneOffset>();
            utcOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
            threshold = new TimeZoneThreshold(4138876800L, utcOffsets);
            utcThresholds.Add(threshold);

            utcOffsets = new List<ITimeZoneOffset>();
            utcOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            threshold = new TimeZoneThreshold(4696502400L, utcOffsets);
            utcThresholds.Add(threshold);

            utcOffsets = new List<ITimeZoneOffset>();
            utcOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
            threshold = new TimeZoneThreshold(4707388800L, utcOffsets);
            utcThresholds.Add(threshold);

            utcOffsets = new List<ITimeZoneOffset>();
            utcOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            threshold = new TimeZoneThreshold(4727952000L, utcOffsets);
            utcThresholds.Add(threshold);

            utcOffsets = new List<ITimeZoneOffset>();
            utcOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
            threshold = new TimeZoneThreshold(4738838400L, utcOffsets);
            utcThresholds.Add(threshold);

            utcOffsets = new List<ITimeZoneOffset>();
            utcOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            threshold = new TimeZoneThreshold(4759401600L, utcOffsets);
            utcThresholds.Add(threshold);

            utcOffsets = new List<ITimeZoneOffset>();
            utcOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
            threshold = new TimeZoneThreshold(4770288000L, utcOffsets);
            utcThresholds.Add(threshold);

            utcOffsets = new List<ITimeZoneOffset>();
            utcOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            // The last entry is the instant GetNextDSTChange returns by default, and the list has
            // no entry beyond it.
            threshold = new TimeZoneThreshold(6216789600L, utcOffsets);
            utcThresholds.Add(threshold);

            // Wrapping the list in ReadOnlyCollection lets callers read it but not add or remove
            // entries, and the List itself is not handed out.
            return new ReadOnlyCollection<ITimeZoneThreshold>(utcThresholds);
        }

        /// <inheritdoc cref="ITimeZoneThresholdInfoProvider"/>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // Uses the same double-checked pattern as GetUtcThresholds, guarded by its own lock
            // object.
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
        /// Each local value is the UTC value of the same change plus the offset that takes effect
        /// there: 1704116872 + 36000 = 1704152872 and 2398341600 + 39600 = 2398381200. A forward
        /// change gets one entry. A backward change gets two: one with only the earlier offset,
        /// ending where the repeated hour starts, and one listing both offsets, ending 3600 s later
        /// where the repeat stops.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> localThresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> localOffsets;
            ITimeZoneThreshold threshold;

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(36728, "LMT"));
            threshold = new TimeZoneThreshold(1704152872L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            threshold = new TimeZoneThreshold(2398381200L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
            threshold = new TimeZoneThreshold(2405552400L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
            localOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            // Both offsets are listed because local times from 2405552400 to 2405556000 occur
            // twice, once at 11 h and once at 10 h. The earlier offset comes first, and it is the
            // one LocalToUtc uses for this hour.
            threshold = new TimeZoneThreshold(2405556000L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            threshold = new TimeZoneThreshold(3187306800L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
            threshold = new TimeZoneThreshold(3194816400L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
            localOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            threshold = new TimeZoneThreshold(3194820000L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            threshold = new TimeZoneThreshold(3210548400L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
            threshold = new TimeZoneThreshold(3226266000L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
            localOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            threshold = new TimeZoneThreshold(3226269600L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            threshold = new TimeZoneThreshold(3242602800L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
            threshold = new TimeZoneThreshold(3257715600L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
            localOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            threshold = new TimeZoneThreshold(3257719200L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 4102444800 = 4102408800 + 36000. AEST-10 applies on both sides, matching the
            // 1971-01-01T00:00 case in LocalToUtc that changes no offset.
            threshold = new TimeZoneThreshold(4102444800L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            threshold = new TimeZoneThreshold(4128634800L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
            threshold = new TimeZoneThreshold(4138912800L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
            localOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            threshold = new TimeZoneThreshold(4138916400L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            threshold = new TimeZoneThreshold(4696542000L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
            threshold = new TimeZoneThreshold(4707424800L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
            localOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            threshold = new TimeZoneThreshold(4707428400L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            threshold = new TimeZoneThreshold(4727991600L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
            threshold = new TimeZoneThreshold(4738874400L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
            localOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            threshold = new TimeZoneThreshold(4738878000L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            threshold = new TimeZoneThreshold(4759441200L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
            threshold = new TimeZoneThreshold(4770324000L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
            localOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            threshold = new TimeZoneThreshold(4770327600L, localOffsets);
            localThresholds.Add(threshold);

            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 6216825600 = 6216789600 + 36000, the local reading of the final UTC entry.
            threshold = new TimeZoneThreshold(6216825600L, localOffsets);
            localThresholds.Add(threshold);

            // The list is returned read-only, the same way as in InitializeUtcThresholds.
            return new ReadOnlyCollection<ITimeZoneThreshold>(localThresholds);
        }

        /// <inheritdoc cref="ITimeZoneThresholdInfoProvider"/>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // Built lazily like the threshold lists, but under a separate lock so it does not
                // contend with them.
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        if (_infoObj == null)
                        {
                            // The info object is constructed from this converter and cached, so
                            // every later read returns the same instance.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }

                return _infoObj;
            }
        }
    }
}
