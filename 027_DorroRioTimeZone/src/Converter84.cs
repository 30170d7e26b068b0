/*
 * Converts instants between UTC and one zone's wall-clock time by testing raw DateTime ticks
 * against fixed boundaries, and publishes the same transitions as two ordered threshold lists.
 * UtcToLocal and LocalToUtc each walk a nested chain of less-than tests and apply one constant
 * offset of 18431, 18000 or 14400 seconds. GetNextDSTChange first passes non-UTC input through
 * LocalToUtc, then searches its own boundary chain. The UTC and local threshold lists are built on
 * first request, cached under separate locks and returned read-only, and ThresholdInfo caches one
 * TimeZoneThresholdInfo built over this instance. The boundaries in the three methods and the two
 * lists describe the same transitions, so a change to one must be repeated in the others. Compiler
 * warnings are switched off from here to the restore at the end.
 */
#pragma warning disable

namespace DorroRio.TimeZone
{
    using System.Collections.Generic;

    /// <summary>
    /// The only per-instance state is the three lazily filled caches, so every instance converts
    /// identically. The conversion members are explicit interface implementations and can be
    /// reached only through an ITimeConverter or ITimeZoneThresholdInfoProvider reference.
    /// </summary>
    internal sealed class Converter84 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Guards only the first build of _utcThresholds. It is kept apart from the other two
        /// locks, so building one cache never blocks a thread that is building another.
        /// </summary>
        object _lockUtcObj = new object();        
        /// <summary>
        /// Stays null until GetUtcThresholds first runs, then holds the single shared read-only
        /// list for the rest of the instance's life.
        /// </summary>
        IReadOnlyList<DorroRio.ITimeZoneThreshold> _utcThresholds = null;

        /// <summary>
        /// Guards only the first build of _localThresholds, independently of the UTC and info
        /// locks.
        /// </summary>
        object _lockLocalObj = new object();        
        /// <summary>
        /// Null until GetLocalThresholds first runs, then the cached read-only list of local-time
        /// entries.
        /// </summary>
        IReadOnlyList<DorroRio.ITimeZoneThreshold> _localThresholds = null;

        /// <summary>
        /// Guards only the first creation of _infoObj.
        /// </summary>
        object _lockInfoObj = new object();
        /// <summary>
        /// Null until ThresholdInfo is first read, after which every read returns this same object.
        /// </summary>
        TimeZoneThresholdInfo _infoObj = null;

        /// <summary>
        /// Fixed identifier string, returned as written and not derived from the threshold data.
        /// </summary>
        public string TimeZoneId { get { return @"84"; } }
        public string TimeZoneName { get { return @"America/Jamaica"; } }

        /// <summary>
        /// Reads only the tick count, so the argument's Kind is ignored and every input is treated
        /// as UTC; every return is marked Unspecified. Each branch subtracts a whole offset in
        /// ticks at 10,000,000 ticks per second: 184310000000 is 18431 s, 180000000000 is 18000 s
        /// (5 h) and 144000000000 is 14400 s (4 h).
        /// </summary>
        System.DateTime ITimeConverter.UtcToLocal(System.DateTime utc)
        {
            var uIntutcTicks = utc.Ticks;
            // Splits the boundaries into an earlier group and a later one, so most inputs need
            // fewer comparisons than a flat chain would. An input exactly equal to
            // 623663100000000000 fails this test, goes to the later group and gets 4 h from the
            // test against 623826360000000000.
            if (uIntutcTicks < 623663100000000000L)
            {
                if (uIntutcTicks < 596110936310000000L)
                {
                    // Earliest range. Math.Max clamps the result at tick 0 because DateTime
                    // rejects negative ticks, so any input below 184310000000 ticks yields tick 0
                    // instead of throwing. No other branch has this clamp.
                    return new System.DateTime(System.Math.Max(uIntutcTicks - 184310000000L, 0L), System.DateTimeKind.Unspecified);
                }

                // Same 18431 s offset as the range before it. The two stay separate because each
                // matches its own entry (LMT, then KMT) in the threshold lists; merging them would
                // change no result.
                if (uIntutcTicks < 603079096310000000L)
                {
                    return new System.DateTime(uIntutcTicks - 184310000000L, System.DateTimeKind.Unspecified);
                }

                // From here the offset is 5 h. This range and the next both use it, mirroring two
                // consecutive EST threshold entries.
                if (uIntutcTicks < 622618452000000000L)
                {
                    return new System.DateTime(uIntutcTicks - 180000000000L, System.DateTimeKind.Unspecified);
                }

                if (uIntutcTicks < 622622844000000000L)
                {
                    return new System.DateTime(uIntutcTicks - 180000000000L, System.DateTimeKind.Unspecified);
                }

                // Because every bound is written as less-than, each transition instant belongs to
                // the range after it. An input of exactly 622876824000000000 skips this 4 h branch
                // and takes the 5 h of the next one.
                if (uIntutcTicks < 622876824000000000L)
                {
                    return new System.DateTime(uIntutcTicks - 144000000000L, System.DateTimeKind.Unspecified);
                }

                if (uIntutcTicks < 622979676000000000L)
                {
                    return new System.DateTime(uIntutcTicks - 180000000000L, System.DateTimeKind.Unspecified);
                }

                // From here the ranges alternate between 4 h and 5 h, one range per threshold-list
                // entry.
                if (uIntutcTicks < 623191320000000000L)
                {
                    return new System.DateTime(uIntutcTicks - 144000000000L, System.DateTimeKind.Unspecified);
                }

                if (uIntutcTicks < 623348604000000000L)
                {
                    return new System.DateTime(uIntutcTicks - 180000000000L, System.DateTimeKind.Unspecified);
                }

                if (uIntutcTicks < 623511864000000000L)
                {
                    return new System.DateTime(uIntutcTicks - 144000000000L, System.DateTimeKind.Unspecified);
                }

                // Covers inputs from 623511864000000000 up to the group bound with the 5 h offset.
                return new System.DateTime(uIntutcTicks - 180000000000L, System.DateTimeKind.Unspecified);
            }

            // Second group. Inputs at or above 625241628000000000 skip it and go on to the flat
            // tail below.
            if (uIntutcTicks < 625241628000000000L)
            {
                // The 4 h range that starts at the first group's split point, followed by the same
                // 4 h / 5 h alternation.
                if (uIntutcTicks < 623826360000000000L)
                {
                    return new System.DateTime(uIntutcTicks - 144000000000L, System.DateTimeKind.Unspecified);
                }

                if (uIntutcTicks < 623983644000000000L)
                {
                    return new System.DateTime(uIntutcTicks - 180000000000L, System.DateTimeKind.Unspecified);
                }

                if (uIntutcTicks < 624140856000000000L)
                {
                    return new System.DateTime(uIntutcTicks - 144000000000L, System.DateTimeKind.Unspecified);
                }

                if (uIntutcTicks < 624298140000000000L)
                {
                    return new System.DateTime(uIntutcTicks - 180000000000L, System.DateTimeKind.Unspecified);
                }

                if (uIntutcTicks < 624455352000000000L)
                {
                    return new System.DateTime(uIntutcTicks - 144000000000L, System.DateTimeKind.Unspecified);
                }

                if (uIntutcTicks < 624612636000000000L)
                {
                    return new System.DateTime(uIntutcTicks - 180000000000L, System.DateTimeKind.Unspecified);
                }

                if (uIntutcTicks < 624769848000000000L)
                {
                    return new System.DateTime(uIntutcTicks - 144000000000L, System.DateTimeKind.Unspecified);
                }

                if (uIntutcTicks < 624927132000000000L)
                {
                    return new System.DateTime(uIntutcTicks - 180000000000L, System.DateTimeKind.Unspecified);
                }

                if (uIntutcTicks < 625084344000000000L)
                {
                    return new System.DateTime(uIntutcTicks - 144000000000L, System.DateTimeKind.Unspecified);
                }

                // Covers inputs from 625084344000000000 up to 625241628000000000 with 5 h.
                return new System.DateTime(uIntutcTicks - 180000000000L, System.DateTimeKind.Unspecified);
            }

            // Tail of three boundaries, checked one after another without further nesting.
            if (uIntutcTicks < 625404888000000000L)
            {
                return new System.DateTime(uIntutcTicks - 144000000000L, System.DateTimeKind.Unspecified);
            }

            if (uIntutcTicks < 625556124000000000L)
            {
                return new System.DateTime(uIntutcTicks - 180000000000L, System.DateTimeKind.Unspecified);
            }

            if (uIntutcTicks < 625719384000000000L)
            {
                return new System.DateTime(uIntutcTicks - 144000000000L, System.DateTimeKind.Unspecified);
            }

            // Every input at or after 625719384000000000 uses 5 h with no later boundary, so for
            // those ticks the mapping is a fixed shift. Subtraction cannot push a result past
            // DateTime's upper limit, so this branch needs no clamp on that side.
            return new System.DateTime(uIntutcTicks - 180000000000L, System.DateTimeKind.Unspecified);
        }
        /// <summary>
        /// Treats the argument's ticks as wall-clock time whatever its Kind, adds the offset back
        /// and marks the result Utc. Each bound is a UTC boundary minus the offset in force after
        /// that switch: 596110936310000000 minus 184310000000 gives 596110752000000000, and
        /// 622622844000000000 minus 144000000000 gives 622622700000000000. The top split at
        /// 623348460000000000 does not mirror UtcToLocal's split.
        /// </summary>
        System.DateTime ITimeConverter.LocalToUtc(System.DateTime local)
        {
            var uIntlocalTicks = local.Ticks;
            if (uIntlocalTicks < 623348460000000000L)
            {
                // LMT range, ending where the UTC boundary 596110936310000000 is read in the
                // unchanged 18431 s offset.
                if (uIntlocalTicks < 596110752000000000L)
                {
                    return new System.DateTime(uIntlocalTicks + 184310000000L, System.DateTimeKind.Utc);
                }

                // KMT range. Its end, 603078916310000000, is the UTC boundary 603079096310000000
                // minus the 18000 s EST offset that follows. Local values in the 431 s skipped
                // when the offset shrinks from 18431 s to 18000 s still get +18431 s here.
                if (uIntlocalTicks < 603078916310000000L)
                {
                    return new System.DateTime(uIntlocalTicks + 184310000000L, System.DateTimeKind.Utc);
                }

                // First EST stretch. It shares its offset with the next range, mirroring the two
                // EST entries in the threshold lists.
                if (uIntlocalTicks < 622618272000000000L)
                {
                    return new System.DateTime(uIntlocalTicks + 180000000000L, System.DateTimeKind.Utc);
                }

                // EST ends at 622622844000000000 UTC; minus the new 4 h offset that gives this
                // bound. The local hour that does not exist at the switch, from
                // 622622664000000000, is still converted with +5 h and lands at or after the UTC
                // switch, so a round trip through UtcToLocal comes back one hour later.
                if (uIntlocalTicks < 622622700000000000L)
                {
                    return new System.DateTime(uIntlocalTicks + 180000000000L, System.DateTimeKind.Utc);
                }

                // EDT range, ending one hour before the local values that occur twice.
                if (uIntlocalTicks < 622876644000000000L)
                {
                    return new System.DateTime(uIntlocalTicks + 144000000000L, System.DateTimeKind.Utc);
                }

                // Overlap hour: local ticks from 622876644000000000 to 622876680000000000 occur
                // twice when EDT ends at 622876824000000000 UTC. This branch gives them +4 h, the
                // earlier of the two instants, which is also the offset listed first in the
                // matching local threshold entry.
                if (uIntlocalTicks < 622876680000000000L)
                {
                    return new System.DateTime(uIntlocalTicks + 144000000000L, System.DateTimeKind.Utc);
                }

                // EST until the next switch to daylight offset, with the skipped hour handled as
                // in the earlier spring change.
                if (uIntlocalTicks < 622979532000000000L)
                {
                    return new System.DateTime(uIntlocalTicks + 180000000000L, System.DateTimeKind.Utc);
                }

                if (uIntlocalTicks < 623191140000000000L)
                {
                    return new System.DateTime(uIntlocalTicks + 144000000000L, System.DateTimeKind.Utc);
                }

                // Second overlap hour, again resolved with +4 h.
                if (uIntlocalTicks < 623191176000000000L)
                {
                    return new System.DateTime(uIntlocalTicks + 144000000000L, System.DateTimeKind.Utc);
                }

                // EST range from 623191176000000000 up to the group bound.
                return new System.DateTime(uIntlocalTicks + 180000000000L, System.DateTimeKind.Utc);
            }

            // Second group, covering local values up to 624455172000000000 with the same pattern
            // of EDT range, overlap hour and EST range.
            if (uIntlocalTicks < 624455172000000000L)
            {
                if (uIntlocalTicks < 623511684000000000L)
                {
                    return new System.DateTime(uIntlocalTicks + 144000000000L, System.DateTimeKind.Utc);
                }

                if (uIntlocalTicks < 623511720000000000L)
                {
                    // Overlap hour for this switch, resolved with +4 h like the others.
                    return new System.DateTime(uIntlocalTicks + 144000000000L, System.DateTimeKind.Utc);
                }

                if (uIntlocalTicks < 623662956000000000L)
                {
                    return new System.DateTime(uIntlocalTicks + 180000000000L, System.DateTimeKind.Utc);
                }

                if (uIntlocalTicks < 623826180000000000L)
                {
                    return new System.DateTime(uIntlocalTicks + 144000000000L, System.DateTimeKind.Utc);
                }

                if (uIntlocalTicks < 623826216000000000L)
                {
                    return new System.DateTime(uIntlocalTicks + 144000000000L, System.DateTimeKind.Utc);
                }

                if (uIntlocalTicks < 623983500000000000L)
                {
                    return new System.DateTime(uIntlocalTicks + 180000000000L, System.DateTimeKind.Utc);
                }

                if (uIntlocalTicks < 624140676000000000L)
                {
                    return new System.DateTime(uIntlocalTicks + 144000000000L, System.DateTimeKind.Utc);
                }

                if (uIntlocalTicks < 624140712000000000L)
                {
                    return new System.DateTime(uIntlocalTicks + 144000000000L, System.DateTimeKind.Utc);
                }

                if (uIntlocalTicks < 624297996000000000L)
                {
                    return new System.DateTime(uIntlocalTicks + 180000000000L, System.DateTimeKind.Utc);
                }

                // Local values from 624297996000000000 up to the group bound are EDT (+4 h).
                return new System.DateTime(uIntlocalTicks + 144000000000L, System.DateTimeKind.Utc);
            }

            // The previous group's bound falls inside an EDT stretch, so the first test here
            // continues +4 h and also covers that stretch's overlap hour up to 624455208000000000.
            if (uIntlocalTicks < 625404744000000000L)
            {
                if (uIntlocalTicks < 624455208000000000L)
                {
                    return new System.DateTime(uIntlocalTicks + 144000000000L, System.DateTimeKind.Utc);
                }

                if (uIntlocalTicks < 624612492000000000L)
                {
                    return new System.DateTime(uIntlocalTicks + 180000000000L, System.DateTimeKind.Utc);
                }

                if (uIntlocalTicks < 624769668000000000L)
                {
                    return new System.DateTime(uIntlocalTicks + 144000000000L, System.DateTimeKind.Utc);
                }

                if (uIntlocalTicks < 624769704000000000L)
                {
                    return new System.DateTime(uIntlocalTicks + 144000000000L, System.DateTimeKind.Utc);
                }

                if (uIntlocalTicks < 624926988000000000L)
                {
                    return new System.DateTime(uIntlocalTicks + 180000000000L, System.DateTimeKind.Utc);
                }

                if (uIntlocalTicks < 625084164000000000L)
                {
                    return new System.DateTime(uIntlocalTicks + 144000000000L, System.DateTimeKind.Utc);
                }

                if (uIntlocalTicks < 625084200000000000L)
                {
                    return new System.DateTime(uIntlocalTicks + 144000000000L, System.DateTimeKind.Utc);
                }

                if (uIntlocalTicks < 625241484000000000L)
                {
                    return new System.DateTime(uIntlocalTicks + 180000000000L, System.DateTimeKind.Utc);
                }

                // Local values from 625241484000000000 up to 625404744000000000 are EDT (+4 h).
                return new System.DateTime(uIntlocalTicks + 144000000000L, System.DateTimeKind.Utc);
            }

            // Flat tail: EST, EDT, overlap hour, then the final EST range.
            if (uIntlocalTicks < 625555980000000000L)
            {
                return new System.DateTime(uIntlocalTicks + 180000000000L, System.DateTimeKind.Utc);
            }

            if (uIntlocalTicks < 625719204000000000L)
            {
                return new System.DateTime(uIntlocalTicks + 144000000000L, System.DateTimeKind.Utc);
            }

            // Last overlap hour, from 625719204000000000 to 625719240000000000, resolved with +4
            // h.
            if (uIntlocalTicks < 625719240000000000L)
            {
                return new System.DateTime(uIntlocalTicks + 144000000000L, System.DateTimeKind.Utc);
            }

            // Every value from 625719240000000000 onward uses +5 h. Input ticks within 5 h of
            // DateTime.MaxValue make the DateTime constructor throw ArgumentOutOfRangeException,
            // since nothing clamps the sum.
            return new System.DateTime(uIntlocalTicks + 180000000000L, System.DateTimeKind.Utc);
        }
        /// <summary>
        /// For inputs before 625719384000000000, returns the first listed boundary strictly later
        /// than the input, always marked Utc. Only boundaries where the offset actually changes
        /// appear: the LMT-to-KMT step at 596110936310000000 and the EST-to-EST step at
        /// 622618452000000000 keep the same offset on both sides and are absent.
        /// </summary>
        System.DateTime ITimeConverter.GetNextDSTChange(System.DateTime current)
        {
            // Local or Unspecified input is first moved onto the UTC scale through LocalToUtc, so
            // ambiguous and skipped local hours are resolved there before the search.
            if (current.Kind != System.DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            var uIntnextUtc = current.Ticks;
            // Splits the boundaries into three groups so that a lookup needs fewer comparisons
            // than a flat chain would.
            if (uIntnextUtc < 623983644000000000L)
            {
                if (uIntnextUtc < 603079096310000000L)
                {
                    // The first offset change is the KMT-to-EST one, so every earlier input,
                    // including tick 0, returns it.
                    return new System.DateTime(603079096310000000L, System.DateTimeKind.Utc);
                }

                // An input equal to a boundary does not get that boundary back. For example,
                // 622622844000000000 fails this test and returns 622876824000000000 from the next
                // one.
                if (uIntnextUtc < 622622844000000000L)
                {
                    return new System.DateTime(622622844000000000L, System.DateTimeKind.Utc);
                }

                if (uIntnextUtc < 622876824000000000L)
                {
                    return new System.DateTime(622876824000000000L, System.DateTimeKind.Utc);
                }

                if (uIntnextUtc < 622979676000000000L)
                {
                    return new System.DateTime(622979676000000000L, System.DateTimeKind.Utc);
                }

                if (uIntnextUtc < 623191320000000000L)
                {
                    return new System.DateTime(623191320000000000L, System.DateTimeKind.Utc);
                }

                if (uIntnextUtc < 623348604000000000L)
                {
                    return new System.DateTime(623348604000000000L, System.DateTimeKind.Utc);
                }

                if (uIntnextUtc < 623511864000000000L)
                {
                    return new System.DateTime(623511864000000000L, System.DateTimeKind.Utc);
                }

                if (uIntnextUtc < 623663100000000000L)
                {
                    // 623663100000000000 is also the split point UtcToLocal uses; here it is a
                    // real change from 5 h to 4 h.
                    return new System.DateTime(623663100000000000L, System.DateTimeKind.Utc);
                }

                if (uIntnextUtc < 623826360000000000L)
                {
                    return new System.DateTime(623826360000000000L, System.DateTimeKind.Utc);
                }

                // Inputs from 623826360000000000 up to the group bound get the group bound itself.
                return new System.DateTime(623983644000000000L, System.DateTimeKind.Utc);
            }

            // Second group, covering inputs up to 625556124000000000.
            if (uIntnextUtc < 625556124000000000L)
            {
                if (uIntnextUtc < 624140856000000000L)
                {
                    return new System.DateTime(624140856000000000L, System.DateTimeKind.Utc);
                }

                if (uIntnextUtc < 624298140000000000L)
                {
                    return new System.DateTime(624298140000000000L, System.DateTimeKind.Utc);
                }

                if (uIntnextUtc < 624455352000000000L)
                {
                    return new System.DateTime(624455352000000000L, System.DateTimeKind.Utc);
                }

                if (uIntnextUtc < 624612636000000000L)
                {
                    return new System.DateTime(624612636000000000L, System.DateTimeKind.Utc);
                }

                if (uIntnextUtc < 624769848000000000L)
                {
                    return new System.DateTime(624769848000000000L, System.DateTimeKind.Utc);
                }

                if (uIntnextUtc < 624927132000000000L)
                {
                    return new System.DateTime(624927132000000000L, System.DateTimeKind.Utc);
                }

                if (uIntnextUtc < 625084344000000000L)
                {
                    return new System.DateTime(625084344000000000L, System.DateTimeKind.Utc);
                }

                if (uIntnextUtc < 625241628000000000L)
                {
                    return new System.DateTime(625241628000000000L, System.DateTimeKind.Utc);
                }

                if (uIntnextUtc < 625404888000000000L)
                {
                    return new System.DateTime(625404888000000000L, System.DateTimeKind.Utc);
                }

                // Inputs from 625404888000000000 up to 625556124000000000 get the group bound.
                return new System.DateTime(625556124000000000L, System.DateTimeKind.Utc);
            }

            // Last alternating boundary, the final change from 4 h to 5 h.
            if (uIntnextUtc < 625719384000000000L)
            {
                return new System.DateTime(625719384000000000L, System.DateTimeKind.Utc);
            }

            // Every input at or past 625719384000000000 gets this one instant, even an input
            // already later than it. It equals the end value of the last UTC threshold entry,
            // 6216843600, under the scaling described at InitializeUtcThresholds.
            return new System.DateTime(642815316000000000L, System.DateTimeKind.Utc);
        }

        /// <summary>
        /// Double-checked lazy build: the list is built once per instance and the same reference is
        /// returned afterwards.
        /// </summary>
        IReadOnlyList<DorroRio.ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Fast path: once the list exists it is returned without taking the lock.
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    // Rechecked inside the lock so that two threads that both saw null build the
                    // list only once; the second finds it already set.
                    if (_utcThresholds == null)
                    {
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            return _utcThresholds;
        }

        /// <summary>
        /// Builds one entry per UTC range in ascending order, each pairing the range's end value
        /// with the single offset (seconds and abbreviation) used before it. Values line up with
        /// UtcToLocal's boundaries through ticks = (value + 58064688000) × 10,000,000: 1546405631
        /// gives 596110936310000000, the end of the 18431 s range.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold> InitializeUtcThresholds()
        {
            List<DorroRio.ITimeZoneThreshold> thresholdInfoCollection = new List<DorroRio.ITimeZoneThreshold> ();
            List<DorroRio.ITimeZoneOffset> offsetInfoCollection = null;
            DorroRio.ITimeZoneThreshold thresholdInfo = null;
            // A fresh offset list is created before every entry, so no two thresholds share one
            // list object.
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset> ();
            // Offsets are negative seconds relative to UTC: -18431 matches the 184310000000 ticks
            // UtcToLocal subtracts in its first range.
            offsetInfoCollection.Add(new TimeZoneOffset(-18431, @"LMT"));
            thresholdInfo = new TimeZoneThreshold(1546405631L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset> ();
            // KMT keeps the same -18431 offset; only the abbreviation differs from the entry
            // before it.
            offsetInfoCollection.Add(new TimeZoneOffset(-18431, @"KMT"));
            thresholdInfo = new TimeZoneThreshold(2243221631L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset> ();
            // Two consecutive EST entries, matching the two adjacent 5 h ranges in UtcToLocal.
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4197157200L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset> ();
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4197596400L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset> ();
            // From here EDT (-14400) and EST (-18000) entries alternate, each ending where
            // UtcToLocal switches offset.
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            thresholdInfo = new TimeZoneThreshold(4222994400L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset> ();
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4233279600L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset> ();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            thresholdInfo = new TimeZoneThreshold(4254444000L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset> ();
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4270172400L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset> ();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            thresholdInfo = new TimeZoneThreshold(4286498400L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset> ();
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4301622000L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset> ();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            thresholdInfo = new TimeZoneThreshold(4317948000L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset> ();
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4333676400L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset> ();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            thresholdInfo = new TimeZoneThreshold(4349397600L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset> ();
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4365126000L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset> ();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            thresholdInfo = new TimeZoneThreshold(4380847200L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset> ();
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4396575600L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset> ();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            thresholdInfo = new TimeZoneThreshold(4412296800L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset> ();
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4428025200L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset> ();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            thresholdInfo = new TimeZoneThreshold(4443746400L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset> ();
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4459474800L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset> ();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            thresholdInfo = new TimeZoneThreshold(4475800800L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset> ();
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4490924400L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset> ();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            thresholdInfo = new TimeZoneThreshold(4507250400L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset> ();
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            // 4512690000 closes an EST range followed by more EST, so GetNextDSTChange skips it.
            // The final entry, 6216843600, is the value GetNextDSTChange returns once no earlier
            // change remains.
            thresholdInfo = new TimeZoneThreshold(4512690000L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset> ();
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(6216843600L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            // The wrapper keeps callers of the cached result from adding or removing entries
            // through it.
            return new System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold>(thresholdInfoCollection);
        }
        /// <summary>
        /// Same double-checked lazy build as GetUtcThresholds, under its own lock and cache field.
        /// </summary>
        IReadOnlyList<DorroRio.ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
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
        /// Same transitions in local values. Each end is the UTC end minus the offset in force
        /// after the switch: 1546405631 − 18431 = 1546387200 for LMT, 2243221631 − 18000 =
        /// 2243203631 for KMT, and 4197596400 − 14400 = 4197582000 for the EST range before the
        /// first EDT.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<DorroRio.ITimeZoneThreshold> thresholdInfoCollection = new List<DorroRio.ITimeZoneThreshold>();
            List<DorroRio.ITimeZoneOffset> offsetInfoCollection = null;
            DorroRio.ITimeZoneThreshold thresholdInfo = null;
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-18431, @"LMT"));
            thresholdInfo = new TimeZoneThreshold(1546387200L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-18431, @"KMT"));
            thresholdInfo = new TimeZoneThreshold(2243203631L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4197139200L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4197582000L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            // EDT ends in local terms at 4222994400 − 18000 = 4222976400, the start of the hour
            // that occurs twice.
            thresholdInfo = new TimeZoneThreshold(4222976400L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            // Entries with two offsets mark ambiguous stretches: 4222976400 to 4222980000 (=
            // 4222994400 − 14400) is read once as EDT and once as EST. EDT is listed first, the
            // reading LocalToUtc picks.
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4222980000L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            // This EST range ends at 4233265200, the UTC end 4233279600 minus the 4 h that
            // follows. The skipped hour therefore has no entry of its own and falls inside this
            // EST range.
            thresholdInfo = new TimeZoneThreshold(4233265200L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            thresholdInfo = new TimeZoneThreshold(4254426000L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4254429600L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            // The pattern then repeats for each year: an EST entry, an EDT entry, and a two-offset
            // overlap entry one hour after it.
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4270158000L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            thresholdInfo = new TimeZoneThreshold(4286480400L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4286484000L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4301607600L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            thresholdInfo = new TimeZoneThreshold(4317930000L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4317933600L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4333662000L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            thresholdInfo = new TimeZoneThreshold(4349379600L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4349383200L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4365111600L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            thresholdInfo = new TimeZoneThreshold(4380829200L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4380832800L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4396561200L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            thresholdInfo = new TimeZoneThreshold(4412278800L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4412282400L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4428010800L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            thresholdInfo = new TimeZoneThreshold(4443728400L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4443732000L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4459460400L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            thresholdInfo = new TimeZoneThreshold(4475782800L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4475786400L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4490910000L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            thresholdInfo = new TimeZoneThreshold(4507232400L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-14400, @"EDT"));
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(4507236000L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            // Both closing EST entries are their UTC values minus 18000, because EST is still in
            // force after each of them.
            thresholdInfo = new TimeZoneThreshold(4512672000L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            offsetInfoCollection = new List<DorroRio.ITimeZoneOffset>();
            offsetInfoCollection.Add(new TimeZoneOffset(-18000, @"EST"));
            thresholdInfo = new TimeZoneThreshold(6216825600L, offsetInfoCollection);
            thresholdInfoCollection.Add(thresholdInfo);
            // Wrapped read-only like the UTC list, so the cached list cannot be changed through
            // the returned reference.
            return new System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold>(thresholdInfoCollection);
        }

        /// <summary>
        /// Lazily creates one TimeZoneThresholdInfo over this instance and returns the same object
        /// on every later read. It is double-checked like the threshold lists, under its own lock.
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

#pragma warning restore
