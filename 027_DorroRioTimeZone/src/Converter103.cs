/*
 * Converts instants between UTC and the local clock of zone "103" by testing ticks (1 tick = 100
 * ns) against fixed boundary literals; the only offsets used are 86,240,000,000 ticks (8624 s),
 * 72,000,000,000 (7200 s, two hours) and 108,000,000,000 (10,800 s, three hours). UtcToLocal and
 * GetNextDSTChange share one list of UTC boundaries. LocalToUtc uses a second list shifted into
 * local time, and GetNextDSTChange sends non-UTC input through it first. The same change points
 * are also published as two lazily built, per-instance cached threshold lists, one in UTC and one
 * in local time, each under its own lock, so literals, lists and offsets must be edited together.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Converter for time using Epic timezone Id: 103  StandardName: Asia/Amman
    /// </summary>
    internal sealed class Converter103 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Guards the one-time build of _utcThresholds. It is separate from the other two lock
        /// objects, so building one list never waits on a thread that is building another.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Guards the one-time build of _localThresholds in GetLocalThresholds, independently of
        /// the UTC list and the info object.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Guards creation of _infoObj in the ThresholdInfo getter; no other member locks on it.
        /// </summary>
        private readonly object _lockInfoObj = new object();

        /// <summary>
        /// Null until the first GetUtcThresholds call. After that it holds the read-only list made
        /// by InitializeUtcThresholds for the life of this instance and is never replaced.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Null until the first GetLocalThresholds call, then holds the list made by
        /// InitializeLocalThresholds; like the UTC list it is written at most once per instance.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Null until ThresholdInfo is first read; from then on every read returns this same
        /// object.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Fixed identifier of the zone this converter serves; it plays no part in the tick
        /// arithmetic below.
        /// </summary>
        public string TimeZoneId
        {
            get { return "103"; }
        }

        /// <summary>
        /// Fixed zone name reported with TimeZoneId; like the id it is a constant and is not
        /// consulted by the conversions.
        /// </summary>
        public string TimeZoneName
        {
            get { return "Asia/Amman"; }
        }

        #region 3.4

        /// <summary>
        /// Adds to the input's ticks the offset in force at that instant. A two-level if/else tree
        /// chooses it: the outer tests pick a block of ten boundaries, the inner tests find the
        /// first boundary the input is below. Every test is a strict less-than, so an input equal
        /// to a boundary already belongs to the next interval. The input Kind is ignored, so Local
        /// or Unspecified values are read as UTC, and the result is Unspecified. Near
        /// DateTime.MaxValue the sum leaves the valid range and the DateTime constructor throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        System.DateTime ITimeConverter.UtcToLocal(System.DateTime utc)
        {
            // Worked case: 622,500,000,000,000,000 is below the outer split
            // 623,668,824,000,000,000. Within that block it is at least 622,437,624,000,000,000
            // but below 622,538,676,000,000,000, so 108,000,000,000 ticks (three hours) are added,
            // giving 622,500,108,000,000,000. Between the first and last boundary the added amount
            // alternates strictly between two and three hours.
            long asTicks = utc.Ticks;
            // Below 609,048,201,760,000,000 the oldest interval adds 86,240,000,000 ticks, and it
            // has no lower bound. Each later outer else-if covers the next ten boundaries. After
            // 641,629,656,000,000,000 the tests run flat down to the last boundary,
            // 642,760,632,000,000,000, and every later input gets two hours added.
            if (asTicks < 623668824000000000L)
                if (asTicks < 609048201760000000L)
                    return new System.DateTime(asTicks + 86240000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 622437624000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 622538676000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 622721880000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 622854036000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 623037240000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 623169396000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 623353464000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 623512404000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
            else if (asTicks < 627114456000000000L)
                if (asTicks < 623800980000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 623983320000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 624115476000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 626167512000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 626325588000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 626485464000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 626642676000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 626799960000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 626957172000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
            else if (asTicks < 628692984000000000L)
                if (asTicks < 627277716000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 627461784000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 627592212000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 627767640000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 627906708000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 628074360000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 628215156000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 628384536000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 628535700000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
            else if (asTicks < 630271512000000000L)
                if (asTicks < 628850196000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 629007480000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 629152596000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 629328024000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 629467128000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 629642520000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 629787672000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 629957016000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 630102168000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
            else if (asTicks < 631843992000000000L)
                if (asTicks < 630416664000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 630663768000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 630737208000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 630899640000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 631057752000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 631214136000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 631372248000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 631529496000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 631686744000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
            else if (asTicks < 633422520000000000L)
                if (asTicks < 632025432000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 632158488000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 632333880000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 632479032000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 632636280000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 632793528000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 632974968000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 633108024000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 633289464000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
            else if (asTicks < 635315544000000000L)
                if (asTicks < 633610008000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 633737016000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 633924504000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 634051512000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 634239000000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 634372056000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 634553496000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 634686552000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 635230836000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
            else if (asTicks < 636894072000000000L)
                if (asTicks < 635503032000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 635630040000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 635817528000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 635950584000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 636132024000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 636265080000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 636446520000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 636579576000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 636761016000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
            else if (asTicks < 638472600000000000L)
                if (asTicks < 637075512000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 637208568000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 637396056000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 637523064000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 637710552000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 637843608000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 638025048000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 638158104000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 638339544000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
            else if (asTicks < 640051128000000000L)
                if (asTicks < 638654040000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 638787096000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 638974584000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 639101592000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 639289080000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 639416088000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 639603576000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 639736632000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 639918072000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
            else if (asTicks < 641629656000000000L)
                if (asTicks < 640232568000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 640365624000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 640547064000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 640680120000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 640867608000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 640994616000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 641182104000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 641315160000000000L)
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
                else if (asTicks < 641496600000000000L)
                    return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
                else
                    return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
            else if (asTicks < 641811096000000000L)
                return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
            else if (asTicks < 641944152000000000L)
                return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
            else if (asTicks < 642125592000000000L)
                return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
            else if (asTicks < 642258648000000000L)
                return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
            else if (asTicks < 642446136000000000L)
                return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
            else if (asTicks < 642573144000000000L)
                return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
            else if (asTicks < 642760632000000000L)
                return new System.DateTime(asTicks + 108000000000L, System.DateTimeKind.Unspecified);
            else
                return new System.DateTime(asTicks + 72000000000L, System.DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Inverts UtcToLocal by subtracting an offset chosen from local-time boundaries, each one
        /// a UTC boundary plus an offset, and returns a Utc-kind value whatever the input Kind.
        /// Where three hours fall back to two, the repeated local hour is covered by two adjacent
        /// tests that both subtract three hours, so an ambiguous reading maps to the earlier
        /// instant. Example: local 622,538,760,000,000,000 gives UTC 622,538,652,000,000,000, and
        /// UtcToLocal turns that back into the same local value.
        /// </summary>
        System.DateTime ITimeConverter.LocalToUtc(System.DateTime local)
        {
            // A result below zero ticks is clamped to DateTime.MinValue.
            long asTicks = local.Ticks;
            // A skipped local reading, where the offset rises from two to three hours, still falls
            // in a two-hour interval. Local 622,437,700,000,000,000 becomes UTC
            // 622,437,628,000,000,000, which is past the boundary 622,437,624,000,000,000, so
            // converting back gives 622,437,736,000,000,000, one hour later. At the 8624-second to
            // two-hour change, local readings from 609,048,273,760,000,000 to
            // 609,048,288,000,000,000 occur twice and take the two-hour offset. Only the first
            // test clamps, because every other branch starts at or above that value and cannot
            // drop below zero.
            if (asTicks < 634553604000000000L)
                if (asTicks < 623169504000000000L)
                    if (asTicks < 609048273760000000L)
                        return new System.DateTime(System.Math.Max(asTicks - 86240000000L, 0L), System.DateTimeKind.Utc);
                    else if (asTicks < 622437732000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 622538748000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 622538784000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 622721988000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 622854108000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 622854144000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 623037348000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 626167620000000000L)
                    if (asTicks < 623353572000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 623512476000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 623512512000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 623668932000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 623801052000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 623801088000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 623983428000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 624115548000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 624115584000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 627277788000000000L)
                    if (asTicks < 626325660000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 626325696000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 626485572000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 626642748000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 626642784000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 626800068000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 626957244000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 626957280000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 627114564000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 628215264000000000L)
                    if (asTicks < 627277824000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 627461892000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 627592284000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 627592320000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 627767748000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 627906780000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 627906816000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 628074468000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 629328132000000000L)
                    if (asTicks < 628384644000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 628535772000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 628535808000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 628693092000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 628850268000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 628850304000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 629007588000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 629152668000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 629152704000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 630416736000000000L)
                    if (asTicks < 629467200000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 629467236000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 629642628000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 629787744000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 629787780000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 629957124000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 630102240000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 630102276000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 630271620000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 631372356000000000L)
                    if (asTicks < 630416772000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 630663876000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 630737280000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 630737316000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 630899748000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 631057824000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 631057860000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 631214244000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 632479140000000000L)
                    if (asTicks < 631529604000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 631686816000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 631686852000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 631844100000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 632025504000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 632025540000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 632158596000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 632333952000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 632333988000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 633610080000000000L)
                    if (asTicks < 632636352000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 632636388000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 632793636000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 632975040000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 632975076000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 633108132000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 633289536000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 633289572000000000L)
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                    else if (asTicks < 633422628000000000L)
                        return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                    else
                        return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 633610116000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 633737124000000000L)
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 633924576000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 633924612000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 634051620000000000L)
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 634239072000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 634239108000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 634372164000000000L)
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 635950692000000000L)
                if (asTicks < 634686660000000000L)
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 635230908000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 635230944000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 635315652000000000L)
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 635503104000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 635503140000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 635630148000000000L)
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 635817600000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 635817636000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 637075584000000000L)
                if (asTicks < 636132096000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 636132132000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 636265188000000000L)
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 636446592000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 636446628000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 636579684000000000L)
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 636761088000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 636761124000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 636894180000000000L)
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 638025156000000000L)
                if (asTicks < 637075620000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 637208676000000000L)
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 637396128000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 637396164000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 637523172000000000L)
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 637710624000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 637710660000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 637843716000000000L)
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 639101700000000000L)
                if (asTicks < 638158212000000000L)
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 638339616000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 638339652000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 638472708000000000L)
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 638654112000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 638654148000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 638787204000000000L)
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 638974656000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 638974692000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 640232640000000000L)
                if (asTicks < 639289152000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 639289188000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 639416196000000000L)
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 639603648000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 639603684000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 639736740000000000L)
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 639918144000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 639918180000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 640051236000000000L)
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 641182212000000000L)
                if (asTicks < 640232676000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 640365732000000000L)
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 640547136000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 640547172000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 640680228000000000L)
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 640867680000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 640867716000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 640994724000000000L)
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 642258756000000000L)
                if (asTicks < 641315268000000000L)
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 641496672000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 641496708000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 641629764000000000L)
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 641811168000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 641811204000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 641944260000000000L)
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 642125664000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 642125700000000000L)
                    return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
                else
                    return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 642446208000000000L)
                return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 642446244000000000L)
                return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 642573252000000000L)
                return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 642760704000000000L)
                return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 642760740000000000L)
                return new System.DateTime(asTicks - 108000000000L, System.DateTimeKind.Utc);
            else
                return new System.DateTime(asTicks - 72000000000L, System.DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns as a Utc value the first UTC boundary strictly after the given instant, taken
        /// from the same boundaries UtcToLocal tests. An input equal to a boundary gets the
        /// following one: 622,538,676,000,000,000 yields 622,721,880,000,000,000, while
        /// 622,500,000,000,000,000 yields 622,538,676,000,000,000. The final else returns
        /// 642,815,064,000,000,000, which matches the last entry of the UTC threshold list;
        /// UtcToLocal has no test at that value.
        /// </summary>
        System.DateTime ITimeConverter.GetNextDSTChange(System.DateTime current)
        {
            // Any Kind other than Utc, Local included, is read as this zone's local time and
            // converted first. The call goes through the interface because the conversion methods
            // are explicit implementations. An ambiguous local input is settled by LocalToUtc's
            // rule: Unspecified 622,538,760,000,000,000 becomes 622,538,652,000,000,000, and the
            // next change found is 622,538,676,000,000,000.
            if (current.Kind != System.DateTimeKind.Utc)
                current = ((ITimeConverter)this).LocalToUtc(current);
            // From here the ticks are UTC, so the comparisons reuse UtcToLocal's boundary list
            // unchanged; a boundary added or moved there must be changed here too.
            long asTicks = current.Ticks;
            // Same outer blocks as UtcToLocal. Each branch returns the very literal it tested
            // against, so for every input below 642,760,632,000,000,000 the result is strictly
            // later than the input.
            if (asTicks < 623668824000000000L)
                if (asTicks < 609048201760000000L)
                    return new System.DateTime(609048201760000000L, System.DateTimeKind.Utc);
                else if (asTicks < 622437624000000000L)
                    return new System.DateTime(622437624000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 622538676000000000L)
                    return new System.DateTime(622538676000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 622721880000000000L)
                    return new System.DateTime(622721880000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 622854036000000000L)
                    return new System.DateTime(622854036000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 623037240000000000L)
                    return new System.DateTime(623037240000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 623169396000000000L)
                    return new System.DateTime(623169396000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 623353464000000000L)
                    return new System.DateTime(623353464000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 623512404000000000L)
                    return new System.DateTime(623512404000000000L, System.DateTimeKind.Utc);
                else
                    return new System.DateTime(623668824000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 627114456000000000L)
                if (asTicks < 623800980000000000L)
                    return new System.DateTime(623800980000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 623983320000000000L)
                    return new System.DateTime(623983320000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 624115476000000000L)
                    return new System.DateTime(624115476000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 626167512000000000L)
                    return new System.DateTime(626167512000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 626325588000000000L)
                    return new System.DateTime(626325588000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 626485464000000000L)
                    return new System.DateTime(626485464000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 626642676000000000L)
                    return new System.DateTime(626642676000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 626799960000000000L)
                    return new System.DateTime(626799960000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 626957172000000000L)
                    return new System.DateTime(626957172000000000L, System.DateTimeKind.Utc);
                else
                    return new System.DateTime(627114456000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 628692984000000000L)
                if (asTicks < 627277716000000000L)
                    return new System.DateTime(627277716000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 627461784000000000L)
                    return new System.DateTime(627461784000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 627592212000000000L)
                    return new System.DateTime(627592212000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 627767640000000000L)
                    return new System.DateTime(627767640000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 627906708000000000L)
                    return new System.DateTime(627906708000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 628074360000000000L)
                    return new System.DateTime(628074360000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 628215156000000000L)
                    return new System.DateTime(628215156000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 628384536000000000L)
                    return new System.DateTime(628384536000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 628535700000000000L)
                    return new System.DateTime(628535700000000000L, System.DateTimeKind.Utc);
                else
                    return new System.DateTime(628692984000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 630271512000000000L)
                if (asTicks < 628850196000000000L)
                    return new System.DateTime(628850196000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 629007480000000000L)
                    return new System.DateTime(629007480000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 629152596000000000L)
                    return new System.DateTime(629152596000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 629328024000000000L)
                    return new System.DateTime(629328024000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 629467128000000000L)
                    return new System.DateTime(629467128000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 629642520000000000L)
                    return new System.DateTime(629642520000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 629787672000000000L)
                    return new System.DateTime(629787672000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 629957016000000000L)
                    return new System.DateTime(629957016000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 630102168000000000L)
                    return new System.DateTime(630102168000000000L, System.DateTimeKind.Utc);
                else
                    return new System.DateTime(630271512000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 631843992000000000L)
                if (asTicks < 630416664000000000L)
                    return new System.DateTime(630416664000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 630663768000000000L)
                    return new System.DateTime(630663768000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 630737208000000000L)
                    return new System.DateTime(630737208000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 630899640000000000L)
                    return new System.DateTime(630899640000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 631057752000000000L)
                    return new System.DateTime(631057752000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 631214136000000000L)
                    return new System.DateTime(631214136000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 631372248000000000L)
                    return new System.DateTime(631372248000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 631529496000000000L)
                    return new System.DateTime(631529496000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 631686744000000000L)
                    return new System.DateTime(631686744000000000L, System.DateTimeKind.Utc);
                else
                    return new System.DateTime(631843992000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 633422520000000000L)
                if (asTicks < 632025432000000000L)
                    return new System.DateTime(632025432000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 632158488000000000L)
                    return new System.DateTime(632158488000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 632333880000000000L)
                    return new System.DateTime(632333880000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 632479032000000000L)
                    return new System.DateTime(632479032000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 632636280000000000L)
                    return new System.DateTime(632636280000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 632793528000000000L)
                    return new System.DateTime(632793528000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 632974968000000000L)
                    return new System.DateTime(632974968000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 633108024000000000L)
                    return new System.DateTime(633108024000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 633289464000000000L)
                    return new System.DateTime(633289464000000000L, System.DateTimeKind.Utc);
                else
                    return new System.DateTime(633422520000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 635315544000000000L)
                if (asTicks < 633610008000000000L)
                    return new System.DateTime(633610008000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 633737016000000000L)
                    return new System.DateTime(633737016000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 633924504000000000L)
                    return new System.DateTime(633924504000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 634051512000000000L)
                    return new System.DateTime(634051512000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 634239000000000000L)
                    return new System.DateTime(634239000000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 634372056000000000L)
                    return new System.DateTime(634372056000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 634553496000000000L)
                    return new System.DateTime(634553496000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 634686552000000000L)
                    return new System.DateTime(634686552000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 635230836000000000L)
                    return new System.DateTime(635230836000000000L, System.DateTimeKind.Utc);
                else
                    return new System.DateTime(635315544000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 636894072000000000L)
                if (asTicks < 635503032000000000L)
                    return new System.DateTime(635503032000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 635630040000000000L)
                    return new System.DateTime(635630040000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 635817528000000000L)
                    return new System.DateTime(635817528000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 635950584000000000L)
                    return new System.DateTime(635950584000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 636132024000000000L)
                    return new System.DateTime(636132024000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 636265080000000000L)
                    return new System.DateTime(636265080000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 636446520000000000L)
                    return new System.DateTime(636446520000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 636579576000000000L)
                    return new System.DateTime(636579576000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 636761016000000000L)
                    return new System.DateTime(636761016000000000L, System.DateTimeKind.Utc);
                else
                    return new System.DateTime(636894072000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 638472600000000000L)
                if (asTicks < 637075512000000000L)
                    return new System.DateTime(637075512000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 637208568000000000L)
                    return new System.DateTime(637208568000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 637396056000000000L)
                    return new System.DateTime(637396056000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 637523064000000000L)
                    return new System.DateTime(637523064000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 637710552000000000L)
                    return new System.DateTime(637710552000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 637843608000000000L)
                    return new System.DateTime(637843608000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 638025048000000000L)
                    return new System.DateTime(638025048000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 638158104000000000L)
                    return new System.DateTime(638158104000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 638339544000000000L)
                    return new System.DateTime(638339544000000000L, System.DateTimeKind.Utc);
                else
                    return new System.DateTime(638472600000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 640051128000000000L)
                if (asTicks < 638654040000000000L)
                    return new System.DateTime(638654040000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 638787096000000000L)
                    return new System.DateTime(638787096000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 638974584000000000L)
                    return new System.DateTime(638974584000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 639101592000000000L)
                    return new System.DateTime(639101592000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 639289080000000000L)
                    return new System.DateTime(639289080000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 639416088000000000L)
                    return new System.DateTime(639416088000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 639603576000000000L)
                    return new System.DateTime(639603576000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 639736632000000000L)
                    return new System.DateTime(639736632000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 639918072000000000L)
                    return new System.DateTime(639918072000000000L, System.DateTimeKind.Utc);
                else
                    return new System.DateTime(640051128000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 641629656000000000L)
                if (asTicks < 640232568000000000L)
                    return new System.DateTime(640232568000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 640365624000000000L)
                    return new System.DateTime(640365624000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 640547064000000000L)
                    return new System.DateTime(640547064000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 640680120000000000L)
                    return new System.DateTime(640680120000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 640867608000000000L)
                    return new System.DateTime(640867608000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 640994616000000000L)
                    return new System.DateTime(640994616000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 641182104000000000L)
                    return new System.DateTime(641182104000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 641315160000000000L)
                    return new System.DateTime(641315160000000000L, System.DateTimeKind.Utc);
                else if (asTicks < 641496600000000000L)
                    return new System.DateTime(641496600000000000L, System.DateTimeKind.Utc);
                else
                    return new System.DateTime(641629656000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 641811096000000000L)
                return new System.DateTime(641811096000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 641944152000000000L)
                return new System.DateTime(641944152000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 642125592000000000L)
                return new System.DateTime(642125592000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 642258648000000000L)
                return new System.DateTime(642258648000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 642446136000000000L)
                return new System.DateTime(642446136000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 642573144000000000L)
                return new System.DateTime(642573144000000000L, System.DateTimeKind.Utc);
            else if (asTicks < 642760632000000000L)
                return new System.DateTime(642760632000000000L, System.DateTimeKind.Utc);
            else
                return new System.DateTime(642815064000000000L, System.DateTimeKind.Utc);
        }
        #endregion

        #region 3.4 Threshold Info
        /// <summary>
        /// Double-checked lazy build. The unlocked null test skips locking once the list exists,
        /// and the second test inside the lock keeps two threads that both saw null from each
        /// building and storing a list. Every later caller on this instance receives the same list
        /// object.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Fast path: after the first build, readers return without taking _lockUtcObj.
            if (_utcThresholds == null)
            {
                // Only one thread at a time gets past this point; the others wait and then find
                // the stored list at the inner check.
                lock (_lockUtcObj)
                {
                    // Rechecks under the lock because another thread may have stored the list
                    // while this one was waiting.
                    if (_utcThresholds == null)
                    {
                        // InitializeUtcThresholds is static and builds a new collection on every
                        // call. Caching it here means each converter instance builds its own copy
                        // exactly once.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            // Returns the cached read-only wrapper. The backing List is held only by that wrapper,
            // so the entries cannot be changed through it.
            return _utcThresholds;
        }

        /// <summary>
        /// Builds the UTC change list in ascending order. Each entry pairs a value with the offset
        /// that holds up to that value, not from it, so after the leading 8624 s entry the offsets
        /// alternate between 7200 and 10800. Each value plus 58,064,688,000, times 10,000,000,
        /// gives a tick boundary of UtcToLocal. For example, 4179074400 + 58,064,688,000 =
        /// 62,243,762,400, which is boundary 622,437,624,000,000,000, and two hours are added just
        /// below it.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Entries are appended in ascending order of value, the same order in which
            // UtcToLocal's tree tests its boundaries.
            List<ITimeZoneThreshold> ts = new List<ITimeZoneThreshold>();

            // A new offset list is made for every entry, so no two thresholds share one list
            // instance.
            List<ITimeZoneOffset> os = new List<ITimeZoneOffset>();
            // 8624 seconds equals the 86,240,000,000 ticks UtcToLocal adds before its first
            // boundary.
            os.Add(new TimeZoneOffset(8624, @"LMT"));
            // 2840132176 + 58,064,688,000 = 60,904,820,176 s, the boundary
            // 609,048,201,760,000,000. This entry has no lower bound, so the 8624-second offset
            // covers every earlier instant.
            ITimeZoneThreshold t = new TimeZoneThreshold(2840132176, os);
            ts.Add(t);

            // Reassigning os rather than clearing it keeps the previous entry's list intact, since
            // that list now belongs to its threshold.
            os = new List<ITimeZoneOffset>();
            // 7200 seconds corresponds to the 72,000,000,000-tick addition; each EET-2 entry in
            // this list carries this value.
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 622,437,624,000,000,000. From the previous entry up to here two hours are
            // added, and GetNextDSTChange returns this value for any UTC input in that span.
            t = new TimeZoneThreshold(4179074400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            // 10800 seconds corresponds to the 108,000,000,000-tick addition; every EEST-3 entry
            // carries this value.
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // Maps to 622,538,676,000,000,000. The three-hour span ending here lasts 4189179600 −
            // 4179074400 = 10,105,200 s, and the local list splits off its final hour as a
            // two-offset entry.
            t = new TimeZoneThreshold(4189179600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 622,721,880,000,000,000; two hours apply for the 18,320,400 s since
            // 4189179600.
            t = new TimeZoneThreshold(4207500000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // Maps to 622,854,036,000,000,000, the end of the second three-hour span. The matching
            // local entries are 4220722800 and 4220726400.
            t = new TimeZoneThreshold(4220715600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 623,037,240,000,000,000. A UTC input equal to this value already falls in
            // the next, three-hour interval, because UtcToLocal tests with a strict less-than.
            t = new TimeZoneThreshold(4239036000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // Maps to 623,169,396,000,000,000. In local time this span ends at 4252258800, and its
            // repeated hour ends at 4252262400.
            t = new TimeZoneThreshold(4252251600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 623,353,464,000,000,000, where the offset rises from two to three hours and
            // the local readings of the following hour never occur.
            t = new TimeZoneThreshold(4270658400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // Maps to 623,512,404,000,000,000; three hours apply from 4270658400 up to here.
            t = new TimeZoneThreshold(4286552400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 623,668,824,000,000,000, the last boundary of the first block and the value
            // UtcToLocal's outermost test compares against.
            t = new TimeZoneThreshold(4302194400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // Maps to 623,800,980,000,000,000, the first boundary inside UtcToLocal's second
            // block; three hours apply before it.
            t = new TimeZoneThreshold(4315410000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 623,983,320,000,000,000; two hours apply for the 18,234,000 s since
            // 4315410000.
            t = new TimeZoneThreshold(4333644000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // Maps to 624,115,476,000,000,000, after which the two-hour offset runs unbroken until
            // the next entry.
            t = new TimeZoneThreshold(4346859600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 626,167,512,000,000,000. This two-hour span lasts 4552063200 − 4346859600 =
            // 205,203,600 s, far longer than its neighbours, yet UtcToLocal covers it with a
            // single test.
            t = new TimeZoneThreshold(4552063200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // Maps to 626,325,588,000,000,000; local entries 4567878000 and 4567881600 mirror it.
            t = new TimeZoneThreshold(4567870800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 626,485,464,000,000,000. A rise in offset has only one LocalToUtc literal,
            // here 626,485,572,000,000,000, which is this value plus three hours.
            t = new TimeZoneThreshold(4583858400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // Maps to 626,642,676,000,000,000. Because the offset falls here, LocalToUtc holds two
            // literals for it: 626,642,748,000,000,000 (plus two hours) and
            // 626,642,784,000,000,000 (plus three hours).
            t = new TimeZoneThreshold(4599579600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 626,799,960,000,000,000; the same literal appears once in UtcToLocal and
            // once in GetNextDSTChange.
            t = new TimeZoneThreshold(4615308000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // Maps to 626,957,172,000,000,000, the end of a three-hour span.
            t = new TimeZoneThreshold(4631029200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 627,114,456,000,000,000, the last boundary of UtcToLocal's second outer
            // block.
            t = new TimeZoneThreshold(4646757600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // Maps to 627,277,716,000,000,000, the first test of the third block.
            t = new TimeZoneThreshold(4663083600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 627,461,784,000,000,000, where two hours give way to three.
            t = new TimeZoneThreshold(4681490400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // Maps to 627,592,212,000,000,000; three hours apply for the 13,042,800 s since
            // 4681490400.
            t = new TimeZoneThreshold(4694533200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 627,767,640,000,000,000.
            t = new TimeZoneThreshold(4712076000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // Maps to 627,906,708,000,000,000, the end of a three-hour span, mirrored by local
            // entries 4725990000 and 4725993600.
            t = new TimeZoneThreshold(4725982800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 628,074,360,000,000,000.
            t = new TimeZoneThreshold(4742748000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // Maps to 628,215,156,000,000,000; in local time this span ends at 4756834800, the
            // repeated hour at 4756838400.
            t = new TimeZoneThreshold(4756827600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 628,384,536,000,000,000.
            t = new TimeZoneThreshold(4773765600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // Maps to 628,535,700,000,000,000.
            t = new TimeZoneThreshold(4788882000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 628,692,984,000,000,000, the last boundary of the third outer block.
            t = new TimeZoneThreshold(4804610400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(4820331600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(4836060000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(4850571600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(4868114400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(4882024800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(4899564000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(4914079200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(4931013600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(4945528800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 630,271,512,000,000,000, the last boundary of the fourth outer block.
            t = new TimeZoneThreshold(4962463200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(4976978400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 630,663,768,000,000,000. This two-hour span lasts 24,710,400 s, longer than
            // the usual winter spans around it.
            t = new TimeZoneThreshold(5001688800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // Maps to 630,737,208,000,000,000. The three-hour span ending here lasts only
            // 5009032800 − 5001688800 = 7,344,000 s.
            t = new TimeZoneThreshold(5009032800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5025276000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5041087200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5056725600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5072536800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5088261600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5103986400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 631,843,992,000,000,000, the last boundary of the fifth outer block.
            t = new TimeZoneThreshold(5119711200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // Maps to 632,025,432,000,000,000, the first boundary tested in the sixth block.
            t = new TimeZoneThreshold(5137855200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5151160800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5168700000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5183215200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5198940000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5214664800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5232808800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5246114400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5264258400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 633,422,520,000,000,000, the last boundary of the sixth outer block.
            t = new TimeZoneThreshold(5277564000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5296312800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5309013600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5327762400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5340463200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5359212000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5372517600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5390661600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 634,686,552,000,000,000, the start of the longest three-hour span in the
            // list.
            t = new TimeZoneThreshold(5403967200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // Maps to 635,230,836,000,000,000. Three hours apply for 5458395600 − 5403967200 =
            // 54,428,400 s, and UtcToLocal covers the whole span with one test.
            t = new TimeZoneThreshold(5458395600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 635,315,544,000,000,000, the last boundary of the seventh outer block.
            t = new TimeZoneThreshold(5466866400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5485615200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5498316000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5517064800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5530370400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5548514400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5561820000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5579964000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5593269600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5611413600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 636,894,072,000,000,000, the last boundary of the eighth outer block.
            t = new TimeZoneThreshold(5624719200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5642863200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5656168800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5674917600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5687618400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5706367200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5719672800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5737816800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5751122400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5769266400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 638,472,600,000,000,000, the last boundary of the ninth outer block.
            t = new TimeZoneThreshold(5782572000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5800716000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5814021600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5832770400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5845471200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5864220000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5876920800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5895669600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5908975200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5927119200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 640,051,128,000,000,000, the last boundary of the tenth outer block.
            t = new TimeZoneThreshold(5940424800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5958568800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5971874400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5990018400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(6003324000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(6022072800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(6034773600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(6053522400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(6066828000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(6084972000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 641,629,656,000,000,000, the last boundary of the eleventh block; after it
            // UtcToLocal's tests are no longer nested.
            t = new TimeZoneThreshold(6098277600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // Maps to 641,811,096,000,000,000, the first of the flat tests at the end of
            // UtcToLocal.
            t = new TimeZoneThreshold(6116421600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(6129727200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(6147871200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(6161176800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(6179925600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(6192626400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // Maps to 642,760,632,000,000,000, the last boundary UtcToLocal tests. Every later UTC
            // input gets two hours added, which is the offset of the following entry.
            t = new TimeZoneThreshold(6211375200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // Maps to 642,815,064,000,000,000, the fixed value returned by GetNextDSTChange's
            // final else. No conversion method tests against this value.
            t = new TimeZoneThreshold(6216818400, os);
            ts.Add(t);

            // Wraps ts without copying. No other code holds ts, so the published list cannot
            // change after this method returns.
            return new ReadOnlyCollection<ITimeZoneThreshold>(ts);
        }

        /// <summary>
        /// Same double-checked pattern as GetUtcThresholds, using _lockLocalObj and
        /// _localThresholds. The local list is therefore built at most once per instance,
        /// independently of the UTC list.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // Fast path once the local list exists: no lock is taken.
            if (_localThresholds == null)
            {
                // Serialises the first build; threads that waited here see the stored list at the
                // next check.
                lock (_lockLocalObj)
                {
                    // Rechecks because another thread may have finished the build while this one
                    // waited for the lock.
                    if (_localThresholds == null)
                    {
                        // InitializeLocalThresholds is static and returns a new collection on each
                        // call; storing it here keeps one copy per converter.
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }

            // Every caller on this instance gets the same read-only list.
            return _localThresholds;
        }

        /// <summary>
        /// Builds the local-time change list. Each value is a local reading that bounds from above
        /// the local times taking the listed offsets, starting from the previous entry.
        /// Single-offset entries are readings that occur once; two-offset entries cover the hour
        /// that repeats when three hours fall back to two, with EEST-3 first. A local value equals
        /// the UTC entry plus the offset in force after the change, or, for a two-offset entry,
        /// plus the offset before it.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            // Entries are appended in ascending local order, matching the order in which
            // LocalToUtc tests its literals.
            List<ITimeZoneThreshold> ts = new List<ITimeZoneThreshold>();

            // A new list per entry, as in the UTC builder. This first entry has no lower bound, so
            // every local reading below its value uses 8624 s.
            List<ITimeZoneOffset> os = new List<ITimeZoneOffset>();
            // Same 8624-second offset as the UTC list's first entry; LocalToUtc subtracts
            // 86,240,000,000 ticks here and clamps at zero.
            os.Add(new TimeZoneOffset(8624, @"LMT"));
            // 2840139376 is UTC 2840132176 plus the 7200 s that follow, tick value
            // 609,048,273,760,000,000, LocalToUtc's first test. Local readings from here to
            // 2840141600 occur twice, under 8624 s and under 7200 s, yet no two-offset entry
            // covers them; they belong to the next, EET-2-only entry.
            ITimeZoneThreshold t = new TimeZoneThreshold(2840139376, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            // Every local reading from 2840139376 up to this entry's value takes the two-hour
            // offset, including the hour just below that value, which the clock skips.
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 4179085200 is UTC 4179074400 plus 10800, tick value 622,437,732,000,000,000, below
            // which LocalToUtc subtracts two hours. Readings from 4179081600 to here are skipped
            // by the clock but still fall in this entry.
            t = new TimeZoneThreshold(4179085200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            // Three-hour offset for local readings from 4179085200 up to 4189186800, the part of
            // the summer span that occurs only once.
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // 4189186800 is UTC 4189179600 plus 7200, tick value 622,538,748,000,000,000, the
            // lower end of the repeated hour.
            t = new TimeZoneThreshold(4189186800, os);
            ts.Add(t);

            // A two-offset entry follows: the hour between the previous value and this one occurs
            // twice on the local clock.
            os = new List<ITimeZoneOffset>();
            // Order matters here: EEST-3 comes first, matching LocalToUtc, which subtracts three
            // hours in this hour and so picks the earlier of the two instants.
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // The second reading of the same local time, taken after the clock falls back, when it
            // is two hours ahead of UTC.
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 4189190400 is UTC 4189179600 plus 10800, tick value 622,538,784,000,000,000. The
            // hour is 3600 s long, from 622,538,748,000,000,000 up to here.
            t = new TimeZoneThreshold(4189190400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 4207500000 + 10800 = 4207510800, tick value 622,721,988,000,000,000, where
            // LocalToUtc stops subtracting two hours. Readings from 4207507200 to here are skipped
            // by the clock.
            t = new TimeZoneThreshold(4207510800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // 4220715600 + 7200 = 4220722800, tick value 622,854,108,000,000,000, the end of the
            // readings that occur once in this summer span.
            t = new TimeZoneThreshold(4220722800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 4220726400 is tick value 622,854,144,000,000,000. LocalToUtc's two adjacent tests,
            // ending at 622,854,108,000,000,000 and at this value, both subtract three hours.
            t = new TimeZoneThreshold(4220726400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 4239036000 + 10800 = 4239046800, tick value 623,037,348,000,000,000.
            t = new TimeZoneThreshold(4239046800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // 4252251600 + 7200 = 4252258800, tick value 623,169,468,000,000,000.
            t = new TimeZoneThreshold(4252258800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 4252262400 is tick value 623,169,504,000,000,000, LocalToUtc's first inner split.
            // The readings that occur once and this repeated hour merge there into one three-hour
            // else branch.
            t = new TimeZoneThreshold(4252262400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 4270658400 + 10800 = 4270669200, tick value 623,353,572,000,000,000.
            t = new TimeZoneThreshold(4270669200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // 4286552400 + 7200 = 4286559600, tick value 623,512,476,000,000,000.
            t = new TimeZoneThreshold(4286559600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 4286563200, tick value 623,512,512,000,000,000, closes the repeated hour with both
            // offsets listed.
            t = new TimeZoneThreshold(4286563200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 4302194400 + 10800 = 4302205200, tick value 623,668,932,000,000,000.
            t = new TimeZoneThreshold(4302205200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // 4315410000 + 7200 = 4315417200, tick value 623,801,052,000,000,000.
            t = new TimeZoneThreshold(4315417200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 4315420800, tick value 623,801,088,000,000,000; three hours are subtracted on both
            // sides of 623,801,052,000,000,000.
            t = new TimeZoneThreshold(4315420800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 4333644000 + 10800 = 4333654800, tick value 623,983,428,000,000,000.
            t = new TimeZoneThreshold(4333654800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // 4346859600 + 7200 = 4346866800, tick value 624,115,548,000,000,000.
            t = new TimeZoneThreshold(4346866800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 4346870400, tick value 624,115,584,000,000,000, ends the repeated hour; after it the
            // two-hour offset covers a long span of local time.
            t = new TimeZoneThreshold(4346870400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 4552063200 + 10800 = 4552074000, tick value 626,167,620,000,000,000, which is also
            // LocalToUtc's second inner split. Every reading from 4346870400 up to here takes two
            // hours.
            t = new TimeZoneThreshold(4552074000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // 4567870800 + 7200 = 4567878000, tick value 626,325,660,000,000,000.
            t = new TimeZoneThreshold(4567878000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 4567881600, tick value 626,325,696,000,000,000, closes the repeated hour.
            t = new TimeZoneThreshold(4567881600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 4583858400 + 10800 = 4583869200, tick value 626,485,572,000,000,000.
            t = new TimeZoneThreshold(4583869200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // 4599579600 + 7200 = 4599586800, tick value 626,642,748,000,000,000.
            t = new TimeZoneThreshold(4599586800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 4599590400, tick value 626,642,784,000,000,000.
            t = new TimeZoneThreshold(4599590400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 4615308000 + 10800 = 4615318800, tick value 626,800,068,000,000,000.
            t = new TimeZoneThreshold(4615318800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // 4631029200 + 7200 = 4631036400, tick value 626,957,244,000,000,000.
            t = new TimeZoneThreshold(4631036400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 4631040000, tick value 626,957,280,000,000,000.
            t = new TimeZoneThreshold(4631040000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 4646757600 + 10800 = 4646768400, tick value 627,114,564,000,000,000.
            t = new TimeZoneThreshold(4646768400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // 4663083600 + 7200 = 4663090800, tick value 627,277,788,000,000,000, LocalToUtc's
            // third inner split.
            t = new TimeZoneThreshold(4663090800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 4663094400, tick value 627,277,824,000,000,000, the first test after that split.
            t = new TimeZoneThreshold(4663094400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(4681501200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(4694540400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(4694544000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(4712086800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(4725990000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(4725993600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(4742758800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(4756834800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 4756838400, tick value 628,215,264,000,000,000, is LocalToUtc's fourth inner split
            // and ends a repeated hour.
            t = new TimeZoneThreshold(4756838400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(4773776400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(4788889200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(4788892800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(4804621200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(4820338800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(4820342400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(4836070800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(4850578800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(4850582400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 4868114400 + 10800 = 4868125200, tick value 629,328,132,000,000,000, is LocalToUtc's
            // fifth inner split.
            t = new TimeZoneThreshold(4868125200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(4882032000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(4882035600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(4899574800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(4914086400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(4914090000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(4931024400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(4945536000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(4945539600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(4962474000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // 4976978400 + 7200 = 4976985600, tick value 630,416,736,000,000,000, is LocalToUtc's
            // sixth inner split.
            t = new TimeZoneThreshold(4976985600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(4976989200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5001699600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5009040000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5009043600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5025286800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5041094400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5041098000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5056736400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5072544000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 5072547600, tick value 631,372,356,000,000,000, ends a repeated hour and is
            // LocalToUtc's seventh inner split.
            t = new TimeZoneThreshold(5072547600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5088272400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5103993600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5103997200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5119722000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5137862400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5137866000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5151171600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5168707200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5168710800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 5183215200 + 10800 = 5183226000, tick value 632,479,140,000,000,000, LocalToUtc's
            // eighth inner split.
            t = new TimeZoneThreshold(5183226000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5198947200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5198950800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5214675600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5232816000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5232819600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5246125200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5264265600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5264269200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5277574800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // 5296312800 + 7200 = 5296320000, tick value 633,610,080,000,000,000; after it
            // LocalToUtc tests flat up to its outer split.
            t = new TimeZoneThreshold(5296320000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5296323600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5309024400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5327769600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5327773200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5340474000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5359219200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5359222800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5372528400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5390668800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 5390672400, tick value 634,553,604,000,000,000, is LocalToUtc's outermost split
            // between its two halves.
            t = new TimeZoneThreshold(5390672400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5403978000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // The three-hour readings that occur once span from 5403978000 (tick value
            // 634,686,660,000,000,000) to 5458402800 (635,230,908,000,000,000), and LocalToUtc
            // covers them with a single test.
            t = new TimeZoneThreshold(5458402800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 5458406400, tick value 635,230,944,000,000,000, closes the repeated hour that ends
            // the long three-hour span.
            t = new TimeZoneThreshold(5458406400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 5466866400 + 10800 = 5466877200, tick value 635,315,652,000,000,000.
            t = new TimeZoneThreshold(5466877200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5485622400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5485626000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5498326800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5517072000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5517075600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 5530381200, tick value 635,950,692,000,000,000, is the first inner split of
            // LocalToUtc's second half.
            t = new TimeZoneThreshold(5530381200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5548521600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5548525200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5561830800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5579971200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5579974800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5593280400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5611420800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5611424400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5624730000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // 5642870400, tick value 637,075,584,000,000,000, is a split in LocalToUtc's second
            // half.
            t = new TimeZoneThreshold(5642870400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5642874000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5656179600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5674924800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5674928400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5687629200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5706374400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5706378000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5719683600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5737824000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 5737827600, tick value 638,025,156,000,000,000, ends a repeated hour and splits
            // LocalToUtc's second half.
            t = new TimeZoneThreshold(5737827600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5751133200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5769273600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5769277200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5782582800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5800723200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5800726800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5814032400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5832777600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5832781200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 5845482000, tick value 639,101,700,000,000,000, is a LocalToUtc split.
            t = new TimeZoneThreshold(5845482000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5864227200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5864230800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5876931600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5895676800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5895680400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5908986000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5927126400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5927130000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5940435600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // 5958576000, tick value 640,232,640,000,000,000, is a LocalToUtc split.
            t = new TimeZoneThreshold(5958576000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5958579600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5971885200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(5990025600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(5990029200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(6003334800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(6022080000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(6022083600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(6034784400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(6053529600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 6053533200, tick value 641,182,212,000,000,000, is a LocalToUtc split.
            t = new TimeZoneThreshold(6053533200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(6066838800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(6084979200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(6084982800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(6098288400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(6116428800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(6116432400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(6129738000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(6147878400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(6147882000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 6161187600, tick value 642,258,756,000,000,000, is the last inner split; after it
            // LocalToUtc tests flat.
            t = new TimeZoneThreshold(6161187600, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(6179932800, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(6179936400, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            t = new TimeZoneThreshold(6192637200, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            t = new TimeZoneThreshold(6211382400, os);
            // 6211375200 + 7200 = 6211382400, tick value 642,760,704,000,000,000.
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(10800, @"EEST-3"));
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 6211386000, tick value 642,760,740,000,000,000, is LocalToUtc's last literal. Every
            // later local reading has two hours subtracted.
            t = new TimeZoneThreshold(6211386000, os);
            ts.Add(t);

            os = new List<ITimeZoneOffset>();
            os.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 6216818400 + 7200 = 6216825600, the final local entry; LocalToUtc has no test at
            // this value.
            t = new TimeZoneThreshold(6216825600, os);
            ts.Add(t);

            // Wraps ts without copying. Nothing else keeps ts, so the returned list cannot change
            // afterwards.
            return new ReadOnlyCollection<ITimeZoneThreshold>(ts);
        }

        /// <summary>
        /// Lazily creates one info object from this converter, using the same double-checked
        /// pattern as the threshold lists but with its own lock. Repeated reads return the same
        /// instance.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // Fast path: once the object exists, no lock is taken.
                if (_infoObj == null)
                {
                    // Only one thread creates the object; the others wait here.
                    lock (_lockInfoObj)
                    {
                        // Rechecks because a thread that held the lock earlier may already have
                        // stored the object.
                        if (_infoObj == null)
                        {
                            // Passes this converter to the constructor; the object is created at
                            // most once per converter.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                // Returns the same instance on every read after the first.
                return _infoObj;
            }
        }
        #endregion
    }
}
