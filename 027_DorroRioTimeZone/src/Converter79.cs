/*
 * Converts DateTime values between UTC and one zone's local wall clock using hard-coded tick
 * boundaries, and exposes the same periods as a UTC table and a local table of thresholds.
 * UtcToLocal and LocalToUtc each walk a chain of exclusive upper bounds and apply the offset of
 * the first period whose bound lies above the input. GetNextDSTChange first sends any non-UTC
 * value through LocalToUtc, then returns the next bound where the offset really changes. The local
 * table also marks each repeated hour with two offsets. The two tables and the info object are
 * each built at most once per instance, under separate locks.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using DorroRio;
namespace DorroRio.TimeZone
{
    internal sealed class Converter79 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// There are three lock objects, one per lazily filled cache below, so building one cache
        /// does not block a caller who is waiting for another.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
        /// <summary>
        /// These stay null until the matching Get...Thresholds call fills them, and they are not
        /// reassigned after that.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;

        #region ITimeZone implementation

        public string TimeZoneId { get { return "79"; } }
        public string TimeZoneName { get { return "America/Guatemala"; } }

        /// <summary>
        /// Only Ticks is read, so the input's Kind is ignored and any value is treated as UTC. The
        /// first bound above the input picks the offset to subtract. Example: 622600000000000000
        /// lies between 622586520000000000 and 622665108000000000, so five hours (180000000000
        /// ticks) are taken off, which gives 622599820000000000, marked Unspecified.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long ticks = utc.Ticks;
            if (ticks < 632952756000000000L)
            {
                if (ticks < 605185561240000000L)
                {
                    // A result below zero ticks is clamped to DateTime.MinValue.
                    unchecked
                    {
                        return new DateTime(Math.Max(ticks - 217240000000L, 0L), DateTimeKind.Unspecified); // -06:02:04
                    }
                }
                else if (ticks < 622303128000000000L)
                {
                    // This branch and the next both subtract six hours. The bound between them,
                    // 622303128000000000, only ends one CST table entry and starts another with
                    // the same offset, so GetNextDSTChange does not report it.
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified); // -06:00:00
                }
                else if (ticks < 622586520000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified); // -06:00:00
                }
                else if (ticks < 622665108000000000L)
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified); // -05:00:00
                }
                else if (ticks < 625579416000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified); // -06:00:00
                }
                else if (ticks < 625686516000000000L)
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified); // -05:00:00
                }
                else if (ticks < 628053048000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified); // -06:00:00
                }
                else if (ticks < 628198164000000000L)
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified); // -05:00:00
                }
                else if (ticks < 632819736000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified); // -06:00:00
                }
                else
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified); // -05:00:00
                }
            }
            else
            {
                // This open-ended last period runs from the final bound up to DateTime.MaxValue.
                // Subtracting six hours from ticks this large stays far above zero, so no clamp is
                // needed here.
                return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified); // -06:00:00
            }
        }

        /// <summary>
        /// Local bounds are the UTC bounds moved by the offset that follows each change. A skipped
        /// spring-forward hour falls in the branch before it and gets the older offset: local
        /// 622586320000000000 plus six hours is 622586536000000000, which is past UTC bound
        /// 622586520000000000, and it converts back to 622586356000000000, one hour later. A
        /// repeated hour is resolved to the earlier offset.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long ticks = local.Ticks;
            if (ticks < 628197948000000000L)
            {
                if (ticks < 605185345240000000L)
                {
                    return new DateTime(ticks + 217240000000L, DateTimeKind.Utc); // -06:02:04
                }
                else if (ticks < 622302912000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc); // -06:00:00
                }
                else if (ticks < 622586340000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc); // -06:00:00
                }
                else if (ticks < 622664892000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc); // -05:00:00
                }
                else if (ticks < 622664928000000000L) // transition ambiguity (1974-02-23 23:00:00)
                {
                    // Example: local 622664900000000000 plus five hours gives 622665080000000000,
                    // which is before UTC bound 622665108000000000, so the earlier of the two
                    // instants is chosen. With six hours the result would be 622665116000000000.
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc); // -05:00:00
                }
                else if (ticks < 625579236000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc); // -06:00:00
                }
                else if (ticks < 625686300000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc); // -05:00:00
                }
                else if (ticks < 625686336000000000L) // transition ambiguity (1983-09-21 23:00:00)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc); // -05:00:00
                }
                else if (ticks < 628052868000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc); // -06:00:00
                }
                else
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc); // -05:00:00
                }
            }
            else if (ticks < 628197984000000000L)
            {
                // This branch covers the repeated hour from 628197948000000000 to
                // 628197984000000000 and resolves it to -05:00, which matches the CDT-first
                // two-offset entry ending at 4755110400 in the local table.
                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc); // -05:00:00
            }
            else if (ticks < 632819556000000000L)
            {
                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc); // -06:00:00
            }
            else if (ticks < 632952540000000000L)
            {
                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc); // -05:00:00
            }
            else if (ticks < 632952576000000000L) // transition ambiguity (2006-09-30 23:00:00)
            {
                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc); // -05:00:00
            }
            else
            {
                // For a local value within six hours of DateTime.MaxValue, the sum passes the
                // largest tick count and the DateTime constructor throws
                // ArgumentOutOfRangeException.
                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc); // -06:00:00
            }
        }

        /// <summary>
        /// Returns the first bound strictly greater than the input, so passing a bound itself
        /// yields the following one. A bound where only the table entry changes, not the offset, is
        /// left out.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
            {
                // Any Kind other than Utc, Unspecified included, is taken as local wall time, so
                // the comparisons below run on UTC ticks.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            long ticks = current.Ticks;
            if (ticks < 605185561240000000L)
            {
                return new DateTime(605185561240000000L, DateTimeKind.Utc);
            }
            else if (ticks < 622586520000000000L)
            {
                return new DateTime(622586520000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 622665108000000000L)
            {
                return new DateTime(622665108000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 625579416000000000L)
            {
                return new DateTime(625579416000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 625686516000000000L)
            {
                return new DateTime(625686516000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 628053048000000000L)
            {
                return new DateTime(628053048000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 628198164000000000L)
            {
                return new DateTime(628198164000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 632819736000000000L)
            {
                return new DateTime(632819736000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 632952756000000000L)
            {
                return new DateTime(632952756000000000L, DateTimeKind.Utc);
            }
            else
            {
                // Once the last real change has passed, this fixed value is returned; it is the
                // same instant as the last UTC table bound, 6216847200. An input later than it
                // gets a result earlier than itself.
                return new DateTime(642815352000000000L, DateTimeKind.Utc);
            }
        }

        #endregion

        #region ITimeZoneThresholdInfoProvider implementation

        /// <summary>
        /// This is double-checked lazy building. The unlocked null test lets later calls skip the
        /// lock, and the test inside the lock stops a thread that waited from building the table a
        /// second time.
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
        /// Entries are in ascending order, and each pairs an exclusive upper bound in seconds with
        /// the offset, in seconds, used before it. A bound equals the tick boundary divided by
        /// 10,000,000 minus 58,064,688,000: 605185561240000000 gives 60518556124, minus
        /// 58064688000, which is 2453868124. The -21724 seconds offset matches the
        /// 217240000000-tick shift.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var list = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets;
            ITimeZoneThreshold threshold;

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21724, "LMT"));
            threshold = new TimeZoneThreshold(2453868124L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4165624800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4193964000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4201822800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4493253600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4503963600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4740616800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4755128400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5217285600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5230587600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            // The last bound closes the table and equals the final value GetNextDSTChange returns,
            // 642815352000000000 ticks.
            threshold = new TimeZoneThreshold(6216847200L, offsets);
            list.Add(threshold);

            // Only the read-only wrapper leaves this method, and no other reference to the inner
            // list is kept.
            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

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
        /// Bounds here are wall-clock seconds: each UTC bound is moved by the offset that takes
        /// over after it, for example 2453868124 minus 21600 is 2453846524. A skipped hour stays
        /// inside the entry before the change, and each repeated hour gets its own entry that lists
        /// both offsets.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var list = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets;
            ITimeZoneThreshold threshold;

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21724, "LMT"));
            threshold = new TimeZoneThreshold(2453846524L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4165603200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4193946000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4201801200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            // This entry covers 4201801200 to 4201804800, the hour that reads the same under
            // -18000 and -21600. The earlier -18000 is listed first, and it is the offset
            // LocalToUtc applies in that hour.
            threshold = new TimeZoneThreshold(4201804800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4493235600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4503942000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4503945600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4740598800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4755106800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4755110400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5217267600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5230566000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5230569600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            list.Add(threshold);

            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        /// <summary>
        /// Built once and passed this converter; later reads return the same object.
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

        #endregion
    }
}
