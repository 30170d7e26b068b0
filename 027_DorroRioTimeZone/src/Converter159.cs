/*
 * Converts a UTC instant to local wall-clock time for one fixed zone by looking it up in a
 * hard-coded table of offset periods. Each row of the table pairs an exclusive upper bound in UTC
 * ticks with the offset in force below it. UtcToLocal walks the rows in order and adds the offset
 * of the first row whose bound lies above the input. Instants at or past the last bound fall back
 * to a one-hour offset. The lookup only reads the static table and keeps no per-call state, so
 * conversions do not depend on call order.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter159 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// DateTime ticks are 100 nanoseconds, so one hour is 3600 × 10,000,000 = 36,000,000,000
        /// ticks; TwoHours is exactly twice that, and both are added directly to raw tick counts.
        /// </summary>
        private const long OneHour = 36000000000L;
        private const long TwoHours = 72000000000L;

        // Each row: { exclusive upper bound in UTC ticks, offset applied below that bound }
        private static readonly long[,] Transitions =
        {
            { 597321181160000000L, 34840000000L },
            { 604447452000000000L, OneHour }, { 604551132000000000L, TwoHours },
            { 604708380000000000L, OneHour }, { 604865628000000000L, TwoHours },
            { 605004732000000000L, OneHour }, { 605186172000000000L, TwoHours },
            { 605313180000000000L, OneHour }, { 605500668000000000L, TwoHours },
            { 605645820000000000L, OneHour },
            { 605803068000000000L, TwoHours }, { 612031644000000000L, OneHour },
            { 612783396000000000L, TwoHours }, { 612910404000000000L, OneHour },
            { 613073700000000000L, TwoHours }, { 613230948000000000L, OneHour },
            { 613388196000000000L, TwoHours }, { 613545444000000000L, OneHour },
            { 613688796000000000L, TwoHours }, { 613846980000000000L, OneHour },
            { 614022372000000000L, TwoHours }, { 614161404000000000L, OneHour },
            { 614336796000000000L, TwoHours }, { 614463876000000000L, OneHour },
            { 614651364000000000L, TwoHours }, { 620215452000000000L, OneHour },
            { 620324280000000000L, TwoHours }, { 620535996000000000L, OneHour },
            { 620638776000000000L, TwoHours }, { 620850492000000000L, OneHour },
            { 620953272000000000L, TwoHours }, { 621171036000000000L, OneHour },
            { 621273816000000000L, TwoHours }, { 621485532000000000L, OneHour },
            { 621588312000000000L, TwoHours }, { 621793980000000000L, OneHour },
            { 621902844000000000L, TwoHours }, { 622114524000000000L, OneHour },
            { 622223352000000000L, TwoHours }, { 622379772000000000L, OneHour },
            { 622537020000000000L, TwoHours }, { 622713276000000000L, OneHour },
            { 622841148000000000L, TwoHours }, { 623027844000000000L, OneHour },
            { 623160864000000000L, TwoHours }, { 623342340000000000L, OneHour },
            { 623475360000000000L, TwoHours }, { 623656836000000000L, OneHour },
            { 623789856000000000L, TwoHours }, { 623971332000000000L, OneHour },
            { 624104352000000000L, TwoHours }, { 624285828000000000L, OneHour },
            { 624418848000000000L, TwoHours }, { 624589092000000000L, OneHour },
            { 624739392000000000L, TwoHours }, { 624827484000000000L, OneHour },
            { 624902724000000000L, OneHour }, { 625059972000000000L, TwoHours },
            { 625217220000000000L, OneHour }, { 625374468000000000L, TwoHours },
            { 625531716000000000L, OneHour }, { 625688964000000000L, TwoHours },
            { 625846212000000000L, OneHour }, { 626009508000000000L, TwoHours },
            { 626166756000000000L, OneHour }, { 626324004000000000L, TwoHours },
            { 626481252000000000L, OneHour }, { 626638500000000000L, TwoHours },
            { 626795748000000000L, OneHour }, { 626952996000000000L, TwoHours },
            { 627110244000000000L, OneHour }, { 627267492000000000L, TwoHours },
            { 627424740000000000L, OneHour }, { 627581988000000000L, TwoHours },
            { 627739236000000000L, OneHour }, { 627902532000000000L, TwoHours },
            { 628059780000000000L, OneHour }, { 628217028000000000L, TwoHours },
            { 628374276000000000L, OneHour }, { 628531524000000000L, TwoHours },
            { 628688772000000000L, OneHour }, { 628846020000000000L, TwoHours },
            { 629003268000000000L, OneHour }, { 629160516000000000L, TwoHours },
            { 629317764000000000L, OneHour }, { 629475012000000000L, TwoHours },
            { 629638308000000000L, OneHour }, { 629819748000000000L, TwoHours },
            { 629952804000000000L, OneHour }, { 630134244000000000L, TwoHours },
            { 630267300000000000L, OneHour }, { 630448740000000000L, TwoHours },
            { 630581796000000000L, OneHour }, { 630769284000000000L, TwoHours },
            { 630896292000000000L, OneHour }, { 631083780000000000L, TwoHours },
            { 631210788000000000L, OneHour }, { 631398276000000000L, TwoHours },
            { 631531332000000000L, OneHour }, { 631712772000000000L, TwoHours },
            { 631845828000000000L, OneHour }, { 632027268000000000L, TwoHours },
            { 632160324000000000L, OneHour }, { 632347812000000000L, TwoHours },
            { 632474820000000000L, OneHour }, { 632662308000000000L, TwoHours },
            { 632789316000000000L, OneHour }, { 632976804000000000L, TwoHours },
            { 633103812000000000L, OneHour }, { 633291300000000000L, TwoHours },
            { 633424356000000000L, OneHour }, { 633605796000000000L, TwoHours },
            { 633738852000000000L, OneHour }, { 633920292000000000L, TwoHours },
            { 634053348000000000L, OneHour }, { 634240836000000000L, TwoHours },
            { 634367844000000000L, OneHour }, { 634555332000000000L, TwoHours },
            { 634682340000000000L, OneHour }, { 634869828000000000L, TwoHours },
            { 635002884000000000L, OneHour }, { 635184324000000000L, TwoHours },
            { 635317380000000000L, OneHour }, { 635498820000000000L, TwoHours },
            { 635631876000000000L, OneHour }, { 635813316000000000L, TwoHours },
            { 635946372000000000L, OneHour }, { 636133860000000000L, TwoHours },
            { 636260868000000000L, OneHour }, { 636448356000000000L, TwoHours },
            { 636575364000000000L, OneHour }, { 636762852000000000L, TwoHours },
            { 636895908000000000L, OneHour }, { 637077348000000000L, TwoHours },
            { 637210404000000000L, OneHour }, { 637391844000000000L, TwoHours },
            { 637524900000000000L, OneHour }, { 637712388000000000L, TwoHours },
            { 637839396000000000L, OneHour }, { 638026884000000000L, TwoHours },
            { 638153892000000000L, OneHour }, { 638341380000000000L, TwoHours },
            { 638474436000000000L, OneHour }, { 638655876000000000L, TwoHours },
            { 638788932000000000L, OneHour }, { 638970372000000000L, TwoHours },
            { 639103428000000000L, OneHour }, { 639284868000000000L, TwoHours },
            { 639417924000000000L, OneHour }, { 639605412000000000L, TwoHours },
            { 639732420000000000L, OneHour }, { 639919908000000000L, TwoHours },
            { 640046916000000000L, OneHour }, { 640234404000000000L, TwoHours },
            { 640367460000000000L, OneHour }, { 640548900000000000L, TwoHours },
            { 640681956000000000L, OneHour }, { 640863396000000000L, TwoHours },
            { 640996452000000000L, OneHour }, { 641183940000000000L, TwoHours },
            { 641310948000000000L, OneHour }, { 641498436000000000L, TwoHours },
            { 641625444000000000L, OneHour }, { 641812932000000000L, TwoHours },
            { 641939940000000000L, OneHour }, { 642127428000000000L, TwoHours },
            { 642260484000000000L, OneHour }, { 642441924000000000L, TwoHours },
            { 642574980000000000L, OneHour }, { 642756420000000000L, TwoHours },
        };

        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Both identifiers are constant strings returned on every get, and nothing links them to
        /// the table, so changing the id, name or offsets means keeping the others consistent by
        /// hand.
        /// </summary>
        public string TimeZoneId { get { return "159"; } }
        public string TimeZoneName { get { return "Europe/Malta"; } }
    
        /// <summary>
        /// Because this is an explicit interface implementation, callers reach it only through an
        /// ITimeConverter reference. utc.Kind is never inspected, so the ticks of any DateTime are
        /// treated as UTC.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long utcTicks = utc.Ticks;
            // GetLength(0) is the number of rows. Column 0 of each row holds the bound and column
            // 1 holds the offset.
            int count = Transitions.GetLength(0);
            // The linear scan returns the first row whose bound exceeds the input, so it is
            // correct only while bounds stay in ascending order; an out-of-order larger bound
            // placed earlier would capture inputs meant for later rows. The cost grows with the
            // number of rows.
            for (int i = 0; i < count; i++)
            {
                // Strict less-than makes each bound exclusive. An input of exactly
                // 604447452000000000 fails its own row's test and is matched by the next row,
                // whose bound is 604551132000000000, so it gets TwoHours rather than OneHour.
                if (utcTicks < Transitions[i, 0])
                {
                    // The result has Kind Unspecified, not Local, so it carries no zone
                    // information. Every offset in the table is positive, so an input close enough
                    // to DateTime.MaxValue makes the sum exceed the maximum tick count, and the
                    // constructor throws ArgumentOutOfRangeException.
                    return new DateTime(utcTicks + Transitions[i, 1], DateTimeKind.Unspecified);
                }
            }
            // This line is reached only when the input is at or beyond the final bound,
            // 642756420000000000. Every later instant gets a flat one hour, with no further
            // switches to two hours, and the same overflow near DateTime.MaxValue applies here.
            return new DateTime(utcTicks + OneHour, DateTimeKind.Unspecified);
        }
    }
}
