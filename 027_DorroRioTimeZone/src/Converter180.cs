namespace DorroRio.TimeZone
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Converts between UTC and this zone's local time using fixed transition tables. It also lists
    /// the UTC instants where the offset changes and builds cached threshold lists. All lookups are
    /// nested chains of strict "&lt;" comparisons on DateTime.Ticks. Each boundary belongs to the
    /// range above it, so a value exactly on a boundary already gets the new offset.
    /// </summary>
    internal sealed class Converter180 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Built on first use by GetUtcThresholds. It stays null until then, and the null check is
        /// what triggers the build.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Guards only the first build of _utcThresholds. The other two caches have their own
        /// locks, so building one never waits on another.
        /// </summary>
        private readonly object _lockUtcObj = new object();

        /// <summary>
        /// Built on first use by GetLocalThresholds. It stays null until then.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private readonly object _lockLocalObj = new object();

        /// <summary>
        /// Created on first read of ThresholdInfo. It takes this converter as its source, so it is
        /// created no earlier than that read.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;
        private readonly object _lockInfoObj = new object();

        public string TimeZoneId { get { return "180";} }
        public string TimeZoneName { get { return "America/North_Dakota/Beulah"; } }

        /// <summary>
        /// Maps a UTC instant to local wall-clock time by subtracting the offset of the span that
        /// holds it. The offsets are 7 h (252000000000 ticks), 6 h (216000000000) and 5 h
        /// (180000000000), plus one early span of 244270000000 ticks. That last one is 24427 s, or
        /// 6 h 47 min 7 s, which matches the LMT entry of -24427 in the threshold lists. The
        /// input's Kind is not checked, and the result is always DateTimeKind.Unspecified.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Only the raw tick count is compared, so a value of any Kind is treated as UTC here.
            long ticks = utc.Ticks;
            // The top split cuts the table in two so each lookup needs only a few comparisons
            // before it reaches a group of about ten spans. Any new boundary must keep the chain
            // strictly ascending, or later branches become unreachable.
            if (ticks < 634670496000000000L)
            {
                if (ticks < 620512164000000000L)
                {
                    if (ticks < 594179532000000000L)
                    {
                        // Earliest span. A result below zero ticks is clamped to DateTime.MinValue.
                        return new DateTime(Math.Max(ticks - 244270000000L, 0L), DateTimeKind.Unspecified);
                    }
                    else if (ticks < 604946268000000000L)
                    {
                        // The next two spans both use 7 h. Their shared boundary at
                        // 594179532000000000 is an offset change without a daylight switch. It
                        // still counts as a threshold, and GetNextDSTChange also reports it.
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 605023236000000000L)
                    {
                        // Same 7 h offset as the span above; the boundary between them marks a
                        // change that does not move the clock.
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 605204640000000000L)
                    {
                        // Daylight span: 6 h. Example: UTC ticks 605100000000000000 fall here and
                        // give local ticks 605100000000000000 - 216000000000 = 605099784000000000.
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 605337732000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 605519136000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 612553860000000000L)
                    {
                        // A long standard span of 7 h with no daylight period. It runs up to
                        // 612553860000000000.
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 613662012000000000L)
                    {
                        // The two spans here and below both use 6 h, so the boundary at
                        // 613662012000000000 changes only the label (MWT6 to MPT6 in the threshold
                        // lists), not the offset. GetNextDSTChange skips this boundary and jumps
                        // straight to 613702080000000000.
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 613702080000000000L)
                    {
                        // Second 6 h span of the pair above, ending with the return to 7 h at
                        // 613702080000000000.
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // Standard 7 h span up to 620512164000000000, where the yearly alternation
                        // between 7 h and 6 h begins.
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 622090692000000000L)
                {
                    // From here on, each group alternates 6 h (daylight) and 7 h (standard) spans,
                    // one pair per year. The order of the returns must stay in step with the
                    // boundaries.
                    if (ticks < 620669376000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 620826660000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 620983872000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 621141156000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 621298368000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 621455652000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 621612864000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 621770148000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 621933408000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 623663172000000000L)
                {
                    if (ticks < 622247904000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 622405188000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 622562400000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 622622916000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 622876896000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 622979748000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 623191392000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 623348676000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 623511936000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 625241700000000000L)
                {
                    if (ticks < 623826432000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 623983716000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 624140928000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 624298212000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 624455424000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 624612708000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 624769920000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 624927204000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 625084416000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 626802084000000000L)
                {
                    if (ticks < 625404960000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 625556196000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 625719456000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 625876740000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 626033952000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 626191236000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 626348448000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 626505732000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 626662944000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 628380612000000000L)
                {
                    if (ticks < 626977440000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 627116580000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 627297984000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 627431076000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 627612480000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 627745572000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 627926976000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 628066116000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 628241472000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 629959140000000000L)
                {
                    if (ticks < 628555968000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 628695108000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 628876512000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 629009604000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 629191008000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 629324100000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 629505504000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 629644644000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 629820000000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 631537668000000000L)
                {
                    if (ticks < 630134496000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 630273636000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 630448992000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 630588132000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 630769536000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 630902628000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 631084032000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 631217124000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 631398528000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 633092004000000000L)
                {
                    if (ticks < 631713024000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 631852164000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 632027520000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 632166660000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 632348064000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 632481156000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 632662560000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 632795652000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 632977056000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 633297600000000000L)
                {
                    // The spans from here to 456 sit directly under the top split rather than in a
                    // nested group. They are still evaluated in ascending order.
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 633406500000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 633612096000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 633720996000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 633926592000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 634041540000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 634247136000000000L)
                {
                    // The spans here and below both use 6 h. At 634247136000000000 the daylight
                    // offset of 6 h ends, but the new standard offset is also 6 h, so local time
                    // does not move. From this point 6 h is standard time, not daylight time.
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 634356000000000000L)
                {
                    // Standard 6 h span after the move to central time. It runs until the first 5
                    // h daylight span at 634356000000000000.
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 634561596000000000L)
                {
                    // First 5 h (180000000000 ticks) daylight span.
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
            }
            else
            {
                // Second half of the table: only 5 h and 6 h spans, alternating yearly.
                if (ticks < 636249024000000000L)
                {
                    if (ticks < 634876092000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 634984992000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 635190588000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 635299488000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 635505084000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 635613984000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 635819580000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 635934528000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 636140124000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 637827552000000000L)
                {
                    if (ticks < 636454620000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 636563520000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 636769116000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 636878016000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 637083612000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 637192512000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 637398108000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 637513056000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 637718652000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 639406080000000000L)
                {
                    if (ticks < 638033148000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 638142048000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 638347644000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 638456544000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 638662140000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 638771040000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 638976636000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 639085536000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 639291132000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 640984608000000000L)
                {
                    if (ticks < 639611676000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 639720576000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 639926172000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 640035072000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 640240668000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 640349568000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 640555164000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 640664064000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 640869660000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 642557088000000000L)
                {
                    if (ticks < 641190204000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 641299104000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 641504700000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 641613600000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 641819196000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 641928096000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 642133692000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 642242592000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 642448188000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 642762684000000000L)
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Open-ended tail. Every instant after 642762684000000000 uses 6 h, with no
                    // further transitions. Near DateTime.MinValue and MaxValue the subtraction can
                    // leave the valid tick range, and the constructor throws.
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
            }
        }

        /// <summary>
        /// Maps local wall-clock ticks to UTC by adding an offset. The result is always
        /// DateTimeKind.Utc, and the input's Kind is ignored. The boundaries are the UTC boundaries
        /// shifted into local time, and two cases need care. Local times in a skipped
        /// spring-forward hour fall into the standard (larger) offset. Example: local ticks between
        /// 605022984000000000 and 605023020000000000 get +7 h. Local times repeated in a fall-back
        /// hour are given the daylight offset. That picks the earlier of the two possible UTC
        /// instants, so the later one can never be produced from local time.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // As in UtcToLocal, only the tick count matters. A DateTimeKind.Utc value passed here
            // would be shifted anyway.
            long ticks = local.Ticks;
            // The top split sits earlier than in UtcToLocal because the local branches are grouped
            // differently. The two chains are ordered independently and must each stay ascending
            // on their own.
            if (ticks < 629644428000000000L)
            {
                if (ticks < 613661796000000000L)
                {
                    if (ticks < 594179280000000000L)
                    {
                        // Earliest span: +244270000000 ticks (6 h 47 min 7 s). Adding near
                        // DateTime.MaxValue in the last branch throws in the same way; here the
                        // bound is the tick range.
                        return new DateTime(ticks + 244270000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 604946016000000000L)
                    {
                        // This span and the next both add 7 h. Their boundary mirrors the non-DST
                        // change at 594179532000000000 UTC.
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 605023020000000000L)
                    {
                        // Runs to 605023020000000000. That bound is the UTC switch to daylight
                        // time (605023236000000000) minus 7 h plus one hour, so it also covers the
                        // skipped local hour with +7 h.
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 605204388000000000L)
                    {
                        // Daylight span: +6 h, ending where local time first reaches the fall-back
                        // point.
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 605204424000000000L)
                    {
                        // One-hour window (36000000000 ticks) from 605204388000000000 to
                        // 605204424000000000. Local times here occur twice, and adding 6 h picks
                        // the earlier, daylight instant. Every later pair of adjacent branches
                        // with equal offsets and bounds one hour apart follows the same pattern.
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 605337516000000000L)
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 605518884000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 605518920000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 612553644000000000L)
                    {
                        // Long standard +7 h span, mirroring the one in UtcToLocal.
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // +6 h through the first two 6 h spans. The label-only change inside them
                        // needs no separate local bound.
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 621298116000000000L)
                {
                    if (ticks < 613701828000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 613701864000000000L)
                    {
                        // Repeated local hour when the 6 h span ends; resolved with +6 h.
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 620511948000000000L)
                    {
                        // Standard +7 h until the yearly alternation starts.
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 620669124000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 620669160000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 620826444000000000L)
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 620983620000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 620983656000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 621140940000000000L)
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 622247688000000000L)
                {
                    if (ticks < 621298152000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 621455436000000000L)
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 621612612000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 621612648000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 621769932000000000L)
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 621933156000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 621933192000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622090476000000000L)
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 623348460000000000L)
                {
                    if (ticks < 622404972000000000L)
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622562148000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622562184000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622622700000000000L)
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622876644000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622876680000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622979532000000000L)
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623191140000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623191176000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 624455172000000000L)
                {
                    if (ticks < 623511684000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623511720000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623662956000000000L)
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623826180000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623826216000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623983500000000000L)
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624140676000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624140712000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624297996000000000L)
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 625404744000000000L)
                {
                    if (ticks < 624455208000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624612492000000000L)
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624769668000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624769704000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624926988000000000L)
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625084164000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625084200000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625241484000000000L)
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 626505516000000000L)
                {
                    if (ticks < 625555980000000000L)
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625719204000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625719240000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625876524000000000L)
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626033700000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626033736000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626191020000000000L)
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626348196000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626348232000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 627612228000000000L)
                {
                    if (ticks < 626662692000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626662728000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626801868000000000L)
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626977188000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626977224000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627116364000000000L)
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627297732000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627297768000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627430860000000000L)
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 628555752000000000L)
                {
                    if (ticks < 627612264000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627745356000000000L)
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627926724000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627926760000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628065900000000000L)
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628241220000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628241256000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628380396000000000L)
                    {
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 628694892000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 628876260000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 628876296000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 629009388000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 629190756000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 629190792000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 629323884000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 629505252000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 629505288000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }
            }
            else
            {
                if (ticks < 640240488000000000L)
                {
                    if (ticks < 630769284000000000L)
                    {
                        if (ticks < 629819748000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 629819784000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 629958924000000000L)
                        {
                            return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 630134244000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 630134280000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 630273420000000000L)
                        {
                            return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 630448740000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 630448776000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 630587916000000000L)
                        {
                            return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                    }
                    else if (ticks < 631712808000000000L)
                    {
                        if (ticks < 630769320000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 630902412000000000L)
                        {
                            return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 631083780000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 631083816000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 631216908000000000L)
                        {
                            return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 631398276000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 631398312000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 631537452000000000L)
                        {
                            return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                    }
                    else if (ticks < 632795436000000000L)
                    {
                        if (ticks < 631851948000000000L)
                        {
                            return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 632027268000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 632027304000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 632166444000000000L)
                        {
                            return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 632347812000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 632347848000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 632480940000000000L)
                        {
                            return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 632662308000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 632662344000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                        }
                    }
                    else if (ticks < 633926340000000000L)
                    {
                        if (ticks < 632976804000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 632976840000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 633091788000000000L)
                        {
                            return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 633297348000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 633297384000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 633406284000000000L)
                        {
                            return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 633611844000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 633611880000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 633720780000000000L)
                        {
                            return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                    }
                    else if (ticks < 634984812000000000L)
                    {
                        if (ticks < 633926376000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 634041324000000000L)
                        {
                            return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 634246920000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 634355820000000000L)
                        {
                            // The spans here and above both add 6 h. This mirrors the switch from
                            // 6 h daylight to 6 h standard, where local time does not move, so no
                            // repeated or skipped hour appears here.
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 634561380000000000L)
                        {
                            // First +5 h daylight span. Its lower bound lies one hour after the 6
                            // h span would reach it, so the skipped hour keeps +6 h.
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 634561416000000000L)
                        {
                            // Repeated hour when 5 h daylight ends; resolved with +5 h, the
                            // earlier instant.
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 634670316000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 634875876000000000L)
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 634875912000000000L)
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                    }
                    else if (ticks < 636139908000000000L)
                    {
                        if (ticks < 635190372000000000L)
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 635190408000000000L)
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 635299308000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 635504868000000000L)
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 635504904000000000L)
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 635613804000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 635819364000000000L)
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 635819400000000000L)
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 635934348000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                    }
                    else if (ticks < 637083432000000000L)
                    {
                        if (ticks < 636139944000000000L)
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 636248844000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 636454404000000000L)
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 636454440000000000L)
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 636563340000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 636768900000000000L)
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 636768936000000000L)
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 636877836000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                    }
                    else if (ticks < 638141868000000000L)
                    {
                        if (ticks < 637192332000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 637397892000000000L)
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 637397928000000000L)
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 637512876000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 637718436000000000L)
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 637718472000000000L)
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 637827372000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 638032932000000000L)
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 638032968000000000L)
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                    }
                    else if (ticks < 639290916000000000L)
                    {
                        if (ticks < 638347428000000000L)
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 638347464000000000L)
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 638456364000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 638661924000000000L)
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 638661960000000000L)
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 638770860000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 638976420000000000L)
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 638976456000000000L)
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 639085356000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                        }
                    }
                    else if (ticks < 639290952000000000L)
                    {
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 639405900000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 639611460000000000L)
                    {
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 639611496000000000L)
                    {
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 639720396000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 639925956000000000L)
                    {
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 639925992000000000L)
                    {
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 640034892000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 641298924000000000L)
                {
                    if (ticks < 640349388000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 640554948000000000L)
                    {
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 640554984000000000L)
                    {
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 640663884000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 640869444000000000L)
                    {
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 640869480000000000L)
                    {
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 640984428000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 641189988000000000L)
                    {
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 641190024000000000L)
                    {
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 642447972000000000L)
                {
                    if (ticks < 641504484000000000L)
                    {
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 641504520000000000L)
                    {
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 641613420000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 641818980000000000L)
                    {
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 641819016000000000L)
                    {
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 641927916000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 642133476000000000L)
                    {
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 642133512000000000L)
                    {
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 642242412000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 642448008000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642556908000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642762468000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642762504000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Open-ended tail: +6 h for everything later, matching the last UtcToLocal
                    // span.
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }
            }
        }
        /// <summary>
        /// Returns the first offset-change instant strictly after the given time, always as UTC. A
        /// value already on a boundary gets the following one. The list includes changes that do
        /// not switch daylight saving (such as 594179532000000000 and the 6 h-to-6 h move at
        /// 634247136000000000). It leaves out only the MWT6-to-MPT6 label change at
        /// 613662012000000000.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, including DateTimeKind.Local, is read as this zone's local
            // time, not the machine's. An ambiguous local time resolves to its daylight (earlier)
            // instant, as in LocalToUtc.
            if (current.Kind != DateTimeKind.Utc)
            {
                // Calls through the interface because LocalToUtc is implemented explicitly and
                // cannot be called on this directly.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
			
            long ticks = current.Ticks;
            if (ticks < 635190588000000000L)
            {
                if (ticks < 620826660000000000L)
                {
                    if (ticks < 594179532000000000L)
                    {
                        // Before the first boundary, the next change is the first boundary itself.
                        return new DateTime(594179532000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 605023236000000000L)
                    {
                        return new DateTime(605023236000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 605204640000000000L)
                    {
                        return new DateTime(605204640000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 605337732000000000L)
                    {
                        return new DateTime(605337732000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 605519136000000000L)
                    {
                        return new DateTime(605519136000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 612553860000000000L)
                    {
                        return new DateTime(612553860000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 613702080000000000L)
                    {
                        // Jumps over 613662012000000000. The label-only change there is not
                        // reported as a DST change.
                        return new DateTime(613702080000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 620512164000000000L)
                    {
                        return new DateTime(620512164000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 620669376000000000L)
                    {
                        return new DateTime(620669376000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(620826660000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 622405188000000000L)
                {
                    if (ticks < 620983872000000000L)
                    {
                        return new DateTime(620983872000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 621141156000000000L)
                    {
                        return new DateTime(621141156000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 621298368000000000L)
                    {
                        return new DateTime(621298368000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 621455652000000000L)
                    {
                        return new DateTime(621455652000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 621612864000000000L)
                    {
                        return new DateTime(621612864000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 621770148000000000L)
                    {
                        return new DateTime(621770148000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 621933408000000000L)
                    {
                        return new DateTime(621933408000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622090692000000000L)
                    {
                        return new DateTime(622090692000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622247904000000000L)
                    {
                        return new DateTime(622247904000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(622405188000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 623983716000000000L)
                {
                    if (ticks < 622562400000000000L)
                    {
                        return new DateTime(622562400000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622622916000000000L)
                    {
                        return new DateTime(622622916000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622876896000000000L)
                    {
                        return new DateTime(622876896000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622979748000000000L)
                    {
                        return new DateTime(622979748000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623191392000000000L)
                    {
                        return new DateTime(623191392000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623348676000000000L)
                    {
                        return new DateTime(623348676000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623511936000000000L)
                    {
                        return new DateTime(623511936000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623663172000000000L)
                    {
                        return new DateTime(623663172000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623826432000000000L)
                    {
                        return new DateTime(623826432000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(623983716000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 625556196000000000L)
                {
                    if (ticks < 624140928000000000L)
                    {
                        return new DateTime(624140928000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624298212000000000L)
                    {
                        return new DateTime(624298212000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624455424000000000L)
                    {
                        return new DateTime(624455424000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624612708000000000L)
                    {
                        return new DateTime(624612708000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624769920000000000L)
                    {
                        return new DateTime(624769920000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624927204000000000L)
                    {
                        return new DateTime(624927204000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625084416000000000L)
                    {
                        return new DateTime(625084416000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625241700000000000L)
                    {
                        return new DateTime(625241700000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625404960000000000L)
                    {
                        return new DateTime(625404960000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(625556196000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 627116580000000000L)
                {
                    if (ticks < 625719456000000000L)
                    {
                        return new DateTime(625719456000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625876740000000000L)
                    {
                        return new DateTime(625876740000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626033952000000000L)
                    {
                        return new DateTime(626033952000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626191236000000000L)
                    {
                        return new DateTime(626191236000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626348448000000000L)
                    {
                        return new DateTime(626348448000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626505732000000000L)
                    {
                        return new DateTime(626505732000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626662944000000000L)
                    {
                        return new DateTime(626662944000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626802084000000000L)
                    {
                        return new DateTime(626802084000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626977440000000000L)
                    {
                        return new DateTime(626977440000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(627116580000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 628695108000000000L)
                {
                    if (ticks < 627297984000000000L)
                    {
                        return new DateTime(627297984000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627431076000000000L)
                    {
                        return new DateTime(627431076000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627612480000000000L)
                    {
                        return new DateTime(627612480000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627745572000000000L)
                    {
                        return new DateTime(627745572000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627926976000000000L)
                    {
                        return new DateTime(627926976000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628066116000000000L)
                    {
                        return new DateTime(628066116000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628241472000000000L)
                    {
                        return new DateTime(628241472000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628380612000000000L)
                    {
                        return new DateTime(628380612000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628555968000000000L)
                    {
                        return new DateTime(628555968000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(628695108000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 630273636000000000L)
                {
                    if (ticks < 628876512000000000L)
                    {
                        return new DateTime(628876512000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629009604000000000L)
                    {
                        return new DateTime(629009604000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629191008000000000L)
                    {
                        return new DateTime(629191008000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629324100000000000L)
                    {
                        return new DateTime(629324100000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629505504000000000L)
                    {
                        return new DateTime(629505504000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629644644000000000L)
                    {
                        return new DateTime(629644644000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629820000000000000L)
                    {
                        return new DateTime(629820000000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629959140000000000L)
                    {
                        return new DateTime(629959140000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630134496000000000L)
                    {
                        return new DateTime(630134496000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(630273636000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 631852164000000000L)
                {
                    if (ticks < 630448992000000000L)
                    {
                        return new DateTime(630448992000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630588132000000000L)
                    {
                        return new DateTime(630588132000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630769536000000000L)
                    {
                        return new DateTime(630769536000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630902628000000000L)
                    {
                        return new DateTime(630902628000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631084032000000000L)
                    {
                        return new DateTime(631084032000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631217124000000000L)
                    {
                        return new DateTime(631217124000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631398528000000000L)
                    {
                        return new DateTime(631398528000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631537668000000000L)
                    {
                        return new DateTime(631537668000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631713024000000000L)
                    {
                        return new DateTime(631713024000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(631852164000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 633406500000000000L)
                {
                    if (ticks < 632027520000000000L)
                    {
                        return new DateTime(632027520000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632166660000000000L)
                    {
                        return new DateTime(632166660000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632348064000000000L)
                    {
                        return new DateTime(632348064000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632481156000000000L)
                    {
                        return new DateTime(632481156000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632662560000000000L)
                    {
                        return new DateTime(632662560000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632795652000000000L)
                    {
                        return new DateTime(632795652000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632977056000000000L)
                    {
                        return new DateTime(632977056000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633092004000000000L)
                    {
                        return new DateTime(633092004000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633297600000000000L)
                    {
                        return new DateTime(633297600000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(633406500000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 633612096000000000L)
                {
                    return new DateTime(633612096000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 633720996000000000L)
                {
                    return new DateTime(633720996000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 633926592000000000L)
                {
                    return new DateTime(633926592000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 634041540000000000L)
                {
                    return new DateTime(634041540000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 634356000000000000L)
                {
                    // Jumps over 634247136000000000, where the offset stays at 6 h. Inputs between
                    // 634041540000000000 and 634356000000000000 all get the first 5 h daylight
                    // start.
                    return new DateTime(634356000000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 634561596000000000L)
                {
                    return new DateTime(634561596000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 634670496000000000L)
                {
                    return new DateTime(634670496000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 634876092000000000L)
                {
                    return new DateTime(634876092000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 634984992000000000L)
                {
                    return new DateTime(634984992000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(635190588000000000L, DateTimeKind.Utc);
                }
            }
            else
            {
                if (ticks < 636769116000000000L)
                {
                    if (ticks < 635299488000000000L)
                    {
                        return new DateTime(635299488000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 635505084000000000L)
                    {
                        return new DateTime(635505084000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 635613984000000000L)
                    {
                        return new DateTime(635613984000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 635819580000000000L)
                    {
                        return new DateTime(635819580000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 635934528000000000L)
                    {
                        return new DateTime(635934528000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 636140124000000000L)
                    {
                        return new DateTime(636140124000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 636249024000000000L)
                    {
                        return new DateTime(636249024000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 636454620000000000L)
                    {
                        return new DateTime(636454620000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 636563520000000000L)
                    {
                        return new DateTime(636563520000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(636769116000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 638347644000000000L)
                {
                    if (ticks < 636878016000000000L)
                    {
                        return new DateTime(636878016000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 637083612000000000L)
                    {
                        return new DateTime(637083612000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 637192512000000000L)
                    {
                        return new DateTime(637192512000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 637398108000000000L)
                    {
                        return new DateTime(637398108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 637513056000000000L)
                    {
                        return new DateTime(637513056000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 637718652000000000L)
                    {
                        return new DateTime(637718652000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 637827552000000000L)
                    {
                        return new DateTime(637827552000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 638033148000000000L)
                    {
                        return new DateTime(638033148000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 638142048000000000L)
                    {
                        return new DateTime(638142048000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(638347644000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 639926172000000000L)
                {
                    if (ticks < 638456544000000000L)
                    {
                        return new DateTime(638456544000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 638662140000000000L)
                    {
                        return new DateTime(638662140000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 638771040000000000L)
                    {
                        return new DateTime(638771040000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 638976636000000000L)
                    {
                        return new DateTime(638976636000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 639085536000000000L)
                    {
                        return new DateTime(639085536000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 639291132000000000L)
                    {
                        return new DateTime(639291132000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 639406080000000000L)
                    {
                        return new DateTime(639406080000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 639611676000000000L)
                    {
                        return new DateTime(639611676000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 639720576000000000L)
                    {
                        return new DateTime(639720576000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(639926172000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 641504700000000000L)
                {
                    if (ticks < 640035072000000000L)
                    {
                        return new DateTime(640035072000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 640240668000000000L)
                    {
                        return new DateTime(640240668000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 640349568000000000L)
                    {
                        return new DateTime(640349568000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 640555164000000000L)
                    {
                        return new DateTime(640555164000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 640664064000000000L)
                    {
                        return new DateTime(640664064000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 640869660000000000L)
                    {
                        return new DateTime(640869660000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 640984608000000000L)
                    {
                        return new DateTime(640984608000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 641190204000000000L)
                    {
                        return new DateTime(641190204000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 641299104000000000L)
                    {
                        return new DateTime(641299104000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(641504700000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 641613600000000000L)
                {
                    return new DateTime(641613600000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641819196000000000L)
                {
                    return new DateTime(641819196000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641928096000000000L)
                {
                    return new DateTime(641928096000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642133692000000000L)
                {
                    return new DateTime(642133692000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642242592000000000L)
                {
                    return new DateTime(642242592000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642448188000000000L)
                {
                    return new DateTime(642448188000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642557088000000000L)
                {
                    return new DateTime(642557088000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642762684000000000L)
                {
                    return new DateTime(642762684000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Past the last table boundary, the answer is always this fixed instant, even
                    // for inputs later than it. The result can then lie before the input.
                    return new DateTime(642815352000000000L, DateTimeKind.Utc);
                }
            }

        }


        /// <summary>
        /// Returns the same read-only list on every call. It is built once under _lockUtcObj; the
        /// second null check stops a thread that waited on the lock from building it again.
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
        /// Builds the UTC-keyed thresholds in ascending order, one offset each. The threshold
        /// values use their own unit, not DateTime ticks. Consecutive entries differ by whole
        /// numbers of the same unit that the offsets use, for example 25200 for 7 h. Entries whose
        /// offset matches the previous one (MST to MST, MDT to CST) still mark changes and must be
        /// kept.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var lstRules = new List<ITimeZoneThreshold>();
            var offset0 = new List<ITimeZoneOffset>();
            // Offsets are in seconds east of UTC, so they are negative here: -24427 is 6 h 47 min
            // 7 s behind UTC.
            offset0.Add(new TimeZoneOffset(-24427, "LMT"));
            ITimeZoneThreshold threshold0 = new TimeZoneThreshold(1353265200L, offset0);
            lstRules.Add(threshold0);
            var offset1 = new List<ITimeZoneOffset>();
            offset1.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold1 = new TimeZoneThreshold(2429938800L, offset1);
            lstRules.Add(threshold1);
            var offset2 = new List<ITimeZoneOffset>();
            offset2.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold2 = new TimeZoneThreshold(2437635600L, offset2);
            lstRules.Add(threshold2);
            var offset3 = new List<ITimeZoneOffset>();
            offset3.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold3 = new TimeZoneThreshold(2455776000L, offset3);
            lstRules.Add(threshold3);
            var offset4 = new List<ITimeZoneOffset>();
            offset4.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold4 = new TimeZoneThreshold(2469085200L, offset4);
            lstRules.Add(threshold4);
            var offset5 = new List<ITimeZoneOffset>();
            offset5.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold5 = new TimeZoneThreshold(2487225600L, offset5);
            lstRules.Add(threshold5);
            var offset6 = new List<ITimeZoneOffset>();
            offset6.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold6 = new TimeZoneThreshold(3190698000L, offset6);
            lstRules.Add(threshold6);
            var offset7 = new List<ITimeZoneOffset>();
            offset7.Add(new TimeZoneOffset(-21600, "MWT6"));
            // MWT6 and MPT6 both use -21600. The split between them changes only the abbreviation.
            ITimeZoneThreshold threshold7 = new TimeZoneThreshold(3301513200L, offset7);
            lstRules.Add(threshold7);
            var offset8 = new List<ITimeZoneOffset>();
            offset8.Add(new TimeZoneOffset(-21600, "MPT6"));
            ITimeZoneThreshold threshold8 = new TimeZoneThreshold(3305520000L, offset8);
            lstRules.Add(threshold8);
            var offset9 = new List<ITimeZoneOffset>();
            offset9.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold9 = new TimeZoneThreshold(3986528400L, offset9);
            lstRules.Add(threshold9);
            var offset10 = new List<ITimeZoneOffset>();
            offset10.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold10 = new TimeZoneThreshold(4002249600L, offset10);
            lstRules.Add(threshold10);
            var offset11 = new List<ITimeZoneOffset>();
            offset11.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold11 = new TimeZoneThreshold(4017978000L, offset11);
            lstRules.Add(threshold11);
            var offset12 = new List<ITimeZoneOffset>();
            offset12.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold12 = new TimeZoneThreshold(4033699200L, offset12);
            lstRules.Add(threshold12);
            var offset13 = new List<ITimeZoneOffset>();
            offset13.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold13 = new TimeZoneThreshold(4049427600L, offset13);
            lstRules.Add(threshold13);
            var offset14 = new List<ITimeZoneOffset>();
            offset14.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold14 = new TimeZoneThreshold(4065148800L, offset14);
            lstRules.Add(threshold14);
            var offset15 = new List<ITimeZoneOffset>();
            offset15.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold15 = new TimeZoneThreshold(4080877200L, offset15);
            lstRules.Add(threshold15);
            var offset16 = new List<ITimeZoneOffset>();
            offset16.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold16 = new TimeZoneThreshold(4096598400L, offset16);
            lstRules.Add(threshold16);
            var offset17 = new List<ITimeZoneOffset>();
            offset17.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold17 = new TimeZoneThreshold(4112326800L, offset17);
            lstRules.Add(threshold17);
            var offset18 = new List<ITimeZoneOffset>();
            offset18.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold18 = new TimeZoneThreshold(4128652800L, offset18);
            lstRules.Add(threshold18);
            var offset19 = new List<ITimeZoneOffset>();
            offset19.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold19 = new TimeZoneThreshold(4144381200L, offset19);
            lstRules.Add(threshold19);
            var offset20 = new List<ITimeZoneOffset>();
            offset20.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold20 = new TimeZoneThreshold(4160102400L, offset20);
            lstRules.Add(threshold20);
            var offset21 = new List<ITimeZoneOffset>();
            offset21.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold21 = new TimeZoneThreshold(4175830800L, offset21);
            lstRules.Add(threshold21);
            var offset22 = new List<ITimeZoneOffset>();
            offset22.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold22 = new TimeZoneThreshold(4191552000L, offset22);
            lstRules.Add(threshold22);
            var offset23 = new List<ITimeZoneOffset>();
            offset23.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold23 = new TimeZoneThreshold(4197603600L, offset23);
            lstRules.Add(threshold23);
            var offset24 = new List<ITimeZoneOffset>();
            offset24.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold24 = new TimeZoneThreshold(4223001600L, offset24);
            lstRules.Add(threshold24);
            var offset25 = new List<ITimeZoneOffset>();
            offset25.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold25 = new TimeZoneThreshold(4233286800L, offset25);
            lstRules.Add(threshold25);
            var offset26 = new List<ITimeZoneOffset>();
            offset26.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold26 = new TimeZoneThreshold(4254451200L, offset26);
            lstRules.Add(threshold26);
            var offset27 = new List<ITimeZoneOffset>();
            offset27.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold27 = new TimeZoneThreshold(4270179600L, offset27);
            lstRules.Add(threshold27);
            var offset28 = new List<ITimeZoneOffset>();
            offset28.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold28 = new TimeZoneThreshold(4286505600L, offset28);
            lstRules.Add(threshold28);
            var offset29 = new List<ITimeZoneOffset>();
            offset29.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold29 = new TimeZoneThreshold(4301629200L, offset29);
            lstRules.Add(threshold29);
            var offset30 = new List<ITimeZoneOffset>();
            offset30.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold30 = new TimeZoneThreshold(4317955200L, offset30);
            lstRules.Add(threshold30);
            var offset31 = new List<ITimeZoneOffset>();
            offset31.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold31 = new TimeZoneThreshold(4333683600L, offset31);
            lstRules.Add(threshold31);
            var offset32 = new List<ITimeZoneOffset>();
            offset32.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold32 = new TimeZoneThreshold(4349404800L, offset32);
            lstRules.Add(threshold32);
            var offset33 = new List<ITimeZoneOffset>();
            offset33.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold33 = new TimeZoneThreshold(4365133200L, offset33);
            lstRules.Add(threshold33);
            var offset34 = new List<ITimeZoneOffset>();
            offset34.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold34 = new TimeZoneThreshold(4380854400L, offset34);
            lstRules.Add(threshold34);
            var offset35 = new List<ITimeZoneOffset>();
            offset35.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold35 = new TimeZoneThreshold(4396582800L, offset35);
            lstRules.Add(threshold35);
            var offset36 = new List<ITimeZoneOffset>();
            offset36.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold36 = new TimeZoneThreshold(4412304000L, offset36);
            lstRules.Add(threshold36);
            var offset37 = new List<ITimeZoneOffset>();
            offset37.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold37 = new TimeZoneThreshold(4428032400L, offset37);
            lstRules.Add(threshold37);
            var offset38 = new List<ITimeZoneOffset>();
            offset38.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold38 = new TimeZoneThreshold(4443753600L, offset38);
            lstRules.Add(threshold38);
            var offset39 = new List<ITimeZoneOffset>();
            offset39.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold39 = new TimeZoneThreshold(4459482000L, offset39);
            lstRules.Add(threshold39);
            var offset40 = new List<ITimeZoneOffset>();
            offset40.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold40 = new TimeZoneThreshold(4475808000L, offset40);
            lstRules.Add(threshold40);
            var offset41 = new List<ITimeZoneOffset>();
            offset41.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold41 = new TimeZoneThreshold(4490931600L, offset41);
            lstRules.Add(threshold41);
            var offset42 = new List<ITimeZoneOffset>();
            offset42.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold42 = new TimeZoneThreshold(4507257600L, offset42);
            lstRules.Add(threshold42);
            var offset43 = new List<ITimeZoneOffset>();
            offset43.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold43 = new TimeZoneThreshold(4522986000L, offset43);
            lstRules.Add(threshold43);
            var offset44 = new List<ITimeZoneOffset>();
            offset44.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold44 = new TimeZoneThreshold(4538707200L, offset44);
            lstRules.Add(threshold44);
            var offset45 = new List<ITimeZoneOffset>();
            offset45.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold45 = new TimeZoneThreshold(4554435600L, offset45);
            lstRules.Add(threshold45);
            var offset46 = new List<ITimeZoneOffset>();
            offset46.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold46 = new TimeZoneThreshold(4570156800L, offset46);
            lstRules.Add(threshold46);
            var offset47 = new List<ITimeZoneOffset>();
            offset47.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold47 = new TimeZoneThreshold(4585885200L, offset47);
            lstRules.Add(threshold47);
            var offset48 = new List<ITimeZoneOffset>();
            offset48.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold48 = new TimeZoneThreshold(4601606400L, offset48);
            lstRules.Add(threshold48);
            var offset49 = new List<ITimeZoneOffset>();
            offset49.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold49 = new TimeZoneThreshold(4615520400L, offset49);
            lstRules.Add(threshold49);
            var offset50 = new List<ITimeZoneOffset>();
            offset50.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold50 = new TimeZoneThreshold(4633056000L, offset50);
            lstRules.Add(threshold50);
            var offset51 = new List<ITimeZoneOffset>();
            offset51.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold51 = new TimeZoneThreshold(4646970000L, offset51);
            lstRules.Add(threshold51);
            var offset52 = new List<ITimeZoneOffset>();
            offset52.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold52 = new TimeZoneThreshold(4665110400L, offset52);
            lstRules.Add(threshold52);
            var offset53 = new List<ITimeZoneOffset>();
            offset53.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold53 = new TimeZoneThreshold(4678419600L, offset53);
            lstRules.Add(threshold53);
            var offset54 = new List<ITimeZoneOffset>();
            offset54.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold54 = new TimeZoneThreshold(4696560000L, offset54);
            lstRules.Add(threshold54);
            var offset55 = new List<ITimeZoneOffset>();
            offset55.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold55 = new TimeZoneThreshold(4709869200L, offset55);
            lstRules.Add(threshold55);
            var offset56 = new List<ITimeZoneOffset>();
            offset56.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold56 = new TimeZoneThreshold(4728009600L, offset56);
            lstRules.Add(threshold56);
            var offset57 = new List<ITimeZoneOffset>();
            offset57.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold57 = new TimeZoneThreshold(4741923600L, offset57);
            lstRules.Add(threshold57);
            var offset58 = new List<ITimeZoneOffset>();
            offset58.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold58 = new TimeZoneThreshold(4759459200L, offset58);
            lstRules.Add(threshold58);
            var offset59 = new List<ITimeZoneOffset>();
            offset59.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold59 = new TimeZoneThreshold(4773373200L, offset59);
            lstRules.Add(threshold59);
            var offset60 = new List<ITimeZoneOffset>();
            offset60.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold60 = new TimeZoneThreshold(4790908800L, offset60);
            lstRules.Add(threshold60);
            var offset61 = new List<ITimeZoneOffset>();
            offset61.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold61 = new TimeZoneThreshold(4804822800L, offset61);
            lstRules.Add(threshold61);
            var offset62 = new List<ITimeZoneOffset>();
            offset62.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold62 = new TimeZoneThreshold(4822963200L, offset62);
            lstRules.Add(threshold62);
            var offset63 = new List<ITimeZoneOffset>();
            offset63.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold63 = new TimeZoneThreshold(4836272400L, offset63);
            lstRules.Add(threshold63);
            var offset64 = new List<ITimeZoneOffset>();
            offset64.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold64 = new TimeZoneThreshold(4854412800L, offset64);
            lstRules.Add(threshold64);
            var offset65 = new List<ITimeZoneOffset>();
            offset65.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold65 = new TimeZoneThreshold(4867722000L, offset65);
            lstRules.Add(threshold65);
            var offset66 = new List<ITimeZoneOffset>();
            offset66.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold66 = new TimeZoneThreshold(4885862400L, offset66);
            lstRules.Add(threshold66);
            var offset67 = new List<ITimeZoneOffset>();
            offset67.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold67 = new TimeZoneThreshold(4899776400L, offset67);
            lstRules.Add(threshold67);
            var offset68 = new List<ITimeZoneOffset>();
            offset68.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold68 = new TimeZoneThreshold(4917312000L, offset68);
            lstRules.Add(threshold68);
            var offset69 = new List<ITimeZoneOffset>();
            offset69.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold69 = new TimeZoneThreshold(4931226000L, offset69);
            lstRules.Add(threshold69);
            var offset70 = new List<ITimeZoneOffset>();
            offset70.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold70 = new TimeZoneThreshold(4948761600L, offset70);
            lstRules.Add(threshold70);
            var offset71 = new List<ITimeZoneOffset>();
            offset71.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold71 = new TimeZoneThreshold(4962675600L, offset71);
            lstRules.Add(threshold71);
            var offset72 = new List<ITimeZoneOffset>();
            offset72.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold72 = new TimeZoneThreshold(4980211200L, offset72);
            lstRules.Add(threshold72);
            var offset73 = new List<ITimeZoneOffset>();
            offset73.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold73 = new TimeZoneThreshold(4994125200L, offset73);
            lstRules.Add(threshold73);
            var offset74 = new List<ITimeZoneOffset>();
            offset74.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold74 = new TimeZoneThreshold(5012265600L, offset74);
            lstRules.Add(threshold74);
            var offset75 = new List<ITimeZoneOffset>();
            offset75.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold75 = new TimeZoneThreshold(5025574800L, offset75);
            lstRules.Add(threshold75);
            var offset76 = new List<ITimeZoneOffset>();
            offset76.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold76 = new TimeZoneThreshold(5043715200L, offset76);
            lstRules.Add(threshold76);
            var offset77 = new List<ITimeZoneOffset>();
            offset77.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold77 = new TimeZoneThreshold(5057024400L, offset77);
            lstRules.Add(threshold77);
            var offset78 = new List<ITimeZoneOffset>();
            offset78.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold78 = new TimeZoneThreshold(5075164800L, offset78);
            lstRules.Add(threshold78);
            var offset79 = new List<ITimeZoneOffset>();
            offset79.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold79 = new TimeZoneThreshold(5089078800L, offset79);
            lstRules.Add(threshold79);
            var offset80 = new List<ITimeZoneOffset>();
            offset80.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold80 = new TimeZoneThreshold(5106614400L, offset80);
            lstRules.Add(threshold80);
            var offset81 = new List<ITimeZoneOffset>();
            offset81.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold81 = new TimeZoneThreshold(5120528400L, offset81);
            lstRules.Add(threshold81);
            var offset82 = new List<ITimeZoneOffset>();
            offset82.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold82 = new TimeZoneThreshold(5138064000L, offset82);
            lstRules.Add(threshold82);
            var offset83 = new List<ITimeZoneOffset>();
            offset83.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold83 = new TimeZoneThreshold(5151978000L, offset83);
            lstRules.Add(threshold83);
            var offset84 = new List<ITimeZoneOffset>();
            offset84.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold84 = new TimeZoneThreshold(5170118400L, offset84);
            lstRules.Add(threshold84);
            var offset85 = new List<ITimeZoneOffset>();
            offset85.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold85 = new TimeZoneThreshold(5183427600L, offset85);
            lstRules.Add(threshold85);
            var offset86 = new List<ITimeZoneOffset>();
            offset86.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold86 = new TimeZoneThreshold(5201568000L, offset86);
            lstRules.Add(threshold86);
            var offset87 = new List<ITimeZoneOffset>();
            offset87.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold87 = new TimeZoneThreshold(5214877200L, offset87);
            lstRules.Add(threshold87);
            var offset88 = new List<ITimeZoneOffset>();
            offset88.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold88 = new TimeZoneThreshold(5233017600L, offset88);
            lstRules.Add(threshold88);
            var offset89 = new List<ITimeZoneOffset>();
            offset89.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold89 = new TimeZoneThreshold(5244512400L, offset89);
            lstRules.Add(threshold89);
            var offset90 = new List<ITimeZoneOffset>();
            offset90.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold90 = new TimeZoneThreshold(5265072000L, offset90);
            lstRules.Add(threshold90);
            var offset91 = new List<ITimeZoneOffset>();
            offset91.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold91 = new TimeZoneThreshold(5275962000L, offset91);
            lstRules.Add(threshold91);
            var offset92 = new List<ITimeZoneOffset>();
            offset92.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold92 = new TimeZoneThreshold(5296521600L, offset92);
            lstRules.Add(threshold92);
            var offset93 = new List<ITimeZoneOffset>();
            offset93.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold93 = new TimeZoneThreshold(5307411600L, offset93);
            lstRules.Add(threshold93);
            var offset94 = new List<ITimeZoneOffset>();
            offset94.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold94 = new TimeZoneThreshold(5327971200L, offset94);
            lstRules.Add(threshold94);
            var offset95 = new List<ITimeZoneOffset>();
            offset95.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold95 = new TimeZoneThreshold(5339466000L, offset95);
            lstRules.Add(threshold95);
            var offset96 = new List<ITimeZoneOffset>();
            offset96.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold96 = new TimeZoneThreshold(5360025600L, offset96);
            lstRules.Add(threshold96);
            var offset97 = new List<ITimeZoneOffset>();
            offset97.Add(new TimeZoneOffset(-21600, "CST"));
            // The offset stays at -21600 but the abbreviation changes from MDT to CST. From here
            // the alternation is CST -21600 and CDT -18000.
            ITimeZoneThreshold threshold97 = new TimeZoneThreshold(5370912000L, offset97);
            lstRules.Add(threshold97);
            var offset98 = new List<ITimeZoneOffset>();
            offset98.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold98 = new TimeZoneThreshold(5391471600L, offset98);
            lstRules.Add(threshold98);
            var offset99 = new List<ITimeZoneOffset>();
            offset99.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold99 = new TimeZoneThreshold(5402361600L, offset99);
            lstRules.Add(threshold99);
            var offset100 = new List<ITimeZoneOffset>();
            offset100.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold100 = new TimeZoneThreshold(5422921200L, offset100);
            lstRules.Add(threshold100);
            var offset101 = new List<ITimeZoneOffset>();
            offset101.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold101 = new TimeZoneThreshold(5433811200L, offset101);
            lstRules.Add(threshold101);
            var offset102 = new List<ITimeZoneOffset>();
            offset102.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold102 = new TimeZoneThreshold(5454370800L, offset102);
            lstRules.Add(threshold102);
            var offset103 = new List<ITimeZoneOffset>();
            offset103.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold103 = new TimeZoneThreshold(5465260800L, offset103);
            lstRules.Add(threshold103);
            var offset104 = new List<ITimeZoneOffset>();
            offset104.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold104 = new TimeZoneThreshold(5485820400L, offset104);
            lstRules.Add(threshold104);
            var offset105 = new List<ITimeZoneOffset>();
            offset105.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold105 = new TimeZoneThreshold(5496710400L, offset105);
            lstRules.Add(threshold105);
            var offset106 = new List<ITimeZoneOffset>();
            offset106.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold106 = new TimeZoneThreshold(5517270000L, offset106);
            lstRules.Add(threshold106);
            var offset107 = new List<ITimeZoneOffset>();
            offset107.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold107 = new TimeZoneThreshold(5528764800L, offset107);
            lstRules.Add(threshold107);
            var offset108 = new List<ITimeZoneOffset>();
            offset108.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold108 = new TimeZoneThreshold(5549324400L, offset108);
            lstRules.Add(threshold108);
            var offset109 = new List<ITimeZoneOffset>();
            offset109.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold109 = new TimeZoneThreshold(5560214400L, offset109);
            lstRules.Add(threshold109);
            var offset110 = new List<ITimeZoneOffset>();
            offset110.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold110 = new TimeZoneThreshold(5580774000L, offset110);
            lstRules.Add(threshold110);
            var offset111 = new List<ITimeZoneOffset>();
            offset111.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold111 = new TimeZoneThreshold(5591664000L, offset111);
            lstRules.Add(threshold111);
            var offset112 = new List<ITimeZoneOffset>();
            offset112.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold112 = new TimeZoneThreshold(5612223600L, offset112);
            lstRules.Add(threshold112);
            var offset113 = new List<ITimeZoneOffset>();
            offset113.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold113 = new TimeZoneThreshold(5623113600L, offset113);
            lstRules.Add(threshold113);
            var offset114 = new List<ITimeZoneOffset>();
            offset114.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold114 = new TimeZoneThreshold(5643673200L, offset114);
            lstRules.Add(threshold114);
            var offset115 = new List<ITimeZoneOffset>();
            offset115.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold115 = new TimeZoneThreshold(5654563200L, offset115);
            lstRules.Add(threshold115);
            var offset116 = new List<ITimeZoneOffset>();
            offset116.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold116 = new TimeZoneThreshold(5675122800L, offset116);
            lstRules.Add(threshold116);
            var offset117 = new List<ITimeZoneOffset>();
            offset117.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold117 = new TimeZoneThreshold(5686617600L, offset117);
            lstRules.Add(threshold117);
            var offset118 = new List<ITimeZoneOffset>();
            offset118.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold118 = new TimeZoneThreshold(5707177200L, offset118);
            lstRules.Add(threshold118);
            var offset119 = new List<ITimeZoneOffset>();
            offset119.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold119 = new TimeZoneThreshold(5718067200L, offset119);
            lstRules.Add(threshold119);
            var offset120 = new List<ITimeZoneOffset>();
            offset120.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold120 = new TimeZoneThreshold(5738626800L, offset120);
            lstRules.Add(threshold120);
            var offset121 = new List<ITimeZoneOffset>();
            offset121.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold121 = new TimeZoneThreshold(5749516800L, offset121);
            lstRules.Add(threshold121);
            var offset122 = new List<ITimeZoneOffset>();
            offset122.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold122 = new TimeZoneThreshold(5770076400L, offset122);
            lstRules.Add(threshold122);
            var offset123 = new List<ITimeZoneOffset>();
            offset123.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold123 = new TimeZoneThreshold(5780966400L, offset123);
            lstRules.Add(threshold123);
            var offset124 = new List<ITimeZoneOffset>();
            offset124.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold124 = new TimeZoneThreshold(5801526000L, offset124);
            lstRules.Add(threshold124);
            var offset125 = new List<ITimeZoneOffset>();
            offset125.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold125 = new TimeZoneThreshold(5812416000L, offset125);
            lstRules.Add(threshold125);
            var offset126 = new List<ITimeZoneOffset>();
            offset126.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold126 = new TimeZoneThreshold(5832975600L, offset126);
            lstRules.Add(threshold126);
            var offset127 = new List<ITimeZoneOffset>();
            offset127.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold127 = new TimeZoneThreshold(5843865600L, offset127);
            lstRules.Add(threshold127);
            var offset128 = new List<ITimeZoneOffset>();
            offset128.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold128 = new TimeZoneThreshold(5864425200L, offset128);
            lstRules.Add(threshold128);
            var offset129 = new List<ITimeZoneOffset>();
            offset129.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold129 = new TimeZoneThreshold(5875920000L, offset129);
            lstRules.Add(threshold129);
            var offset130 = new List<ITimeZoneOffset>();
            offset130.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold130 = new TimeZoneThreshold(5896479600L, offset130);
            lstRules.Add(threshold130);
            var offset131 = new List<ITimeZoneOffset>();
            offset131.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold131 = new TimeZoneThreshold(5907369600L, offset131);
            lstRules.Add(threshold131);
            var offset132 = new List<ITimeZoneOffset>();
            offset132.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold132 = new TimeZoneThreshold(5927929200L, offset132);
            lstRules.Add(threshold132);
            var offset133 = new List<ITimeZoneOffset>();
            offset133.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold133 = new TimeZoneThreshold(5938819200L, offset133);
            lstRules.Add(threshold133);
            var offset134 = new List<ITimeZoneOffset>();
            offset134.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold134 = new TimeZoneThreshold(5959378800L, offset134);
            lstRules.Add(threshold134);
            var offset135 = new List<ITimeZoneOffset>();
            offset135.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold135 = new TimeZoneThreshold(5970268800L, offset135);
            lstRules.Add(threshold135);
            var offset136 = new List<ITimeZoneOffset>();
            offset136.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold136 = new TimeZoneThreshold(5990828400L, offset136);
            lstRules.Add(threshold136);
            var offset137 = new List<ITimeZoneOffset>();
            offset137.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold137 = new TimeZoneThreshold(6001718400L, offset137);
            lstRules.Add(threshold137);
            var offset138 = new List<ITimeZoneOffset>();
            offset138.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold138 = new TimeZoneThreshold(6022278000L, offset138);
            lstRules.Add(threshold138);
            var offset139 = new List<ITimeZoneOffset>();
            offset139.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold139 = new TimeZoneThreshold(6033772800L, offset139);
            lstRules.Add(threshold139);
            var offset140 = new List<ITimeZoneOffset>();
            offset140.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold140 = new TimeZoneThreshold(6054332400L, offset140);
            lstRules.Add(threshold140);
            var offset141 = new List<ITimeZoneOffset>();
            offset141.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold141 = new TimeZoneThreshold(6065222400L, offset141);
            lstRules.Add(threshold141);
            var offset142 = new List<ITimeZoneOffset>();
            offset142.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold142 = new TimeZoneThreshold(6085782000L, offset142);
            lstRules.Add(threshold142);
            var offset143 = new List<ITimeZoneOffset>();
            offset143.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold143 = new TimeZoneThreshold(6096672000L, offset143);
            lstRules.Add(threshold143);
            var offset144 = new List<ITimeZoneOffset>();
            offset144.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold144 = new TimeZoneThreshold(6117231600L, offset144);
            lstRules.Add(threshold144);
            var offset145 = new List<ITimeZoneOffset>();
            offset145.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold145 = new TimeZoneThreshold(6128121600L, offset145);
            lstRules.Add(threshold145);
            var offset146 = new List<ITimeZoneOffset>();
            offset146.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold146 = new TimeZoneThreshold(6148681200L, offset146);
            lstRules.Add(threshold146);
            var offset147 = new List<ITimeZoneOffset>();
            offset147.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold147 = new TimeZoneThreshold(6159571200L, offset147);
            lstRules.Add(threshold147);
            var offset148 = new List<ITimeZoneOffset>();
            offset148.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold148 = new TimeZoneThreshold(6180130800L, offset148);
            lstRules.Add(threshold148);
            var offset149 = new List<ITimeZoneOffset>();
            offset149.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold149 = new TimeZoneThreshold(6191020800L, offset149);
            lstRules.Add(threshold149);
            var offset150 = new List<ITimeZoneOffset>();
            offset150.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold150 = new TimeZoneThreshold(6211580400L, offset150);
            lstRules.Add(threshold150);
            var offset151 = new List<ITimeZoneOffset>();
            offset151.Add(new TimeZoneOffset(-21600, "CST"));
            // Last entry: CST with no later threshold, matching the open-ended 6 h tail of the
            // converters.
            ITimeZoneThreshold threshold151 = new TimeZoneThreshold(6216847200L, offset151);
            lstRules.Add(threshold151);
            return new ReadOnlyCollection<ITimeZoneThreshold>(lstRules);
        }

        /// <summary>
        /// Local-keyed counterpart of GetUtcThresholds, with the same build-once pattern under its
        /// own lock.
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
        /// Builds the thresholds keyed by local time. Each UTC change becomes a local bound. A
        /// fall-back adds an extra entry one hour (3600) after the previous one that lists two
        /// offsets, daylight first: the repeated hour has two readings, and the order gives the
        /// daylight one first. A spring-forward needs no extra entry, so this list is longer than
        /// the UTC list (225 entries against 152).
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var lstRules = new List<ITimeZoneThreshold>();
            var offset0 = new List<ITimeZoneOffset>();
            offset0.Add(new TimeZoneOffset(-24427, "LMT"));
            // Lies 25200 below its UTC counterpart (1353265200), not 24427. Its local bound is
            // therefore not the UTC value plus the LMT offset shown here.
            ITimeZoneThreshold threshold0 = new TimeZoneThreshold(1353240000L, offset0);
            lstRules.Add(threshold0);
            var offset1 = new List<ITimeZoneOffset>();
            offset1.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold1 = new TimeZoneThreshold(2429913600L, offset1);
            lstRules.Add(threshold1);
            var offset2 = new List<ITimeZoneOffset>();
            offset2.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold2 = new TimeZoneThreshold(2437614000L, offset2);
            lstRules.Add(threshold2);
            var offset3 = new List<ITimeZoneOffset>();
            offset3.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold3 = new TimeZoneThreshold(2455750800L, offset3);
            lstRules.Add(threshold3);
            var offset4 = new List<ITimeZoneOffset>();
            offset4.Add(new TimeZoneOffset(-21600, "MDT"));
            offset4.Add(new TimeZoneOffset(-25200, "MST"));
            // The ambiguous hour after daylight ends: from 2455750800 to 2487204000 local. Local
            // times from 2455754400 up to the next entry can mean MDT or MST.
            ITimeZoneThreshold threshold4 = new TimeZoneThreshold(2455754400L, offset4);
            lstRules.Add(threshold4);
            var offset5 = new List<ITimeZoneOffset>();
            offset5.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold5 = new TimeZoneThreshold(2469063600L, offset5);
            lstRules.Add(threshold5);
            var offset6 = new List<ITimeZoneOffset>();
            offset6.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold6 = new TimeZoneThreshold(2487200400L, offset6);
            lstRules.Add(threshold6);
            var offset7 = new List<ITimeZoneOffset>();
            offset7.Add(new TimeZoneOffset(-21600, "MDT"));
            offset7.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold7 = new TimeZoneThreshold(2487204000L, offset7);
            lstRules.Add(threshold7);
            var offset8 = new List<ITimeZoneOffset>();
            offset8.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold8 = new TimeZoneThreshold(3190676400L, offset8);
            lstRules.Add(threshold8);
            var offset9 = new List<ITimeZoneOffset>();
            offset9.Add(new TimeZoneOffset(-21600, "MWT6"));
            ITimeZoneThreshold threshold9 = new TimeZoneThreshold(3301491600L, offset9);
            lstRules.Add(threshold9);
            var offset10 = new List<ITimeZoneOffset>();
            offset10.Add(new TimeZoneOffset(-21600, "MPT6"));
            ITimeZoneThreshold threshold10 = new TimeZoneThreshold(3305494800L, offset10);
            lstRules.Add(threshold10);
            var offset11 = new List<ITimeZoneOffset>();
            offset11.Add(new TimeZoneOffset(-21600, "MPT6"));
            offset11.Add(new TimeZoneOffset(-25200, "MST"));
            // Same ambiguous-hour pattern, but the daylight entry carries the MPT6 label.
            ITimeZoneThreshold threshold11 = new TimeZoneThreshold(3305498400L, offset11);
            lstRules.Add(threshold11);
            var offset12 = new List<ITimeZoneOffset>();
            offset12.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold12 = new TimeZoneThreshold(3986506800L, offset12);
            lstRules.Add(threshold12);
            var offset13 = new List<ITimeZoneOffset>();
            offset13.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold13 = new TimeZoneThreshold(4002224400L, offset13);
            lstRules.Add(threshold13);
            var offset14 = new List<ITimeZoneOffset>();
            offset14.Add(new TimeZoneOffset(-21600, "MDT"));
            offset14.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold14 = new TimeZoneThreshold(4002228000L, offset14);
            lstRules.Add(threshold14);
            var offset15 = new List<ITimeZoneOffset>();
            offset15.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold15 = new TimeZoneThreshold(4017956400L, offset15);
            lstRules.Add(threshold15);
            var offset16 = new List<ITimeZoneOffset>();
            offset16.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold16 = new TimeZoneThreshold(4033674000L, offset16);
            lstRules.Add(threshold16);
            var offset17 = new List<ITimeZoneOffset>();
            offset17.Add(new TimeZoneOffset(-21600, "MDT"));
            offset17.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold17 = new TimeZoneThreshold(4033677600L, offset17);
            lstRules.Add(threshold17);
            var offset18 = new List<ITimeZoneOffset>();
            offset18.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold18 = new TimeZoneThreshold(4049406000L, offset18);
            lstRules.Add(threshold18);
            var offset19 = new List<ITimeZoneOffset>();
            offset19.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold19 = new TimeZoneThreshold(4065123600L, offset19);
            lstRules.Add(threshold19);
            var offset20 = new List<ITimeZoneOffset>();
            offset20.Add(new TimeZoneOffset(-21600, "MDT"));
            offset20.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold20 = new TimeZoneThreshold(4065127200L, offset20);
            lstRules.Add(threshold20);
            var offset21 = new List<ITimeZoneOffset>();
            offset21.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold21 = new TimeZoneThreshold(4080855600L, offset21);
            lstRules.Add(threshold21);
            var offset22 = new List<ITimeZoneOffset>();
            offset22.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold22 = new TimeZoneThreshold(4096573200L, offset22);
            lstRules.Add(threshold22);
            var offset23 = new List<ITimeZoneOffset>();
            offset23.Add(new TimeZoneOffset(-21600, "MDT"));
            offset23.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold23 = new TimeZoneThreshold(4096576800L, offset23);
            lstRules.Add(threshold23);
            var offset24 = new List<ITimeZoneOffset>();
            offset24.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold24 = new TimeZoneThreshold(4112305200L, offset24);
            lstRules.Add(threshold24);
            var offset25 = new List<ITimeZoneOffset>();
            offset25.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold25 = new TimeZoneThreshold(4128627600L, offset25);
            lstRules.Add(threshold25);
            var offset26 = new List<ITimeZoneOffset>();
            offset26.Add(new TimeZoneOffset(-21600, "MDT"));
            offset26.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold26 = new TimeZoneThreshold(4128631200L, offset26);
            lstRules.Add(threshold26);
            var offset27 = new List<ITimeZoneOffset>();
            offset27.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold27 = new TimeZoneThreshold(4144359600L, offset27);
            lstRules.Add(threshold27);
            var offset28 = new List<ITimeZoneOffset>();
            offset28.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold28 = new TimeZoneThreshold(4160077200L, offset28);
            lstRules.Add(threshold28);
            var offset29 = new List<ITimeZoneOffset>();
            offset29.Add(new TimeZoneOffset(-21600, "MDT"));
            offset29.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold29 = new TimeZoneThreshold(4160080800L, offset29);
            lstRules.Add(threshold29);
            var offset30 = new List<ITimeZoneOffset>();
            offset30.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold30 = new TimeZoneThreshold(4175809200L, offset30);
            lstRules.Add(threshold30);
            var offset31 = new List<ITimeZoneOffset>();
            offset31.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold31 = new TimeZoneThreshold(4191526800L, offset31);
            lstRules.Add(threshold31);
            var offset32 = new List<ITimeZoneOffset>();
            offset32.Add(new TimeZoneOffset(-21600, "MDT"));
            offset32.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold32 = new TimeZoneThreshold(4191530400L, offset32);
            lstRules.Add(threshold32);
            var offset33 = new List<ITimeZoneOffset>();
            offset33.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold33 = new TimeZoneThreshold(4197582000L, offset33);
            lstRules.Add(threshold33);
            var offset34 = new List<ITimeZoneOffset>();
            offset34.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold34 = new TimeZoneThreshold(4222976400L, offset34);
            lstRules.Add(threshold34);
            var offset35 = new List<ITimeZoneOffset>();
            offset35.Add(new TimeZoneOffset(-21600, "MDT"));
            offset35.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold35 = new TimeZoneThreshold(4222980000L, offset35);
            lstRules.Add(threshold35);
            var offset36 = new List<ITimeZoneOffset>();
            offset36.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold36 = new TimeZoneThreshold(4233265200L, offset36);
            lstRules.Add(threshold36);
            var offset37 = new List<ITimeZoneOffset>();
            offset37.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold37 = new TimeZoneThreshold(4254426000L, offset37);
            lstRules.Add(threshold37);
            var offset38 = new List<ITimeZoneOffset>();
            offset38.Add(new TimeZoneOffset(-21600, "MDT"));
            offset38.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold38 = new TimeZoneThreshold(4254429600L, offset38);
            lstRules.Add(threshold38);
            var offset39 = new List<ITimeZoneOffset>();
            offset39.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold39 = new TimeZoneThreshold(4270158000L, offset39);
            lstRules.Add(threshold39);
            var offset40 = new List<ITimeZoneOffset>();
            offset40.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold40 = new TimeZoneThreshold(4286480400L, offset40);
            lstRules.Add(threshold40);
            var offset41 = new List<ITimeZoneOffset>();
            offset41.Add(new TimeZoneOffset(-21600, "MDT"));
            offset41.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold41 = new TimeZoneThreshold(4286484000L, offset41);
            lstRules.Add(threshold41);
            var offset42 = new List<ITimeZoneOffset>();
            offset42.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold42 = new TimeZoneThreshold(4301607600L, offset42);
            lstRules.Add(threshold42);
            var offset43 = new List<ITimeZoneOffset>();
            offset43.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold43 = new TimeZoneThreshold(4317930000L, offset43);
            lstRules.Add(threshold43);
            var offset44 = new List<ITimeZoneOffset>();
            offset44.Add(new TimeZoneOffset(-21600, "MDT"));
            offset44.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold44 = new TimeZoneThreshold(4317933600L, offset44);
            lstRules.Add(threshold44);
            var offset45 = new List<ITimeZoneOffset>();
            offset45.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold45 = new TimeZoneThreshold(4333662000L, offset45);
            lstRules.Add(threshold45);
            var offset46 = new List<ITimeZoneOffset>();
            offset46.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold46 = new TimeZoneThreshold(4349379600L, offset46);
            lstRules.Add(threshold46);
            var offset47 = new List<ITimeZoneOffset>();
            offset47.Add(new TimeZoneOffset(-21600, "MDT"));
            offset47.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold47 = new TimeZoneThreshold(4349383200L, offset47);
            lstRules.Add(threshold47);
            var offset48 = new List<ITimeZoneOffset>();
            offset48.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold48 = new TimeZoneThreshold(4365111600L, offset48);
            lstRules.Add(threshold48);
            var offset49 = new List<ITimeZoneOffset>();
            offset49.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold49 = new TimeZoneThreshold(4380829200L, offset49);
            lstRules.Add(threshold49);
            var offset50 = new List<ITimeZoneOffset>();
            offset50.Add(new TimeZoneOffset(-21600, "MDT"));
            offset50.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold50 = new TimeZoneThreshold(4380832800L, offset50);
            lstRules.Add(threshold50);
            var offset51 = new List<ITimeZoneOffset>();
            offset51.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold51 = new TimeZoneThreshold(4396561200L, offset51);
            lstRules.Add(threshold51);
            var offset52 = new List<ITimeZoneOffset>();
            offset52.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold52 = new TimeZoneThreshold(4412278800L, offset52);
            lstRules.Add(threshold52);
            var offset53 = new List<ITimeZoneOffset>();
            offset53.Add(new TimeZoneOffset(-21600, "MDT"));
            offset53.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold53 = new TimeZoneThreshold(4412282400L, offset53);
            lstRules.Add(threshold53);
            var offset54 = new List<ITimeZoneOffset>();
            offset54.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold54 = new TimeZoneThreshold(4428010800L, offset54);
            lstRules.Add(threshold54);
            var offset55 = new List<ITimeZoneOffset>();
            offset55.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold55 = new TimeZoneThreshold(4443728400L, offset55);
            lstRules.Add(threshold55);
            var offset56 = new List<ITimeZoneOffset>();
            offset56.Add(new TimeZoneOffset(-21600, "MDT"));
            offset56.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold56 = new TimeZoneThreshold(4443732000L, offset56);
            lstRules.Add(threshold56);
            var offset57 = new List<ITimeZoneOffset>();
            offset57.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold57 = new TimeZoneThreshold(4459460400L, offset57);
            lstRules.Add(threshold57);
            var offset58 = new List<ITimeZoneOffset>();
            offset58.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold58 = new TimeZoneThreshold(4475782800L, offset58);
            lstRules.Add(threshold58);
            var offset59 = new List<ITimeZoneOffset>();
            offset59.Add(new TimeZoneOffset(-21600, "MDT"));
            offset59.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold59 = new TimeZoneThreshold(4475786400L, offset59);
            lstRules.Add(threshold59);
            var offset60 = new List<ITimeZoneOffset>();
            offset60.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold60 = new TimeZoneThreshold(4490910000L, offset60);
            lstRules.Add(threshold60);
            var offset61 = new List<ITimeZoneOffset>();
            offset61.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold61 = new TimeZoneThreshold(4507232400L, offset61);
            lstRules.Add(threshold61);
            var offset62 = new List<ITimeZoneOffset>();
            offset62.Add(new TimeZoneOffset(-21600, "MDT"));
            offset62.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold62 = new TimeZoneThreshold(4507236000L, offset62);
            lstRules.Add(threshold62);
            var offset63 = new List<ITimeZoneOffset>();
            offset63.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold63 = new TimeZoneThreshold(4522964400L, offset63);
            lstRules.Add(threshold63);
            var offset64 = new List<ITimeZoneOffset>();
            offset64.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold64 = new TimeZoneThreshold(4538682000L, offset64);
            lstRules.Add(threshold64);
            var offset65 = new List<ITimeZoneOffset>();
            offset65.Add(new TimeZoneOffset(-21600, "MDT"));
            offset65.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold65 = new TimeZoneThreshold(4538685600L, offset65);
            lstRules.Add(threshold65);
            var offset66 = new List<ITimeZoneOffset>();
            offset66.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold66 = new TimeZoneThreshold(4554414000L, offset66);
            lstRules.Add(threshold66);
            var offset67 = new List<ITimeZoneOffset>();
            offset67.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold67 = new TimeZoneThreshold(4570131600L, offset67);
            lstRules.Add(threshold67);
            var offset68 = new List<ITimeZoneOffset>();
            offset68.Add(new TimeZoneOffset(-21600, "MDT"));
            offset68.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold68 = new TimeZoneThreshold(4570135200L, offset68);
            lstRules.Add(threshold68);
            var offset69 = new List<ITimeZoneOffset>();
            offset69.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold69 = new TimeZoneThreshold(4585863600L, offset69);
            lstRules.Add(threshold69);
            var offset70 = new List<ITimeZoneOffset>();
            offset70.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold70 = new TimeZoneThreshold(4601581200L, offset70);
            lstRules.Add(threshold70);
            var offset71 = new List<ITimeZoneOffset>();
            offset71.Add(new TimeZoneOffset(-21600, "MDT"));
            offset71.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold71 = new TimeZoneThreshold(4601584800L, offset71);
            lstRules.Add(threshold71);
            var offset72 = new List<ITimeZoneOffset>();
            offset72.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold72 = new TimeZoneThreshold(4615498800L, offset72);
            lstRules.Add(threshold72);
            var offset73 = new List<ITimeZoneOffset>();
            offset73.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold73 = new TimeZoneThreshold(4633030800L, offset73);
            lstRules.Add(threshold73);
            var offset74 = new List<ITimeZoneOffset>();
            offset74.Add(new TimeZoneOffset(-21600, "MDT"));
            offset74.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold74 = new TimeZoneThreshold(4633034400L, offset74);
            lstRules.Add(threshold74);
            var offset75 = new List<ITimeZoneOffset>();
            offset75.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold75 = new TimeZoneThreshold(4646948400L, offset75);
            lstRules.Add(threshold75);
            var offset76 = new List<ITimeZoneOffset>();
            offset76.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold76 = new TimeZoneThreshold(4665085200L, offset76);
            lstRules.Add(threshold76);
            var offset77 = new List<ITimeZoneOffset>();
            offset77.Add(new TimeZoneOffset(-21600, "MDT"));
            offset77.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold77 = new TimeZoneThreshold(4665088800L, offset77);
            lstRules.Add(threshold77);
            var offset78 = new List<ITimeZoneOffset>();
            offset78.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold78 = new TimeZoneThreshold(4678398000L, offset78);
            lstRules.Add(threshold78);
            var offset79 = new List<ITimeZoneOffset>();
            offset79.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold79 = new TimeZoneThreshold(4696534800L, offset79);
            lstRules.Add(threshold79);
            var offset80 = new List<ITimeZoneOffset>();
            offset80.Add(new TimeZoneOffset(-21600, "MDT"));
            offset80.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold80 = new TimeZoneThreshold(4696538400L, offset80);
            lstRules.Add(threshold80);
            var offset81 = new List<ITimeZoneOffset>();
            offset81.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold81 = new TimeZoneThreshold(4709847600L, offset81);
            lstRules.Add(threshold81);
            var offset82 = new List<ITimeZoneOffset>();
            offset82.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold82 = new TimeZoneThreshold(4727984400L, offset82);
            lstRules.Add(threshold82);
            var offset83 = new List<ITimeZoneOffset>();
            offset83.Add(new TimeZoneOffset(-21600, "MDT"));
            offset83.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold83 = new TimeZoneThreshold(4727988000L, offset83);
            lstRules.Add(threshold83);
            var offset84 = new List<ITimeZoneOffset>();
            offset84.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold84 = new TimeZoneThreshold(4741902000L, offset84);
            lstRules.Add(threshold84);
            var offset85 = new List<ITimeZoneOffset>();
            offset85.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold85 = new TimeZoneThreshold(4759434000L, offset85);
            lstRules.Add(threshold85);
            var offset86 = new List<ITimeZoneOffset>();
            offset86.Add(new TimeZoneOffset(-21600, "MDT"));
            offset86.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold86 = new TimeZoneThreshold(4759437600L, offset86);
            lstRules.Add(threshold86);
            var offset87 = new List<ITimeZoneOffset>();
            offset87.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold87 = new TimeZoneThreshold(4773351600L, offset87);
            lstRules.Add(threshold87);
            var offset88 = new List<ITimeZoneOffset>();
            offset88.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold88 = new TimeZoneThreshold(4790883600L, offset88);
            lstRules.Add(threshold88);
            var offset89 = new List<ITimeZoneOffset>();
            offset89.Add(new TimeZoneOffset(-21600, "MDT"));
            offset89.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold89 = new TimeZoneThreshold(4790887200L, offset89);
            lstRules.Add(threshold89);
            var offset90 = new List<ITimeZoneOffset>();
            offset90.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold90 = new TimeZoneThreshold(4804801200L, offset90);
            lstRules.Add(threshold90);
            var offset91 = new List<ITimeZoneOffset>();
            offset91.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold91 = new TimeZoneThreshold(4822938000L, offset91);
            lstRules.Add(threshold91);
            var offset92 = new List<ITimeZoneOffset>();
            offset92.Add(new TimeZoneOffset(-21600, "MDT"));
            offset92.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold92 = new TimeZoneThreshold(4822941600L, offset92);
            lstRules.Add(threshold92);
            var offset93 = new List<ITimeZoneOffset>();
            offset93.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold93 = new TimeZoneThreshold(4836250800L, offset93);
            lstRules.Add(threshold93);
            var offset94 = new List<ITimeZoneOffset>();
            offset94.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold94 = new TimeZoneThreshold(4854387600L, offset94);
            lstRules.Add(threshold94);
            var offset95 = new List<ITimeZoneOffset>();
            offset95.Add(new TimeZoneOffset(-21600, "MDT"));
            offset95.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold95 = new TimeZoneThreshold(4854391200L, offset95);
            lstRules.Add(threshold95);
            var offset96 = new List<ITimeZoneOffset>();
            offset96.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold96 = new TimeZoneThreshold(4867700400L, offset96);
            lstRules.Add(threshold96);
            var offset97 = new List<ITimeZoneOffset>();
            offset97.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold97 = new TimeZoneThreshold(4885837200L, offset97);
            lstRules.Add(threshold97);
            var offset98 = new List<ITimeZoneOffset>();
            offset98.Add(new TimeZoneOffset(-21600, "MDT"));
            offset98.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold98 = new TimeZoneThreshold(4885840800L, offset98);
            lstRules.Add(threshold98);
            var offset99 = new List<ITimeZoneOffset>();
            offset99.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold99 = new TimeZoneThreshold(4899754800L, offset99);
            lstRules.Add(threshold99);
            var offset100 = new List<ITimeZoneOffset>();
            offset100.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold100 = new TimeZoneThreshold(4917286800L, offset100);
            lstRules.Add(threshold100);
            var offset101 = new List<ITimeZoneOffset>();
            offset101.Add(new TimeZoneOffset(-21600, "MDT"));
            offset101.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold101 = new TimeZoneThreshold(4917290400L, offset101);
            lstRules.Add(threshold101);
            var offset102 = new List<ITimeZoneOffset>();
            offset102.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold102 = new TimeZoneThreshold(4931204400L, offset102);
            lstRules.Add(threshold102);
            var offset103 = new List<ITimeZoneOffset>();
            offset103.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold103 = new TimeZoneThreshold(4948736400L, offset103);
            lstRules.Add(threshold103);
            var offset104 = new List<ITimeZoneOffset>();
            offset104.Add(new TimeZoneOffset(-21600, "MDT"));
            offset104.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold104 = new TimeZoneThreshold(4948740000L, offset104);
            lstRules.Add(threshold104);
            var offset105 = new List<ITimeZoneOffset>();
            offset105.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold105 = new TimeZoneThreshold(4962654000L, offset105);
            lstRules.Add(threshold105);
            var offset106 = new List<ITimeZoneOffset>();
            offset106.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold106 = new TimeZoneThreshold(4980186000L, offset106);
            lstRules.Add(threshold106);
            var offset107 = new List<ITimeZoneOffset>();
            offset107.Add(new TimeZoneOffset(-21600, "MDT"));
            offset107.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold107 = new TimeZoneThreshold(4980189600L, offset107);
            lstRules.Add(threshold107);
            var offset108 = new List<ITimeZoneOffset>();
            offset108.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold108 = new TimeZoneThreshold(4994103600L, offset108);
            lstRules.Add(threshold108);
            var offset109 = new List<ITimeZoneOffset>();
            offset109.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold109 = new TimeZoneThreshold(5012240400L, offset109);
            lstRules.Add(threshold109);
            var offset110 = new List<ITimeZoneOffset>();
            offset110.Add(new TimeZoneOffset(-21600, "MDT"));
            offset110.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold110 = new TimeZoneThreshold(5012244000L, offset110);
            lstRules.Add(threshold110);
            var offset111 = new List<ITimeZoneOffset>();
            offset111.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold111 = new TimeZoneThreshold(5025553200L, offset111);
            lstRules.Add(threshold111);
            var offset112 = new List<ITimeZoneOffset>();
            offset112.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold112 = new TimeZoneThreshold(5043690000L, offset112);
            lstRules.Add(threshold112);
            var offset113 = new List<ITimeZoneOffset>();
            offset113.Add(new TimeZoneOffset(-21600, "MDT"));
            offset113.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold113 = new TimeZoneThreshold(5043693600L, offset113);
            lstRules.Add(threshold113);
            var offset114 = new List<ITimeZoneOffset>();
            offset114.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold114 = new TimeZoneThreshold(5057002800L, offset114);
            lstRules.Add(threshold114);
            var offset115 = new List<ITimeZoneOffset>();
            offset115.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold115 = new TimeZoneThreshold(5075139600L, offset115);
            lstRules.Add(threshold115);
            var offset116 = new List<ITimeZoneOffset>();
            offset116.Add(new TimeZoneOffset(-21600, "MDT"));
            offset116.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold116 = new TimeZoneThreshold(5075143200L, offset116);
            lstRules.Add(threshold116);
            var offset117 = new List<ITimeZoneOffset>();
            offset117.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold117 = new TimeZoneThreshold(5089057200L, offset117);
            lstRules.Add(threshold117);
            var offset118 = new List<ITimeZoneOffset>();
            offset118.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold118 = new TimeZoneThreshold(5106589200L, offset118);
            lstRules.Add(threshold118);
            var offset119 = new List<ITimeZoneOffset>();
            offset119.Add(new TimeZoneOffset(-21600, "MDT"));
            offset119.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold119 = new TimeZoneThreshold(5106592800L, offset119);
            lstRules.Add(threshold119);
            var offset120 = new List<ITimeZoneOffset>();
            offset120.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold120 = new TimeZoneThreshold(5120506800L, offset120);
            lstRules.Add(threshold120);
            var offset121 = new List<ITimeZoneOffset>();
            offset121.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold121 = new TimeZoneThreshold(5138038800L, offset121);
            lstRules.Add(threshold121);
            var offset122 = new List<ITimeZoneOffset>();
            offset122.Add(new TimeZoneOffset(-21600, "MDT"));
            offset122.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold122 = new TimeZoneThreshold(5138042400L, offset122);
            lstRules.Add(threshold122);
            var offset123 = new List<ITimeZoneOffset>();
            offset123.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold123 = new TimeZoneThreshold(5151956400L, offset123);
            lstRules.Add(threshold123);
            var offset124 = new List<ITimeZoneOffset>();
            offset124.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold124 = new TimeZoneThreshold(5170093200L, offset124);
            lstRules.Add(threshold124);
            var offset125 = new List<ITimeZoneOffset>();
            offset125.Add(new TimeZoneOffset(-21600, "MDT"));
            offset125.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold125 = new TimeZoneThreshold(5170096800L, offset125);
            lstRules.Add(threshold125);
            var offset126 = new List<ITimeZoneOffset>();
            offset126.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold126 = new TimeZoneThreshold(5183406000L, offset126);
            lstRules.Add(threshold126);
            var offset127 = new List<ITimeZoneOffset>();
            offset127.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold127 = new TimeZoneThreshold(5201542800L, offset127);
            lstRules.Add(threshold127);
            var offset128 = new List<ITimeZoneOffset>();
            offset128.Add(new TimeZoneOffset(-21600, "MDT"));
            offset128.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold128 = new TimeZoneThreshold(5201546400L, offset128);
            lstRules.Add(threshold128);
            var offset129 = new List<ITimeZoneOffset>();
            offset129.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold129 = new TimeZoneThreshold(5214855600L, offset129);
            lstRules.Add(threshold129);
            var offset130 = new List<ITimeZoneOffset>();
            offset130.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold130 = new TimeZoneThreshold(5232992400L, offset130);
            lstRules.Add(threshold130);
            var offset131 = new List<ITimeZoneOffset>();
            offset131.Add(new TimeZoneOffset(-21600, "MDT"));
            offset131.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold131 = new TimeZoneThreshold(5232996000L, offset131);
            lstRules.Add(threshold131);
            var offset132 = new List<ITimeZoneOffset>();
            offset132.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold132 = new TimeZoneThreshold(5244490800L, offset132);
            lstRules.Add(threshold132);
            var offset133 = new List<ITimeZoneOffset>();
            offset133.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold133 = new TimeZoneThreshold(5265046800L, offset133);
            lstRules.Add(threshold133);
            var offset134 = new List<ITimeZoneOffset>();
            offset134.Add(new TimeZoneOffset(-21600, "MDT"));
            offset134.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold134 = new TimeZoneThreshold(5265050400L, offset134);
            lstRules.Add(threshold134);
            var offset135 = new List<ITimeZoneOffset>();
            offset135.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold135 = new TimeZoneThreshold(5275940400L, offset135);
            lstRules.Add(threshold135);
            var offset136 = new List<ITimeZoneOffset>();
            offset136.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold136 = new TimeZoneThreshold(5296496400L, offset136);
            lstRules.Add(threshold136);
            var offset137 = new List<ITimeZoneOffset>();
            offset137.Add(new TimeZoneOffset(-21600, "MDT"));
            offset137.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold137 = new TimeZoneThreshold(5296500000L, offset137);
            lstRules.Add(threshold137);
            var offset138 = new List<ITimeZoneOffset>();
            offset138.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold138 = new TimeZoneThreshold(5307390000L, offset138);
            lstRules.Add(threshold138);
            var offset139 = new List<ITimeZoneOffset>();
            offset139.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold139 = new TimeZoneThreshold(5327946000L, offset139);
            lstRules.Add(threshold139);
            var offset140 = new List<ITimeZoneOffset>();
            offset140.Add(new TimeZoneOffset(-21600, "MDT"));
            offset140.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold140 = new TimeZoneThreshold(5327949600L, offset140);
            lstRules.Add(threshold140);
            var offset141 = new List<ITimeZoneOffset>();
            offset141.Add(new TimeZoneOffset(-25200, "MST"));
            ITimeZoneThreshold threshold141 = new TimeZoneThreshold(5339444400L, offset141);
            lstRules.Add(threshold141);
            var offset142 = new List<ITimeZoneOffset>();
            offset142.Add(new TimeZoneOffset(-21600, "MDT"));
            ITimeZoneThreshold threshold142 = new TimeZoneThreshold(5360004000L, offset142);
            lstRules.Add(threshold142);
            var offset143 = new List<ITimeZoneOffset>();
            offset143.Add(new TimeZoneOffset(-21600, "CST"));
            // MDT to CST without the clock moving (both -21600), so no two-offset entry follows.
            ITimeZoneThreshold threshold143 = new TimeZoneThreshold(5370894000L, offset143);
            lstRules.Add(threshold143);
            var offset144 = new List<ITimeZoneOffset>();
            offset144.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold144 = new TimeZoneThreshold(5391450000L, offset144);
            lstRules.Add(threshold144);
            var offset145 = new List<ITimeZoneOffset>();
            offset145.Add(new TimeZoneOffset(-18000, "CDT"));
            offset145.Add(new TimeZoneOffset(-21600, "CST"));
            // First ambiguous hour in central time: CDT listed before CST.
            ITimeZoneThreshold threshold145 = new TimeZoneThreshold(5391453600L, offset145);
            lstRules.Add(threshold145);
            var offset146 = new List<ITimeZoneOffset>();
            offset146.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold146 = new TimeZoneThreshold(5402343600L, offset146);
            lstRules.Add(threshold146);
            var offset147 = new List<ITimeZoneOffset>();
            offset147.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold147 = new TimeZoneThreshold(5422899600L, offset147);
            lstRules.Add(threshold147);
            var offset148 = new List<ITimeZoneOffset>();
            offset148.Add(new TimeZoneOffset(-18000, "CDT"));
            offset148.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold148 = new TimeZoneThreshold(5422903200L, offset148);
            lstRules.Add(threshold148);
            var offset149 = new List<ITimeZoneOffset>();
            offset149.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold149 = new TimeZoneThreshold(5433793200L, offset149);
            lstRules.Add(threshold149);
            var offset150 = new List<ITimeZoneOffset>();
            offset150.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold150 = new TimeZoneThreshold(5454349200L, offset150);
            lstRules.Add(threshold150);
            var offset151 = new List<ITimeZoneOffset>();
            offset151.Add(new TimeZoneOffset(-18000, "CDT"));
            offset151.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold151 = new TimeZoneThreshold(5454352800L, offset151);
            lstRules.Add(threshold151);
            var offset152 = new List<ITimeZoneOffset>();
            offset152.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold152 = new TimeZoneThreshold(5465242800L, offset152);
            lstRules.Add(threshold152);
            var offset153 = new List<ITimeZoneOffset>();
            offset153.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold153 = new TimeZoneThreshold(5485798800L, offset153);
            lstRules.Add(threshold153);
            var offset154 = new List<ITimeZoneOffset>();
            offset154.Add(new TimeZoneOffset(-18000, "CDT"));
            offset154.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold154 = new TimeZoneThreshold(5485802400L, offset154);
            lstRules.Add(threshold154);
            var offset155 = new List<ITimeZoneOffset>();
            offset155.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold155 = new TimeZoneThreshold(5496692400L, offset155);
            lstRules.Add(threshold155);
            var offset156 = new List<ITimeZoneOffset>();
            offset156.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold156 = new TimeZoneThreshold(5517248400L, offset156);
            lstRules.Add(threshold156);
            var offset157 = new List<ITimeZoneOffset>();
            offset157.Add(new TimeZoneOffset(-18000, "CDT"));
            offset157.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold157 = new TimeZoneThreshold(5517252000L, offset157);
            lstRules.Add(threshold157);
            var offset158 = new List<ITimeZoneOffset>();
            offset158.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold158 = new TimeZoneThreshold(5528746800L, offset158);
            lstRules.Add(threshold158);
            var offset159 = new List<ITimeZoneOffset>();
            offset159.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold159 = new TimeZoneThreshold(5549302800L, offset159);
            lstRules.Add(threshold159);
            var offset160 = new List<ITimeZoneOffset>();
            offset160.Add(new TimeZoneOffset(-18000, "CDT"));
            offset160.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold160 = new TimeZoneThreshold(5549306400L, offset160);
            lstRules.Add(threshold160);
            var offset161 = new List<ITimeZoneOffset>();
            offset161.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold161 = new TimeZoneThreshold(5560196400L, offset161);
            lstRules.Add(threshold161);
            var offset162 = new List<ITimeZoneOffset>();
            offset162.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold162 = new TimeZoneThreshold(5580752400L, offset162);
            lstRules.Add(threshold162);
            var offset163 = new List<ITimeZoneOffset>();
            offset163.Add(new TimeZoneOffset(-18000, "CDT"));
            offset163.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold163 = new TimeZoneThreshold(5580756000L, offset163);
            lstRules.Add(threshold163);
            var offset164 = new List<ITimeZoneOffset>();
            offset164.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold164 = new TimeZoneThreshold(5591646000L, offset164);
            lstRules.Add(threshold164);
            var offset165 = new List<ITimeZoneOffset>();
            offset165.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold165 = new TimeZoneThreshold(5612202000L, offset165);
            lstRules.Add(threshold165);
            var offset166 = new List<ITimeZoneOffset>();
            offset166.Add(new TimeZoneOffset(-18000, "CDT"));
            offset166.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold166 = new TimeZoneThreshold(5612205600L, offset166);
            lstRules.Add(threshold166);
            var offset167 = new List<ITimeZoneOffset>();
            offset167.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold167 = new TimeZoneThreshold(5623095600L, offset167);
            lstRules.Add(threshold167);
            var offset168 = new List<ITimeZoneOffset>();
            offset168.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold168 = new TimeZoneThreshold(5643651600L, offset168);
            lstRules.Add(threshold168);
            var offset169 = new List<ITimeZoneOffset>();
            offset169.Add(new TimeZoneOffset(-18000, "CDT"));
            offset169.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold169 = new TimeZoneThreshold(5643655200L, offset169);
            lstRules.Add(threshold169);
            var offset170 = new List<ITimeZoneOffset>();
            offset170.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold170 = new TimeZoneThreshold(5654545200L, offset170);
            lstRules.Add(threshold170);
            var offset171 = new List<ITimeZoneOffset>();
            offset171.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold171 = new TimeZoneThreshold(5675101200L, offset171);
            lstRules.Add(threshold171);
            var offset172 = new List<ITimeZoneOffset>();
            offset172.Add(new TimeZoneOffset(-18000, "CDT"));
            offset172.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold172 = new TimeZoneThreshold(5675104800L, offset172);
            lstRules.Add(threshold172);
            var offset173 = new List<ITimeZoneOffset>();
            offset173.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold173 = new TimeZoneThreshold(5686599600L, offset173);
            lstRules.Add(threshold173);
            var offset174 = new List<ITimeZoneOffset>();
            offset174.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold174 = new TimeZoneThreshold(5707155600L, offset174);
            lstRules.Add(threshold174);
            var offset175 = new List<ITimeZoneOffset>();
            offset175.Add(new TimeZoneOffset(-18000, "CDT"));
            offset175.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold175 = new TimeZoneThreshold(5707159200L, offset175);
            lstRules.Add(threshold175);
            var offset176 = new List<ITimeZoneOffset>();
            offset176.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold176 = new TimeZoneThreshold(5718049200L, offset176);
            lstRules.Add(threshold176);
            var offset177 = new List<ITimeZoneOffset>();
            offset177.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold177 = new TimeZoneThreshold(5738605200L, offset177);
            lstRules.Add(threshold177);
            var offset178 = new List<ITimeZoneOffset>();
            offset178.Add(new TimeZoneOffset(-18000, "CDT"));
            offset178.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold178 = new TimeZoneThreshold(5738608800L, offset178);
            lstRules.Add(threshold178);
            var offset179 = new List<ITimeZoneOffset>();
            offset179.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold179 = new TimeZoneThreshold(5749498800L, offset179);
            lstRules.Add(threshold179);
            var offset180 = new List<ITimeZoneOffset>();
            offset180.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold180 = new TimeZoneThreshold(5770054800L, offset180);
            lstRules.Add(threshold180);
            var offset181 = new List<ITimeZoneOffset>();
            offset181.Add(new TimeZoneOffset(-18000, "CDT"));
            offset181.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold181 = new TimeZoneThreshold(5770058400L, offset181);
            lstRules.Add(threshold181);
            var offset182 = new List<ITimeZoneOffset>();
            offset182.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold182 = new TimeZoneThreshold(5780948400L, offset182);
            lstRules.Add(threshold182);
            var offset183 = new List<ITimeZoneOffset>();
            offset183.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold183 = new TimeZoneThreshold(5801504400L, offset183);
            lstRules.Add(threshold183);
            var offset184 = new List<ITimeZoneOffset>();
            offset184.Add(new TimeZoneOffset(-18000, "CDT"));
            offset184.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold184 = new TimeZoneThreshold(5801508000L, offset184);
            lstRules.Add(threshold184);
            var offset185 = new List<ITimeZoneOffset>();
            offset185.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold185 = new TimeZoneThreshold(5812398000L, offset185);
            lstRules.Add(threshold185);
            var offset186 = new List<ITimeZoneOffset>();
            offset186.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold186 = new TimeZoneThreshold(5832954000L, offset186);
            lstRules.Add(threshold186);
            var offset187 = new List<ITimeZoneOffset>();
            offset187.Add(new TimeZoneOffset(-18000, "CDT"));
            offset187.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold187 = new TimeZoneThreshold(5832957600L, offset187);
            lstRules.Add(threshold187);
            var offset188 = new List<ITimeZoneOffset>();
            offset188.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold188 = new TimeZoneThreshold(5843847600L, offset188);
            lstRules.Add(threshold188);
            var offset189 = new List<ITimeZoneOffset>();
            offset189.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold189 = new TimeZoneThreshold(5864403600L, offset189);
            lstRules.Add(threshold189);
            var offset190 = new List<ITimeZoneOffset>();
            offset190.Add(new TimeZoneOffset(-18000, "CDT"));
            offset190.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold190 = new TimeZoneThreshold(5864407200L, offset190);
            lstRules.Add(threshold190);
            var offset191 = new List<ITimeZoneOffset>();
            offset191.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold191 = new TimeZoneThreshold(5875902000L, offset191);
            lstRules.Add(threshold191);
            var offset192 = new List<ITimeZoneOffset>();
            offset192.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold192 = new TimeZoneThreshold(5896458000L, offset192);
            lstRules.Add(threshold192);
            var offset193 = new List<ITimeZoneOffset>();
            offset193.Add(new TimeZoneOffset(-18000, "CDT"));
            offset193.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold193 = new TimeZoneThreshold(5896461600L, offset193);
            lstRules.Add(threshold193);
            var offset194 = new List<ITimeZoneOffset>();
            offset194.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold194 = new TimeZoneThreshold(5907351600L, offset194);
            lstRules.Add(threshold194);
            var offset195 = new List<ITimeZoneOffset>();
            offset195.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold195 = new TimeZoneThreshold(5927907600L, offset195);
            lstRules.Add(threshold195);
            var offset196 = new List<ITimeZoneOffset>();
            offset196.Add(new TimeZoneOffset(-18000, "CDT"));
            offset196.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold196 = new TimeZoneThreshold(5927911200L, offset196);
            lstRules.Add(threshold196);
            var offset197 = new List<ITimeZoneOffset>();
            offset197.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold197 = new TimeZoneThreshold(5938801200L, offset197);
            lstRules.Add(threshold197);
            var offset198 = new List<ITimeZoneOffset>();
            offset198.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold198 = new TimeZoneThreshold(5959357200L, offset198);
            lstRules.Add(threshold198);
            var offset199 = new List<ITimeZoneOffset>();
            offset199.Add(new TimeZoneOffset(-18000, "CDT"));
            offset199.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold199 = new TimeZoneThreshold(5959360800L, offset199);
            lstRules.Add(threshold199);
            var offset200 = new List<ITimeZoneOffset>();
            offset200.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold200 = new TimeZoneThreshold(5970250800L, offset200);
            lstRules.Add(threshold200);
            var offset201 = new List<ITimeZoneOffset>();
            offset201.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold201 = new TimeZoneThreshold(5990806800L, offset201);
            lstRules.Add(threshold201);
            var offset202 = new List<ITimeZoneOffset>();
            offset202.Add(new TimeZoneOffset(-18000, "CDT"));
            offset202.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold202 = new TimeZoneThreshold(5990810400L, offset202);
            lstRules.Add(threshold202);
            var offset203 = new List<ITimeZoneOffset>();
            offset203.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold203 = new TimeZoneThreshold(6001700400L, offset203);
            lstRules.Add(threshold203);
            var offset204 = new List<ITimeZoneOffset>();
            offset204.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold204 = new TimeZoneThreshold(6022256400L, offset204);
            lstRules.Add(threshold204);
            var offset205 = new List<ITimeZoneOffset>();
            offset205.Add(new TimeZoneOffset(-18000, "CDT"));
            offset205.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold205 = new TimeZoneThreshold(6022260000L, offset205);
            lstRules.Add(threshold205);
            var offset206 = new List<ITimeZoneOffset>();
            offset206.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold206 = new TimeZoneThreshold(6033754800L, offset206);
            lstRules.Add(threshold206);
            var offset207 = new List<ITimeZoneOffset>();
            offset207.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold207 = new TimeZoneThreshold(6054310800L, offset207);
            lstRules.Add(threshold207);
            var offset208 = new List<ITimeZoneOffset>();
            offset208.Add(new TimeZoneOffset(-18000, "CDT"));
            offset208.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold208 = new TimeZoneThreshold(6054314400L, offset208);
            lstRules.Add(threshold208);
            var offset209 = new List<ITimeZoneOffset>();
            offset209.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold209 = new TimeZoneThreshold(6065204400L, offset209);
            lstRules.Add(threshold209);
            var offset210 = new List<ITimeZoneOffset>();
            offset210.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold210 = new TimeZoneThreshold(6085760400L, offset210);
            lstRules.Add(threshold210);
            var offset211 = new List<ITimeZoneOffset>();
            offset211.Add(new TimeZoneOffset(-18000, "CDT"));
            offset211.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold211 = new TimeZoneThreshold(6085764000L, offset211);
            lstRules.Add(threshold211);
            var offset212 = new List<ITimeZoneOffset>();
            offset212.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold212 = new TimeZoneThreshold(6096654000L, offset212);
            lstRules.Add(threshold212);
            var offset213 = new List<ITimeZoneOffset>();
            offset213.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold213 = new TimeZoneThreshold(6117210000L, offset213);
            lstRules.Add(threshold213);
            var offset214 = new List<ITimeZoneOffset>();
            offset214.Add(new TimeZoneOffset(-18000, "CDT"));
            offset214.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold214 = new TimeZoneThreshold(6117213600L, offset214);
            lstRules.Add(threshold214);
            var offset215 = new List<ITimeZoneOffset>();
            offset215.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold215 = new TimeZoneThreshold(6128103600L, offset215);
            lstRules.Add(threshold215);
            var offset216 = new List<ITimeZoneOffset>();
            offset216.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold216 = new TimeZoneThreshold(6148659600L, offset216);
            lstRules.Add(threshold216);
            var offset217 = new List<ITimeZoneOffset>();
            offset217.Add(new TimeZoneOffset(-18000, "CDT"));
            offset217.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold217 = new TimeZoneThreshold(6148663200L, offset217);
            lstRules.Add(threshold217);
            var offset218 = new List<ITimeZoneOffset>();
            offset218.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold218 = new TimeZoneThreshold(6159553200L, offset218);
            lstRules.Add(threshold218);
            var offset219 = new List<ITimeZoneOffset>();
            offset219.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold219 = new TimeZoneThreshold(6180109200L, offset219);
            lstRules.Add(threshold219);
            var offset220 = new List<ITimeZoneOffset>();
            offset220.Add(new TimeZoneOffset(-18000, "CDT"));
            offset220.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold220 = new TimeZoneThreshold(6180112800L, offset220);
            lstRules.Add(threshold220);
            var offset221 = new List<ITimeZoneOffset>();
            offset221.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold221 = new TimeZoneThreshold(6191002800L, offset221);
            lstRules.Add(threshold221);
            var offset222 = new List<ITimeZoneOffset>();
            offset222.Add(new TimeZoneOffset(-18000, "CDT"));
            ITimeZoneThreshold threshold222 = new TimeZoneThreshold(6211558800L, offset222);
            lstRules.Add(threshold222);
            var offset223 = new List<ITimeZoneOffset>();
            offset223.Add(new TimeZoneOffset(-18000, "CDT"));
            offset223.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold223 = new TimeZoneThreshold(6211562400L, offset223);
            lstRules.Add(threshold223);
            var offset224 = new List<ITimeZoneOffset>();
            offset224.Add(new TimeZoneOffset(-21600, "CST"));
            // Final local threshold: CST with no end, matching the last UTC entry.
            ITimeZoneThreshold threshold224 = new TimeZoneThreshold(6216825600L, offset224);
            lstRules.Add(threshold224);
            return new ReadOnlyCollection<ITimeZoneThreshold>(lstRules);
        }

        /// <summary>
        /// Created once with this converter and cached, using its own double-checked lock. Every
        /// caller gets the same instance.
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
