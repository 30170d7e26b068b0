/*
 * Converts between UTC and this zone's local clock by comparing DateTime ticks against a fixed,
 * ascending list of boundary instants, each closing a period with one UTC offset. UtcToLocal,
 * LocalToUtc and GetNextDSTChange hard-code the boundaries as tick constants.
 * InitializeUtcThresholds and InitializeLocalThresholds describe the same periods as
 * TimeZoneThreshold lists in seconds, so the two forms must change together. The threshold lists
 * and the info object are each built lazily on first request under their own lock and then reused.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// The conversion and threshold members are explicit interface implementations, so callers
    /// reach them only through ITimeConverter or ITimeZoneThresholdInfoProvider references.
    /// </summary>
    internal sealed class Converter49 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {

        // Singletons
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Holds the result of InitializeLocalThresholds and stays null until GetLocalThresholds
        /// first runs.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Built from this converter on the first read of ThresholdInfo, then shared.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        // Lock Objects
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Each cache has its own lock, so building one cache never waits on the building of
        /// another.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();

        // Time Zone Identifier as String
        public string TimeZoneId
        {
                get
                {
                    return "49"; // Kept as a string for sorting and maximum compliance with external APIs. Consumer can parse if they want.
                }
        }

        // Time Zone Name from Specification
        public string TimeZoneName => "Africa/Kampala";

    /// <summary>
    /// Adds the offset of the first period whose end is still ahead. Each constant is seconds times
    /// 10,000,000 ticks: 108000000000 ticks is 10800 s, three hours. The input Kind is ignored and
    /// the result is Unspecified. Inputs within three hours of DateTime.MaxValue make the DateTime
    /// constructor throw ArgumentOutOfRangeException.
    /// </summary>
    DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long utcTicks = utc.Ticks;
            // Before the first boundary, 88360000000 ticks (8836 s) apply, matching the LMT entry
            // in the threshold lists.
            if (utcTicks < 608258503640000000L)
            {
                return new DateTime(utcTicks + 88360000000L, DateTimeKind.Unspecified);
            }
            if (utcTicks < 608732820000000000L)
            {
                return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
            }
            if (utcTicks < 611888166000000000L)
            {
                return new DateTime(utcTicks + 90000000000L, DateTimeKind.Unspecified);
            }
            if (utcTicks < 618199677000000000L)
            {
                return new DateTime(utcTicks + 99000000000L, DateTimeKind.Unspecified);
            }
            return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Mirrors UtcToLocal with local boundaries and tags the result Utc. Where the offset
        /// grows, local times inside the skipped gap fall into the earlier branch and get the old
        /// offset.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long utcTicks = local.Ticks;
            // This is the first UTC boundary plus 10800 s, the offset that starts there. Math.Max
            // stops ticks going below zero, which DateTime rejects: DateTime.MinValue maps to 0
            // rather than -88360000000.
            if (utcTicks < 608258611640000000L)
            {
                return new DateTime(Math.Max(utcTicks - 88360000000L, 0L), DateTimeKind.Utc);
            }
            // This is the second UTC boundary plus 9000 s, where the offset drops half an hour
            // from 10800 to 9000.
            if (utcTicks < 608732910000000000L)
            {
                return new DateTime(utcTicks - 108000000000L, DateTimeKind.Utc);
            }
            // Local times up to the second UTC boundary plus 10800 s occur twice. This branch
            // gives them the three-hour offset, meaning the earlier instant, so it returns the
            // same as the branch above.
            if (utcTicks < 608732928000000000L)
            {
                return new DateTime(utcTicks - 108000000000L, DateTimeKind.Utc);
            }
            // This is the third UTC boundary plus 9900 s.
            if (utcTicks < 611888265000000000L)
            {
                return new DateTime(utcTicks - 90000000000L, DateTimeKind.Utc);
            }
            // This is the fourth UTC boundary plus 10800 s. After it, three hours apply with no
            // further branch.
            if (utcTicks < 618199785000000000L)
            {
                return new DateTime(utcTicks - 99000000000L, DateTimeKind.Utc);
            }
            return new DateTime(utcTicks - 108000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns the first boundary strictly after current, tagged Utc. A value exactly on a
        /// boundary gets the following boundary: 608258503640000000 ticks returns
        /// 608732820000000000.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, Unspecified included, is treated as local time and
            // converted first, so the checks below compare UTC ticks.
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current); 
            }

            long utcTicks = current.Ticks;
            if (utcTicks < 608258503640000000L)
            {
                return new DateTime(608258503640000000L, DateTimeKind.Utc);
            }
            if (utcTicks < 608732820000000000L)
            {
                return new DateTime(608732820000000000L, DateTimeKind.Utc);
            }
            if (utcTicks < 611888166000000000L)
            {
                return new DateTime(611888166000000000L, DateTimeKind.Utc);
            }
            if (utcTicks < 618199677000000000L)
            {
                return new DateTime(618199677000000000L, DateTimeKind.Utc);
            }
            // This equals the last threshold end, 6216814800 s in the lists below. It is returned
            // for every current from the fourth boundary on.
            return new DateTime(642815028000000000L, DateTimeKind.Utc);
        }
       
    #region UTC Conversion

    /// <summary>
    /// The unlocked null test skips the lock once the list exists. The second test inside the lock
    /// stops a racing caller from building the list again.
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
    /// Each entry pairs a period end in seconds with the offset used before it. The gaps between
    /// ends equal the UtcToLocal tick gaps divided by 10,000,000. For example, 2808594000 -
    /// 2761162364 = 47431636 matches (608732820000000000 - 608258503640000000) / 10^7.
    /// </summary>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
    {
        // Using a List<> to track collection of timezone thresholds.
        var thresholdList = new List<ITimeZoneThreshold>();

        // Using a List<> to track collection of timezone offsets.
        var offsetList = new List<ITimeZoneOffset>();

        offsetList.Add(
            new TimeZoneOffset(
                offsetSeconds: 8836, 
                abbreviation: "LMT"));

        ITimeZoneThreshold item = new TimeZoneThreshold(
                utcThreshold: 2761162364L,
                offsets: offsetList);

        thresholdList.Add(item);

        // Recreate offsetList to be empty for next offset object
        offsetList = new List<ITimeZoneOffset>();

        offsetList.Add(
            new TimeZoneOffset(
                offsetSeconds: 10800, 
                abbreviation: "EAT-3"));

        item = new TimeZoneThreshold(
                utcThreshold: 2808594000L,
                offsets: offsetList);

        thresholdList.Add(item);

        // Recreate offsetList to be empty for next offset object
        offsetList = new List<ITimeZoneOffset>();

        offsetList.Add(
            new TimeZoneOffset(
                offsetSeconds: 9000, 
                abbreviation: "BEAT-2H"));

        item = new TimeZoneThreshold(
                utcThreshold: 3124128600L,
                offsets: offsetList);

        thresholdList.Add(item);

        // Recreate offsetList to be empty for next offset object
        offsetList = new List<ITimeZoneOffset>();

        offsetList.Add(
            new TimeZoneOffset(
                offsetSeconds: 9900, 
                abbreviation: "BEAUT-2T"));

        item = new TimeZoneThreshold(
                utcThreshold: 3755279700L,
                offsets: offsetList);

        thresholdList.Add(item);

        // Recreate offsetList to be empty for next offset object
        offsetList = new List<ITimeZoneOffset>();

        offsetList.Add(
            new TimeZoneOffset(
                offsetSeconds: 10800, 
                abbreviation: "EAT-3"));

        // The last period keeps the 10800 s offset that began at the previous end.
        item = new TimeZoneThreshold(
                utcThreshold: 6216814800L,
                offsets: offsetList);

        thresholdList.Add(item);

        return new ReadOnlyCollection<ITimeZoneThreshold>(thresholdList);
    }

    #endregion // UTC

        #region LOCAL

        /// <summary>
        /// Uses the same double-checked pattern as GetUtcThresholds, with its own field and lock.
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
/// Covers the same periods as the UTC list, but each end is moved onto the local clock by adding
/// the offset that begins there. For example, 2761162364 + 10800 = 2761173164, and 2808594000 +
/// 9000 = 2808603000.
/// </summary>
private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
{
    // Using a List<> to track collection of timezone thresholds.
    var thresholdList = new List<ITimeZoneThreshold>();

    // Using a List<> to track collection of timezone offsets.
    var offsetList = new List<ITimeZoneOffset>();

    offsetList.Add(
        new TimeZoneOffset(
            offsetSeconds: 8836, 
            abbreviation: "LMT"));

    ITimeZoneThreshold item = new TimeZoneThreshold(
            utcThreshold: 2761173164L,
            offsets: offsetList);

    thresholdList.Add(item);

    // Recreate offsetList to be empty for next offset object
    offsetList = new List<ITimeZoneOffset>();

    offsetList.Add(
        new TimeZoneOffset(
            offsetSeconds: 10800, 
            abbreviation: "EAT-3"));

    item = new TimeZoneThreshold(
            utcThreshold: 2808603000L,
            offsets: offsetList);

    thresholdList.Add(item);

    // Recreate offsetList to be empty for next offset object
    offsetList = new List<ITimeZoneOffset>();

    // This entry spans local 2808603000 to 2808604800. Those are the 1800 s that repeat when the
    // offset falls from 10800 to 9000, so the entry lists both offsets, the earlier one first.
    offsetList.Add(
        new TimeZoneOffset(
            offsetSeconds: 10800, 
            abbreviation: "EAT-3"));

    offsetList.Add(
        new TimeZoneOffset(
            offsetSeconds: 9000, 
            abbreviation: "BEAT-2H"));

    item = new TimeZoneThreshold(
            utcThreshold: 2808604800L,
            offsets: offsetList);

    thresholdList.Add(item);

    // Recreate offsetList to be empty for next offset object
    offsetList = new List<ITimeZoneOffset>();

    offsetList.Add(
        new TimeZoneOffset(
            offsetSeconds: 9000, 
            abbreviation: "BEAT-2H"));

    item = new TimeZoneThreshold(
            utcThreshold: 3124138500L,
            offsets: offsetList);

    thresholdList.Add(item);

    // Recreate offsetList to be empty for next offset object
    offsetList = new List<ITimeZoneOffset>();

    offsetList.Add(
        new TimeZoneOffset(
            offsetSeconds: 9900, 
            abbreviation: "BEAUT-2T"));

    item = new TimeZoneThreshold(
            utcThreshold: 3755290500L,
            offsets: offsetList);

    thresholdList.Add(item);

    // Recreate offsetList to be empty for next offset object
    offsetList = new List<ITimeZoneOffset>();

    offsetList.Add(
        new TimeZoneOffset(
            offsetSeconds: 10800, 
            abbreviation: "EAT-3"));

    // 6216814800 + 10800, with the offset unchanged from the previous period.
    item = new TimeZoneThreshold(
            utcThreshold: 6216825600L,
            offsets: offsetList);

    thresholdList.Add(item);

    return new ReadOnlyCollection<ITimeZoneThreshold>(thresholdList);
}

#endregion //Local

        #region ThresholdInfo

        /// <summary>
        /// Passes this provider to the TimeZoneThresholdInfo constructor, using the same locked
        /// null checks as the threshold lists. After the first read, every caller gets the same
        /// object.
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

        #endregion //ThresholdInfo

    }
}
