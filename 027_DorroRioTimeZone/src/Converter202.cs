/*
 * Converts times between UTC and the local time of one fixed zone using hard-coded tick ranges,
 * and exposes the same transitions as cached threshold lists. UtcToLocal and LocalToUtc each walk
 * nested comparisons against DateTime tick constants and add or subtract one of three offsets,
 * 27804, 28800 or 32400 seconds. GetNextDSTChange sends non-UTC input through LocalToUtc and then
 * returns the first UTC boundary after it. The two threshold lists hold the same transitions as
 * second counts with offset names; each is built once behind its own lock and cached, and
 * ThresholdInfo wraps this instance the same way.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Map: "202" -> "Australia/Perth"
    /// </summary>
    internal sealed class Converter202 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        #region ITimeConverter Members

        /// <summary>
        /// Both identifier and name are constant strings, so every call returns the same values.
        /// </summary>
        public string TimeZoneId
        {
            get { return "202"; }
        }

        public string TimeZoneName
        {
            get { return "Australia/Perth"; }
        }

        /// <summary>
        /// Reads only the tick count, so the input Kind is ignored and a Local or Unspecified value
        /// is treated as UTC. Each branch covers a half-open range from the previous constant up to
        /// its own. Example: 604700000000000000 lies in [604630368000000000, 604702116000000000),
        /// gets 324000000000 ticks (32400 s, nine hours) added, and yields 604703240000000000 with
        /// Kind Unspecified.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            Int64 utcTicks = utc.Ticks;

            // The outer tests split the table into segments before the inner checks; within each
            // segment the constants ascend, so the first true test picks the range.
            if (utcTicks < 622876392000000000)
            {
                if (utcTicks < 597976713960000000)
                {
                    // Before the earliest boundary the offset is 278040000000 ticks, i.e. 27804
                    // seconds, the same value the LMT entry carries in InitializeUtcThresholds.
                    return new DateTime(utcTicks + 278040000000, DateTimeKind.Unspecified);
                }

                if (utcTicks < 604630368000000000)
                {
                    // From here on the offset alternates between 288000000000 ticks (28800 s) in
                    // standard ranges and 324000000000 ticks (32400 s) in daylight ranges.
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }

                if (utcTicks < 604702116000000000)
                {
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }

                if (utcTicks < 612519624000000000)
                {
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }

                if (utcTicks < 612594756000000000)
                {
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }

                if (utcTicks < 612752040000000000)
                {
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }

                if (utcTicks < 612909252000000000)
                {
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }

                // Everything from 612909252000000000 up to the outer boundary 622876392000000000
                // gets eight hours, whichever of this return or the next handles it.
                if (utcTicks < 612991296000000000)
                {
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }

                return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
            }

            // Second segment, up to 633605544000000000, again alternating between eight and nine
            // hours.
            if (utcTicks < 633605544000000000)
            {
                if (utcTicks < 622985256000000000)
                {
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }

                if (utcTicks < 625718952000000000)
                {
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }

                if (utcTicks < 625827816000000000)
                {
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }

                if (utcTicks < 628259112000000000)
                {
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }

                if (utcTicks < 628349832000000000)
                {
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }

                if (utcTicks < 633006792000000000)
                {
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }

                if (utcTicks < 633103560000000000)
                {
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }

                if (utcTicks < 633291048000000000)
                {
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }

                if (utcTicks < 633424104000000000)
                {
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }

                return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
            }

            // Last daylight range; from 633738600000000000 onward, including all later dates, the
            // offset stays at eight hours.
            if (utcTicks < 633738600000000000)
            {
                return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
            }

            // For a value within eight hours of DateTime.MaxValue the sum exceeds the maximum tick
            // count, and the DateTime constructor throws ArgumentOutOfRangeException.
            return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Local boundaries are UTC boundaries plus the offset that begins there:
        /// 604630368000000000 + 324000000000 = 604630692000000000. Kind is ignored and the result
        /// is marked Utc. Local times skipped when daylight time starts fall in the preceding
        /// eight-hour range. Local times repeated when daylight time ends fall in two adjacent
        /// ranges that both subtract nine hours, so they resolve to the earlier, daylight instant.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            Int64 localTicks = local.Ticks;

            if (localTicks < 612909576000000000)
            {
                if (localTicks < 597977001960000000)
                {
                    // DateTime rejects negative ticks, so Math.Max clamps at zero local values
                    // less than 27804 seconds after DateTime.MinValue; only this branch reaches
                    // such small tick counts.
                    return new DateTime(Math.Max(localTicks - 278040000000, 0L), DateTimeKind.Utc);
                }

                if (localTicks < 604630692000000000)
                {
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }

                // Unambiguous daylight time ends at 604702404000000000 = 604702116000000000 +
                // 288000000000, where the standard-time copy of the repeated hour begins.
                if (localTicks < 604702404000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }

                // [604702404000000000, 604702440000000000) is the hour that occurs twice. Example:
                // local 604702420000000000 minus nine hours gives UTC 604702096000000000, which is
                // before the 604702116000000000 boundary, so UtcToLocal maps it back to the same
                // local value.
                if (localTicks < 604702440000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }

                if (localTicks < 612519948000000000)
                {
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }

                if (localTicks < 612595044000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }

                // Same repeated-hour range for the next daylight period; each later daylight range
                // is followed by such a pair of nine-hour branches.
                if (localTicks < 612595080000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }

                if (localTicks < 612752364000000000)
                {
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }

                // Local times from 612752364000000000 up to the outer limit 612909576000000000 are
                // daylight time.
                return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
            }

            // 612991584000000000, 622618272000000000 and 622876716000000000 each separate two
            // eight-hour ranges, matching consecutive AWST-8 entries in InitializeLocalThresholds.
            if (localTicks < 628350120000000000)
            {
                if (localTicks < 612991584000000000)
                {
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }

                if (localTicks < 622618272000000000)
                {
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }

                if (localTicks < 622876716000000000)
                {
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }

                if (localTicks < 622985544000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }

                if (localTicks < 622985580000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }

                if (localTicks < 625719276000000000)
                {
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }

                if (localTicks < 625828104000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }

                if (localTicks < 625828140000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }

                if (localTicks < 628259436000000000)
                {
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }

                return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
            }

            // Last bounded segment; every local time at or after 633738924000000000 falls through
            // to the final eight-hour return.
            if (localTicks < 633738924000000000)
            {
                if (localTicks < 628350156000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }

                if (localTicks < 633007116000000000)
                {
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }

                if (localTicks < 633103848000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }

                if (localTicks < 633103884000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }

                if (localTicks < 633291372000000000)
                {
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }

                if (localTicks < 633424392000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }

                if (localTicks < 633424428000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }

                if (localTicks < 633605868000000000)
                {
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }

                return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
            }

            return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns the first UTC boundary strictly later than the input, so an input exactly on a
        /// boundary yields the next one: 604630368000000000 returns 604702116000000000. Input with
        /// Kind Local or Unspecified is read as local time of this zone, and in a repeated hour it
        /// resolves as LocalToUtc does.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
            {
                // The cast is needed because LocalToUtc is an explicit interface implementation
                // and cannot be called on this directly.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            // From here on the ticks are UTC; a Utc input is used as given.
            Int64 utcTicks = current.Ticks;

            // Only boundaries where the offset changes appear here. 612991296000000000 and
            // 622617984000000000, which in the UTC threshold list separate two AWST-8 ranges, are
            // skipped.
            if (utcTicks < 625718952000000000)
            {
                if (utcTicks < 597976713960000000)
                {
                    return new DateTime(597976713960000000, DateTimeKind.Utc);
                }
                if (utcTicks < 604630368000000000)
                {
                    return new DateTime(604630368000000000, DateTimeKind.Utc);
                }
                if (utcTicks < 604702116000000000)
                {
                    return new DateTime(604702116000000000, DateTimeKind.Utc);
                }
                if (utcTicks < 612519624000000000)
                {
                    return new DateTime(612519624000000000, DateTimeKind.Utc);
                }
                if (utcTicks < 612594756000000000)
                {
                    return new DateTime(612594756000000000, DateTimeKind.Utc);
                }
                if (utcTicks < 612752040000000000)
                {
                    return new DateTime(612752040000000000, DateTimeKind.Utc);
                }
                if (utcTicks < 612909252000000000)
                {
                    return new DateTime(612909252000000000, DateTimeKind.Utc);
                }
                if (utcTicks < 622876392000000000)
                {
                    return new DateTime(622876392000000000, DateTimeKind.Utc);
                }
                if (utcTicks < 622985256000000000)
                {
                    return new DateTime(622985256000000000, DateTimeKind.Utc);
                }
                return new DateTime(625718952000000000, DateTimeKind.Utc);
            }

            if (utcTicks < 625827816000000000)
            {
                return new DateTime(625827816000000000, DateTimeKind.Utc);
            }

            if (utcTicks < 628259112000000000)
            {
                return new DateTime(628259112000000000, DateTimeKind.Utc);
            }

            if (utcTicks < 628349832000000000)
            {
                return new DateTime(628349832000000000, DateTimeKind.Utc);
            }

            if (utcTicks < 633006792000000000)
            {
                return new DateTime(633006792000000000, DateTimeKind.Utc);
            }

            if (utcTicks < 633103560000000000)
            {
                return new DateTime(633103560000000000, DateTimeKind.Utc);
            }

            if (utcTicks < 633291048000000000)
            {
                return new DateTime(633291048000000000, DateTimeKind.Utc);
            }

            if (utcTicks < 633424104000000000)
            {
                return new DateTime(633424104000000000, DateTimeKind.Utc);
            }

            if (utcTicks < 633605544000000000)
            {
                return new DateTime(633605544000000000, DateTimeKind.Utc);
            }

            if (utcTicks < 633738600000000000)
            {
                return new DateTime(633738600000000000, DateTimeKind.Utc);
            }

            // Every input at or after 633738600000000000 gets this one value, even input later
            // than it. It equals the final UTC threshold 6216796800 converted to ticks as
            // described for InitializeUtcThresholds.
            return new DateTime(642814848000000000, DateTimeKind.Utc);
        }

        #endregion

        /// <summary>
        /// One lock per cached value, so building one list does not wait on the others.
        /// </summary>
        private readonly Object _lockUtcObj = new Object();
        private readonly Object _lockLocalObj = new Object();
        private readonly Object _lockInfoObj = new Object();

        /// <summary>
        /// Null until first requested; written once under the matching lock and only read
        /// afterwards.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Double-checked lazy initialization: the unlocked test skips the lock once the list
        /// exists. The test repeated inside the lock stops a thread that waited on it from building
        /// the list a second time.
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

            // After the first call every caller receives the same list instance.
            return _utcThresholds;
        }

        /// <summary>
        /// Each entry pairs a time in seconds with the offsets, also in seconds, that apply before
        /// that time and after the previous entry, which matches the ranges in UtcToLocal. Adding
        /// 58064688000 and multiplying by 10000000 gives the tick constants used above: 2398348800
        /// becomes 604630368000000000. Entries ascend and end at 6216796800.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();

            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(27804, "LMT"));
            // LMT applies to every instant before this first time, as in the first branch of
            // UtcToLocal.
            ITimeZoneThreshold thr = new TimeZoneThreshold(1732983396L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(2398348800L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            thr = new TimeZoneThreshold(2405523600L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(3187274400L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            thr = new TimeZoneThreshold(3194787600L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(3210516000L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            thr = new TimeZoneThreshold(3226237200L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            // This entry and the next two all carry AWST-8, so the first two of these boundaries
            // keep the same offset on both sides.
            thr = new TimeZoneThreshold(3234441600L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(4197110400L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(4222951200L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            thr = new TimeZoneThreshold(4233837600L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(4507207200L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            thr = new TimeZoneThreshold(4518093600L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(4761223200L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            thr = new TimeZoneThreshold(4770295200L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(5235991200L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            thr = new TimeZoneThreshold(5245668000L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(5264416800L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            thr = new TimeZoneThreshold(5277722400L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(5295866400L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            thr = new TimeZoneThreshold(5309172000L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(6216796800L, offsets);
            thresholds.Add(thr);

            // Wrapped in a ReadOnlyCollection so callers of the cached list cannot add or remove
            // entries.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Same lazy pattern as GetUtcThresholds, with its own field and lock.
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
        /// Local-time counterpart of the UTC list: each time is the matching UTC time plus the
        /// offset that begins there, e.g. 1732983396 + 28800 = 1733012196. Where daylight time
        /// ends, an extra entry lists both AWDT-9 and AWST-8 for the hour that occurs twice. Local
        /// times skipped when daylight time starts sit inside the preceding AWST-8 entry.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();

            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(27804, "LMT"));
            ITimeZoneThreshold thr = new TimeZoneThreshold(1733012196L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(2398381200L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            // Daylight time alone lasts until 2405552400 = 2405523600 + 28800, where the
            // standard-time copy of the repeated hour begins.
            thr = new TimeZoneThreshold(2405552400L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            // 2405556000 = 2405523600 + 32400; between the previous entry and this one a local
            // time matches two instants, so both offsets are listed, daylight first, and
            // LocalToUtc uses the daylight one.
            thr = new TimeZoneThreshold(2405556000L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(3187306800L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            thr = new TimeZoneThreshold(3194816400L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(3194820000L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(3210548400L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            thr = new TimeZoneThreshold(3226266000L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(3226269600L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(3234470400L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(4197139200L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(4222983600L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            thr = new TimeZoneThreshold(4233866400L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(4233870000L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(4507239600L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            thr = new TimeZoneThreshold(4518122400L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(4518126000L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(4761255600L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            thr = new TimeZoneThreshold(4770324000L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(4770327600L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(5236023600L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            thr = new TimeZoneThreshold(5245696800L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(5245700400L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(5264449200L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            thr = new TimeZoneThreshold(5277751200L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(5277754800L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(5295898800L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            thr = new TimeZoneThreshold(5309200800L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "AWDT-9"));
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            thr = new TimeZoneThreshold(5309204400L, offsets);
            thresholds.Add(thr);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "AWST-8"));
            // Final entry, 28800 seconds after the last UTC entry; LocalToUtc also applies eight
            // hours to every later local time.
            thr = new TimeZoneThreshold(6216825600L, offsets);
            thresholds.Add(thr);

            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Built from this instance on first access and cached, using the same double-checked
        /// pattern as the threshold lists with a third lock object.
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
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }

                return _infoObj;
            }
        }
    }
}
