/*
 * Converts between UTC and local wall-clock time for one fixed zone, using tick boundaries written
 * directly into the code. It also exposes the same history as two lazily built, cached threshold
 * lists. UtcToLocal and LocalToUtc each walk a chain of "ticks < boundary" tests. The first test
 * that passes picks a fixed offset of 5 h, 6 h, 5:45:08 or 5:45:12, which is then subtracted or
 * added. GetNextDSTChange walks the same UTC boundaries to return the next one. The threshold
 * lists hold those boundaries as whole seconds, and the converter methods never read them.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Every rule exists twice, once as tick constants in the converter methods and once as seconds
    /// in the threshold lists, so both must be edited together. A tick boundary equals a list
    /// threshold plus 58,064,688,000 seconds, times 10,000,000. For example, 1546407908 +
    /// 58064688000 = 59611095908 s gives 596110959080000000, the first UtcToLocal boundary.
    /// </summary>
    internal sealed class Converter87 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Both identifiers are constant strings; no lookup or state is involved.
        /// </summary>
        public string TimeZoneId
        {
            get { return "87"; }
        }

        public string TimeZoneName
        {
            get { return "America/Managua"; }
        }

        /// <summary>
        /// Only Ticks is read, so the input's Kind is ignored and a Local or Unspecified value is
        /// treated as UTC. The method finds the first boundary greater than the input and subtracts
        /// that period's offset. An instant exactly on a boundary belongs to the later period.
        /// Example: ticks 600000000000000000 fails the first test and passes the second, giving
        /// 600000000000000000 - 207120000000 = 599999792880000000.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            var ticks = utc.Ticks;
            
            // Splits the chain so that no path runs through every comparison; the split point is
            // itself one of the boundaries.
            if (ticks < 628298568000000000L)
            {
                // 207080000000 ticks is 20708 s (5:45:08), the LMT offset. Math.Max clamps at zero
                // so that inputs within that distance of DateTime.MinValue give MinValue. Without
                // it they would give a negative tick count, which the DateTime constructor rejects
                // with ArgumentOutOfRangeException.
                if (ticks < 596110959080000000L)
                    return new DateTime(Math.Max(ticks - 207080000000L, 0L), DateTimeKind.Unspecified);
                // 20712 s (5:45:12), matching the MMT entry in the threshold lists.
                if (ticks < 610144911120000000L)
                    return new DateTime(ticks - 207120000000L, DateTimeKind.Unspecified);
                if (ticks < 622406808000000000L)
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                if (ticks < 622973556000000000L)
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                // This range and the next both use 6 h. The boundary between them,
                // 624196152000000000, changes no offset and mirrors the two consecutive CST
                // entries in the lists; GetNextDSTChange leaves it out.
                if (ticks < 624196152000000000L)
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                if (ticks < 624261816000000000L)
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                // 5-hour ranges here and below correspond to the CDT or EST entries (-18000 s) in
                // the threshold lists.
                if (ticks < 624347316000000000L)
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                if (ticks < 624576312000000000L)
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                if (ticks < 624661812000000000L)
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
            }
            
            // Ticks at or past 628298568000000000 continue here with the same boundary-then-offset
            // pattern.
            if (ticks < 628529076000000000L)
                return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
            if (ticks < 628614648000000000L)
                return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
            if (ticks < 629876916000000000L)
                return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
            if (ticks < 632487096000000000L)
                return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
            if (ticks < 632638260000000000L)
                return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
            if (ticks < 632819808000000000L)
                return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
            if (ticks < 632952792000000000L)
                return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
            // Everything from 632952792000000000 on, with no upper limit, uses 6 h.
            return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Only Ticks is read, so Kind is ignored; the result is always marked Utc. The boundaries
        /// are in local time, and each marks where the offset used before it stops applying. Where
        /// clocks went back, a local span occurs twice. That span is given its own branch, which
        /// uses the earlier, pre-change offset and so yields the earlier of the two instants. No
        /// clamp is applied, so a local value within 6 h of DateTime.MaxValue makes the constructor
        /// throw.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            var ticks = local.Ticks;
                
            // Splits at the end of a read-twice span so that each half is a shorter chain.
            if (ticks < 624347136000000000L)
            {
                // Local times before 596110751960000000 add the LMT offset. That boundary is the
                // first UTC boundary minus 20712 s, where MMT local time starts.
                if (ticks < 596110751960000000L)
                    return new DateTime(ticks + 207080000000L, DateTimeKind.Utc);
                if (ticks < 610144695120000000L)
                    return new DateTime(ticks + 207120000000L, DateTimeKind.Utc);
                // The span from 610144695120000000 to 610144704000000000 lasts 888 s (21600 -
                // 20712) and is read twice. It matches the two-offset MMT/CST entry and keeps the
                // earlier MMT offset of 20712 s.
                if (ticks < 610144704000000000L)
                    return new DateTime(ticks + 207120000000L, DateTimeKind.Utc);
                // When clocks jump forward, the skipped local hour from 622406592000000000 to
                // 622406628000000000 falls here and gets the 6 h offset from before the jump.
                // Example: 622406610000000000 + 216000000000 = 622406826000000000, which is past
                // the UTC boundary. UtcToLocal of that gives 622406646000000000, one hour after
                // the input.
                if (ticks < 622406628000000000L)
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                if (ticks < 622973340000000000L)
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                // Read-twice span after the 5 h to 6 h change; it keeps 5 h, the offset listed
                // first in the matching local threshold entry.
                if (ticks < 622973376000000000L)
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                if (ticks < 624195936000000000L)
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                // Two adjacent 6 h ranges, matching the consecutive CST entries.
                if (ticks < 624261636000000000L)
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
            }
            
            // The second block runs up to 632486916000000000, the local start of the next 6 h
            // period.
            if (ticks < 632486916000000000L)
            {
                if (ticks < 624576132000000000L)
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                if (ticks < 624661596000000000L)
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                // Another read-twice span that keeps the pre-change 5 h offset.
                if (ticks < 624661632000000000L)
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                if (ticks < 628298388000000000L)
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                if (ticks < 628528860000000000L)
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                // The same rule again: the one-hour span after this boundary resolves with 5 h,
                // not 6 h.
                if (ticks < 628528896000000000L)
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                if (ticks < 628614468000000000L)
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                if (ticks < 629876700000000000L)
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                // As above, the read-twice hour before 629876736000000000 resolves to 5 h.
                if (ticks < 629876736000000000L)
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
            }
            
            // The remaining local times follow the pattern: 5 h periods, each followed by a
            // read-twice hour that keeps 5 h.
            if (ticks < 632638044000000000L)
                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
            if (ticks < 632638080000000000L)
                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
            if (ticks < 632819628000000000L)
                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
            if (ticks < 632952576000000000L)
                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
            if (ticks < 632952612000000000L)
                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
            // Local times from 632952612000000000 on add 6 h with no upper limit.
            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Non-Utc input, whether Local or Unspecified, first goes through LocalToUtc and so
        /// follows its read-twice and skipped-hour rules. The cast is needed because that method is
        /// an explicit interface implementation. The result is the first boundary strictly greater
        /// than the input, so an input exactly on a boundary gets the following one.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
                current = ((ITimeConverter)this).LocalToUtc(current);
                
            var ticks = current.Ticks;
                
            if (ticks < 628529076000000000L)
            {
                if (ticks < 596110959080000000L)
                    return new DateTime(596110959080000000L, DateTimeKind.Utc);
                if (ticks < 610144911120000000L)
                    return new DateTime(610144911120000000L, DateTimeKind.Utc);
                if (ticks < 622406808000000000L)
                    return new DateTime(622406808000000000L, DateTimeKind.Utc);
                if (ticks < 622973556000000000L)
                    return new DateTime(622973556000000000L, DateTimeKind.Utc);
                // 624196152000000000 is skipped here because the offset is 6 h on both sides of
                // it.
                if (ticks < 624261816000000000L)
                    return new DateTime(624261816000000000L, DateTimeKind.Utc);
                if (ticks < 624347316000000000L)
                    return new DateTime(624347316000000000L, DateTimeKind.Utc);
                if (ticks < 624576312000000000L)
                    return new DateTime(624576312000000000L, DateTimeKind.Utc);
                if (ticks < 624661812000000000L)
                    return new DateTime(624661812000000000L, DateTimeKind.Utc);
                if (ticks < 628298568000000000L)
                    return new DateTime(628298568000000000L, DateTimeKind.Utc);
                return new DateTime(628529076000000000L, DateTimeKind.Utc);
            }
            
            if (ticks < 628614648000000000L)
                return new DateTime(628614648000000000L, DateTimeKind.Utc);
            if (ticks < 629876916000000000L)
                return new DateTime(629876916000000000L, DateTimeKind.Utc);
            if (ticks < 632487096000000000L)
                return new DateTime(632487096000000000L, DateTimeKind.Utc);
            if (ticks < 632638260000000000L)
                return new DateTime(632638260000000000L, DateTimeKind.Utc);
            if (ticks < 632819808000000000L)
                return new DateTime(632819808000000000L, DateTimeKind.Utc);
            if (ticks < 632952792000000000L)
                return new DateTime(632952792000000000L, DateTimeKind.Utc);
            // Every input at or past 632952792000000000 gets this value, including inputs at or
            // beyond it. No comparison guards this branch, so the result is not always later than
            // the input. The value matches the last list threshold.
            return new DateTime(642815352000000000L, DateTimeKind.Utc);
        }
        
        /// <summary>
        /// Built on first request and cached. The check outside the lock avoids locking once the
        /// cache is set. The check inside it stops a second thread that also saw null from
        /// replacing the first thread's list.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    if (_utcThresholds == null)
                        _utcThresholds = InitializeUtcThresholds();
                }
            }
            
            return _utcThresholds;
        }
        
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Entries are added in ascending threshold order, in seconds. As in UtcToLocal, each
            // entry's offset is the one that applies to instants before its threshold. Offsets are
            // seconds, negative for behind UTC; -20708 s equals the 207080000000 ticks that
            // UtcToLocal subtracts.
            var ruleList = new List<ITimeZoneThreshold>();

            var offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-20708, "LMT"));
            ITimeZoneThreshold thr = new TimeZoneThreshold(1546407908L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-20712, "MMT"));
            thr = new TimeZoneThreshold(2949803112L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thr = new TimeZoneThreshold(4175992800L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "EST"));
            thr = new TimeZoneThreshold(4232667600L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            // This entry and the next both carry -21600 CST, the no-change boundary that
            // GetNextDSTChange skips.
            thr = new TimeZoneThreshold(4354927200L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thr = new TimeZoneThreshold(4361493600L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thr = new TimeZoneThreshold(4370043600L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thr = new TimeZoneThreshold(4392943200L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thr = new TimeZoneThreshold(4401493200L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thr = new TimeZoneThreshold(4765168800L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "EST"));
            thr = new TimeZoneThreshold(4788219600L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thr = new TimeZoneThreshold(4796776800L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "EST"));
            thr = new TimeZoneThreshold(4923003600L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thr = new TimeZoneThreshold(5184021600L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thr = new TimeZoneThreshold(5199138000L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thr = new TimeZoneThreshold(5217292800L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thr = new TimeZoneThreshold(5230591200L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            // The final threshold is the value GetNextDSTChange returns for every input at or past
            // 632952792000000000.
            thr = new TimeZoneThreshold(6216847200L, offsetList);
            ruleList.Add(thr);

            // Wrapping the list in ReadOnlyCollection stops callers from adding or removing
            // entries through the returned interface.
            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(ruleList);
        }

        /// <summary>
        /// Same double-checked pattern as the UTC list, with its own lock so that building one list
        /// does not block the other.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    if (_localThresholds == null)
                        _localThresholds = InitializeLocalThresholds();
                }
            }
            
            return _localThresholds;
        }
        
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var ruleList = new List<ITimeZoneThreshold>();

            var offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-20708, "LMT"));
            // Local thresholds are UTC thresholds shifted by the next period's offset: 1546407908
            // - 20712 = 1546387196, where MMT local time begins.
            ITimeZoneThreshold thr = new TimeZoneThreshold(1546387196L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-20712, "MMT"));
            thr = new TimeZoneThreshold(2949781512L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-20712, "MMT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            // Two-offset entries mark a read-twice local span after clocks go back. This one runs
            // from 2949781512 (2949803112 - 21600) to 2949782400 (2949803112 - 20712). The
            // pre-change offset is listed first, and LocalToUtc picks that same offset.
            thr = new TimeZoneThreshold(2949782400L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            // 4175992800 - 18000 = 4175974800, the local start of the EST period. The CST entry
            // therefore also covers the skipped hour, as LocalToUtc does.
            thr = new TimeZoneThreshold(4175974800L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "EST"));
            thr = new TimeZoneThreshold(4232646000L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "EST"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thr = new TimeZoneThreshold(4232649600L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thr = new TimeZoneThreshold(4354905600L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thr = new TimeZoneThreshold(4361475600L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thr = new TimeZoneThreshold(4370022000L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thr = new TimeZoneThreshold(4370025600L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thr = new TimeZoneThreshold(4392925200L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thr = new TimeZoneThreshold(4401471600L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thr = new TimeZoneThreshold(4401475200L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thr = new TimeZoneThreshold(4765150800L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "EST"));
            thr = new TimeZoneThreshold(4788198000L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "EST"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thr = new TimeZoneThreshold(4788201600L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thr = new TimeZoneThreshold(4796758800L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "EST"));
            thr = new TimeZoneThreshold(4922982000L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "EST"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thr = new TimeZoneThreshold(4922985600L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thr = new TimeZoneThreshold(5184003600L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thr = new TimeZoneThreshold(5199116400L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thr = new TimeZoneThreshold(5199120000L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thr = new TimeZoneThreshold(5217274800L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thr = new TimeZoneThreshold(5230569600L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thr = new TimeZoneThreshold(5230573200L, offsetList);
            ruleList.Add(thr);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            // The last local threshold is 6216847200 - 21600; no entry is given beyond it.
            thr = new TimeZoneThreshold(6216825600L, offsetList);
            ruleList.Add(thr);

            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(ruleList);
        }

        /// <summary>
        /// Created once under its own lock, passing this provider to the constructor; later reads
        /// return the same object.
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
        
        /// <summary>
        /// One lock per cache, so the three lazy initializations never wait on each other.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
        
        /// <summary>
        /// Each cache stays null until first requested and is then assigned once inside its lock.
        /// </summary>
        System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> _utcThresholds;
        System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> _localThresholds;
        TimeZoneThresholdInfo _infoObj;
    }
}
