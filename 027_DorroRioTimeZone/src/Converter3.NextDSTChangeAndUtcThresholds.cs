/*
 * Finds the next entry after a given instant in a fixed ascending table of UTC tick values, and
 * hands out a list of UTC thresholds that is built once and then reused. GetNextDSTChange first
 * brings any input whose Kind is not Utc onto the UTC scale through the converter's own
 * LocalToUtc. It then walks nested switch statements whose guards compare the input's ticks with
 * table entries in ascending order, and returns the first entry above the input as a Utc DateTime.
 * GetUtcThresholds fills the _utcThresholds field lazily under the _lockUtcObj lock, checking the
 * field once before taking the lock and once after.
 */
namespace DorroRio.TimeZone
{
    using System;
    using System.Collections.Generic;
	
    /// <summary>
    /// Handles Time Zone conversions.
    /// </summary>
    internal sealed partial class Converter3 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        // UTC thresholds are lazy loaded only when needed
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds = null;

        #region ITimeConverter Members

        /// <summary>
        /// Gets the Date and Time of the next Time Zone's Daylight Savings Time change.
        /// </summary>
        /// <remarks>
        /// This method only applies to the time zone defined for a particular <see cref="ITimeConverter"/>.
        /// </remarks>
        /// <param name="current"><see cref="DateTime"/> value to start searching from.</param>
        /// <returns>The next <see cref="DateTime"/> that the time zone changes, as a UTC value.</returns>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Both Local and Unspecified values take this branch, because only DateTimeKind.Utc
            // skips it. Every comparison below reads the raw Ticks as if they were UTC, so an
            // input left unconverted would be measured against the table on the wrong scale. A
            // value already marked Utc is compared as it is, with no call to LocalToUtc.
            if (current.Kind != DateTimeKind.Utc)
            {
                // The cast goes through the ITimeConverter interface, which is the only way to
                // reach a member that a class implements explicitly, as it does with
                // GetNextDSTChange itself. Whatever LocalToUtc returns replaces the parameter.
                // From here on only its Ticks are read; the Kind of the converted value is not
                // checked again.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            // The table is searched as a tree rather than as one long list. The outer switch picks
            // a broad range, a middle switch picks a run inside it, and an inner switch holds a
            // run of ten results. Every guard has the form "ticks below N", and C# tests switch
            // cases in the order they are written. So each case is also bounded from below by the
            // failure of the case before it. The entries must stay in strictly ascending order at
            // every level; a value moved out of order leaves later cases unreachable for the
            // inputs they were meant to catch.
            switch (current.Ticks)
            {
                // A var pattern matches every value, so the when clause alone decides the branch.
                // The pattern variable is a copy of the ticks and is read only by its own guard.
                // Ticks below 622719576000000000 go down into the first broad range, and the last
                // answer that range can give is this same bound.
                case var expression when expression < 622719576000000000L:

                    // The same Ticks value is switched on again at each level. Nothing changes it
                    // in between, so every nested switch sees the number that the outer guard
                    // tested. The middle level splits the range into runs, and each run's guard
                    // equals the last value that run can return, so a run's default and its guard
                    // stay in step.
                    switch (current.Ticks)
                    {
                        case var expression2 when expression2 < 606311280000000000L:

                            // This inner run holds the ten smallest results in the table. Each
                            // case returns its own guard value, so the answer is the smallest
                            // listed tick that is strictly greater than the input. A maintainer
                            // adding an entry must give it both a guard and a return with the same
                            // constant, or the result would fall outside the interval the guard
                            // selects.
                            switch (current.Ticks)
                            {
                                // Any input below 600039512640000000 stops here and gets
                                // 600039512640000000. That includes a zero-tick DateTime.MinValue
                                // and other very early values. There is no lower limit and no
                                // empty or not-found result, so callers always receive a DateTime
                                // from this method.
                                case var expression3 when expression3 < 600039512640000000L:

                                    // Each return builds a new DateTime from the matched constant
                                    // with DateTimeKind.Utc. The result's Kind is therefore Utc
                                    // whichever Kind the caller passed in. Only the ticks and the
                                    // kind are set here, so callers wanting local time must
                                    // convert the result themselves.
                                    return
                                        new DateTime(600039512640000000L, DateTimeKind.Utc);

                                // Execution reaches this case only when the ticks are at least
                                // 600039512640000000, because the case above already took every
                                // smaller value. For example, an input of 604000000000000000 fails
                                // the first guard, passes this one, and returns
                                // 604393200000000000.
                                case var expression4 when expression4 < 604393200000000000L:

                                    return
                                        new DateTime(604393200000000000L, DateTimeKind.Utc);

                                case var expression5 when expression5 < 604551276000000000L:

                                    return
                                        new DateTime(604551276000000000L, DateTimeKind.Utc);

                                case var expression6 when expression6 < 605035224000000000L:

                                    return
                                        new DateTime(605035224000000000L, DateTimeKind.Utc);

                                case var expression7 when expression7 < 605204532000000000L:

                                    return
                                        new DateTime(605204532000000000L, DateTimeKind.Utc);

                                case var expression8 when expression8 < 605688336000000000L:

                                    return
                                        new DateTime(605688336000000000L, DateTimeKind.Utc);

                                case var expression9 when expression9 < 605785068000000000L:

                                    return
                                        new DateTime(605785068000000000L, DateTimeKind.Utc);

                                case var expression10 when expression10 < 606001104000000000L:

                                    return
                                        new DateTime(606001104000000000L, DateTimeKind.Utc);

                                case var expression11 when expression11 < 606106476000000000L:

                                    return
                                        new DateTime(606106476000000000L, DateTimeKind.Utc);

                                default:

                                    return
                                        new DateTime(606311280000000000L, DateTimeKind.Utc);
                            }

                        // Second run, for ticks from 606311280000000000 up to just below
                        // 607889808000000000. Worked example: 607000000000000000 fails the guards
                        // at 606421836000000000, 606631824000000000, 606736332000000000 and
                        // 606946320000000000. It then passes the guard at 607062060000000000, and
                        // that value is returned.
                        case var expression12 when expression12 < 607889808000000000L:

                            switch (current.Ticks)
                            {
                                // The first guard of each run is the smallest entry above the
                                // previous run's bound, so no entry is skipped at the join between
                                // two runs. When runs are edited, this link must be kept together
                                // with the middle guard and the default of the run before it.
                                case var expression13 when expression13 < 606421836000000000L:

                                    return
                                        new DateTime(606421836000000000L, DateTimeKind.Utc);

                                case var expression14 when expression14 < 606631824000000000L:

                                    return
                                        new DateTime(606631824000000000L, DateTimeKind.Utc);

                                case var expression15 when expression15 < 606736332000000000L:

                                    return
                                        new DateTime(606736332000000000L, DateTimeKind.Utc);

                                case var expression16 when expression16 < 606946320000000000L:

                                    return
                                        new DateTime(606946320000000000L, DateTimeKind.Utc);

                                case var expression17 when expression17 < 607062060000000000L:

                                    return
                                        new DateTime(607062060000000000L, DateTimeKind.Utc);

                                case var expression18 when expression18 < 607260816000000000L:

                                    return
                                        new DateTime(607260816000000000L, DateTimeKind.Utc);

                                case var expression19 when expression19 < 607388652000000000L:

                                    return
                                        new DateTime(607388652000000000L, DateTimeKind.Utc);

                                case var expression20 when expression20 < 607587408000000000L:

                                    return
                                        new DateTime(607587408000000000L, DateTimeKind.Utc);

                                case var expression21 when expression21 < 607691052000000000L:

                                    return
                                        new DateTime(607691052000000000L, DateTimeKind.Utc);

                                default:

                                    return
                                        new DateTime(607889808000000000L, DateTimeKind.Utc);
                            }

                        // Third run, ticks from 607889808000000000 up to just below
                        // 609468336000000000. The runs sit back to back. Moving a boundary
                        // therefore means changing three things together: the middle guard, the
                        // default of the run it closes, and the ordering relative to the first
                        // inner guard of the following run.
                        case var expression22 when expression22 < 609468336000000000L:

                            switch (current.Ticks)
                            {
                                case var expression23 when expression23 < 608017644000000000L:

                                    return
                                        new DateTime(608017644000000000L, DateTimeKind.Utc);

                                case var expression24 when expression24 < 608216400000000000L:

                                    return
                                        new DateTime(608216400000000000L, DateTimeKind.Utc);

                                case var expression25 when expression25 < 608319180000000000L:

                                    return
                                        new DateTime(608319180000000000L, DateTimeKind.Utc);

                                case var expression26 when expression26 < 608530896000000000L:

                                    return
                                        new DateTime(608530896000000000L, DateTimeKind.Utc);

                                case var expression27 when expression27 < 608629356000000000L:

                                    return
                                        new DateTime(608629356000000000L, DateTimeKind.Utc);

                                case var expression28 when expression28 < 608845392000000000L:

                                    return
                                        new DateTime(608845392000000000L, DateTimeKind.Utc);

                                case var expression29 when expression29 < 608955084000000000L:

                                    return
                                        new DateTime(608955084000000000L, DateTimeKind.Utc);

                                case var expression30 when expression30 < 609159888000000000L:

                                    return
                                        new DateTime(609159888000000000L, DateTimeKind.Utc);

                                case var expression31 when expression31 < 609281676000000000L:

                                    return
                                        new DateTime(609281676000000000L, DateTimeKind.Utc);

                                default:

                                    return
                                        new DateTime(609468336000000000L, DateTimeKind.Utc);
                            }

                        // Fourth run, ticks from 609468336000000000 up to just below
                        // 611046864000000000. The gaps between consecutive entries differ from
                        // pair to pair and from run to run. The search compares against each
                        // listed value in turn and never derives an entry by adding a fixed step
                        // to the previous one.
                        case var expression32 when expression32 < 611046864000000000L:

                            switch (current.Ticks)
                            {
                                case var expression33 when expression33 < 609596172000000000L:

                                    return
                                        new DateTime(609596172000000000L, DateTimeKind.Utc);

                                case var expression34 when expression34 < 609782832000000000L:

                                    return
                                        new DateTime(609782832000000000L, DateTimeKind.Utc);

                                case var expression35 when expression35 < 609916716000000000L:

                                    return
                                        new DateTime(609916716000000000L, DateTimeKind.Utc);

                                case var expression36 when expression36 < 610115472000000000L:

                                    return
                                        new DateTime(610115472000000000L, DateTimeKind.Utc);

                                case var expression37 when expression37 < 610218252000000000L:

                                    return
                                        new DateTime(610218252000000000L, DateTimeKind.Utc);

                                case var expression38 when expression38 < 610442064000000000L:

                                    return
                                        new DateTime(610442064000000000L, DateTimeKind.Utc);

                                case var expression39 when expression39 < 610545708000000000L:

                                    return
                                        new DateTime(610545708000000000L, DateTimeKind.Utc);

                                case var expression40 when expression40 < 610757424000000000L:

                                    return
                                        new DateTime(610757424000000000L, DateTimeKind.Utc);

                                case var expression41 when expression41 < 610848108000000000L:

                                    return
                                        new DateTime(610848108000000000L, DateTimeKind.Utc);

                                default:

                                    return
                                        new DateTime(611046864000000000L, DateTimeKind.Utc);
                            }

                        // Fifth run, ticks from 611046864000000000 up to just below
                        // 612553752000000000. Example: 612000000000000000 fails the six guards
                        // from 611174700000000000 to 611996400000000000, passes the guard at
                        // 612124236000000000, and returns that value.
                        case var expression42 when expression42 < 612553752000000000L:

                            switch (current.Ticks)
                            {
                                case var expression43 when expression43 < 611174700000000000L:

                                    return
                                        new DateTime(611174700000000000L, DateTimeKind.Utc);

                                case var expression44 when expression44 < 611361360000000000L:

                                    return
                                        new DateTime(611361360000000000L, DateTimeKind.Utc);

                                case var expression45 when expression45 < 611489196000000000L:

                                    return
                                        new DateTime(611489196000000000L, DateTimeKind.Utc);

                                case var expression46 when expression46 < 611700048000000000L:

                                    return
                                        new DateTime(611700048000000000L, DateTimeKind.Utc);

                                case var expression47 when expression47 < 611803692000000000L:

                                    return
                                        new DateTime(611803692000000000L, DateTimeKind.Utc);

                                case var expression48 when expression48 < 611996400000000000L:

                                    return
                                        new DateTime(611996400000000000L, DateTimeKind.Utc);

                                case var expression49 when expression49 < 612124236000000000L:

                                    return
                                        new DateTime(612124236000000000L, DateTimeKind.Utc);

                                case var expression50 when expression50 < 612310896000000000L:

                                    return
                                        new DateTime(612310896000000000L, DateTimeKind.Utc);

                                case var expression51 when expression51 < 612438732000000000L:

                                    return
                                        new DateTime(612438732000000000L, DateTimeKind.Utc);

                                default:

                                    return
                                        new DateTime(612553752000000000L, DateTimeKind.Utc);
                            }

                        // Sixth run, ticks from 612553752000000000 up to just below
                        // 615461976000000000. Its first entry is 613701972000000000, so every
                        // input in the stretch before that entry gets the same answer. For
                        // example, 613000000000000000 returns 613701972000000000.
                        case var expression52 when expression52 < 615461976000000000L:

                            switch (current.Ticks)
                            {
                                case var expression53 when expression53 < 613701972000000000L:

                                    return
                                        new DateTime(613701972000000000L, DateTimeKind.Utc);

                                case var expression54 when expression54 < 613883448000000000L:

                                    return
                                        new DateTime(613883448000000000L, DateTimeKind.Utc);

                                case var expression55 when expression55 < 614016468000000000L:

                                    return
                                        new DateTime(614016468000000000L, DateTimeKind.Utc);

                                case var expression56 when expression56 < 614197944000000000L:

                                    return
                                        new DateTime(614197944000000000L, DateTimeKind.Utc);

                                case var expression57 when expression57 < 614330964000000000L:

                                    return
                                        new DateTime(614330964000000000L, DateTimeKind.Utc);

                                case var expression58 when expression58 < 614512440000000000L:

                                    return
                                        new DateTime(614512440000000000L, DateTimeKind.Utc);

                                case var expression59 when expression59 < 614645460000000000L:

                                    return
                                        new DateTime(614645460000000000L, DateTimeKind.Utc);

                                case var expression60 when expression60 < 614826936000000000L:

                                    return
                                        new DateTime(614826936000000000L, DateTimeKind.Utc);

                                case var expression61 when expression61 < 614959956000000000L:

                                    return
                                        new DateTime(614959956000000000L, DateTimeKind.Utc);

                                // Ticks from 614959956000000000 up to just below
                                // 615461976000000000 reach this default and receive the run bound,
                                // in the same arrangement as every other run.
                                default:

                                    return
                                        new DateTime(615461976000000000L, DateTimeKind.Utc);
                            }

                        case var expression62 when expression62 < 617355000000000000L:

                            switch (current.Ticks)
                            {
                                case var expression63 when expression63 < 615594996000000000L:

                                    return
                                        new DateTime(615594996000000000L, DateTimeKind.Utc);

                                case var expression64 when expression64 < 615776472000000000L:

                                    return
                                        new DateTime(615776472000000000L, DateTimeKind.Utc);

                                case var expression65 when expression65 < 615909492000000000L:

                                    return
                                        new DateTime(615909492000000000L, DateTimeKind.Utc);

                                case var expression66 when expression66 < 616090968000000000L:

                                    return
                                        new DateTime(616090968000000000L, DateTimeKind.Utc);

                                case var expression67 when expression67 < 616223988000000000L:

                                    return
                                        new DateTime(616223988000000000L, DateTimeKind.Utc);

                                case var expression68 when expression68 < 616405464000000000L:

                                    return
                                        new DateTime(616405464000000000L, DateTimeKind.Utc);

                                case var expression69 when expression69 < 616538484000000000L:

                                    return
                                        new DateTime(616538484000000000L, DateTimeKind.Utc);

                                // Inputs from 616538484000000000 up to just below
                                // 617040504000000000 all meet this case first and so all return
                                // 617040504000000000.
                                case var expression70 when expression70 < 617040504000000000L:

                                    return
                                        new DateTime(617040504000000000L, DateTimeKind.Utc);

                                case var expression71 when expression71 < 617173524000000000L:

                                    return
                                        new DateTime(617173524000000000L, DateTimeKind.Utc);

                                default:

                                    return
                                        new DateTime(617355000000000000L, DateTimeKind.Utc);
                            }

                        // Eighth run, ticks from 617355000000000000 up to just below
                        // 619562520000000000. Example: for 618500000000000000, the five guards
                        // from 617488020000000000 through 618117012000000000 fail, and the guard
                        // at 618933528000000000 passes and returns.
                        case var expression72 when expression72 < 619562520000000000L:

                            switch (current.Ticks)
                            {
                                case var expression73 when expression73 < 617488020000000000L:

                                    return
                                        new DateTime(617488020000000000L, DateTimeKind.Utc);

                                case var expression74 when expression74 < 617669496000000000L:

                                    return
                                        new DateTime(617669496000000000L, DateTimeKind.Utc);

                                case var expression75 when expression75 < 617802516000000000L:

                                    return
                                        new DateTime(617802516000000000L, DateTimeKind.Utc);

                                case var expression76 when expression76 < 617983992000000000L:

                                    return
                                        new DateTime(617983992000000000L, DateTimeKind.Utc);

                                case var expression77 when expression77 < 618117012000000000L:

                                    return
                                        new DateTime(618117012000000000L, DateTimeKind.Utc);

                                case var expression78 when expression78 < 618933528000000000L:

                                    return
                                        new DateTime(618933528000000000L, DateTimeKind.Utc);

                                case var expression79 when expression79 < 619090740000000000L:

                                    return
                                        new DateTime(619090740000000000L, DateTimeKind.Utc);

                                case var expression80 when expression80 < 619248024000000000L:

                                    return
                                        new DateTime(619248024000000000L, DateTimeKind.Utc);

                                case var expression81 when expression81 < 619405236000000000L:

                                    return
                                        new DateTime(619405236000000000L, DateTimeKind.Utc);

                                default:

                                    return
                                        new DateTime(619562520000000000L, DateTimeKind.Utc);
                            }

                        // Ninth and last nested run of the first broad range, covering ticks from
                        // 619562520000000000 up to just below 621141048000000000.
                        case var expression82 when expression82 < 621141048000000000L:

                            switch (current.Ticks)
                            {
                                case var expression83 when expression83 < 619719732000000000L:

                                    return
                                        new DateTime(619719732000000000L, DateTimeKind.Utc);

                                case var expression84 when expression84 < 619877016000000000L:

                                    return
                                        new DateTime(619877016000000000L, DateTimeKind.Utc);

                                case var expression85 when expression85 < 620040276000000000L:

                                    return
                                        new DateTime(620040276000000000L, DateTimeKind.Utc);

                                case var expression86 when expression86 < 620191512000000000L:

                                    return
                                        new DateTime(620191512000000000L, DateTimeKind.Utc);

                                case var expression87 when expression87 < 620354772000000000L:

                                    return
                                        new DateTime(620354772000000000L, DateTimeKind.Utc);

                                case var expression88 when expression88 < 620512056000000000L:

                                    return
                                        new DateTime(620512056000000000L, DateTimeKind.Utc);

                                case var expression89 when expression89 < 620669268000000000L:

                                    return
                                        new DateTime(620669268000000000L, DateTimeKind.Utc);

                                case var expression90 when expression90 < 620826552000000000L:

                                    return
                                        new DateTime(620826552000000000L, DateTimeKind.Utc);

                                case var expression91 when expression91 < 620983764000000000L:

                                    return
                                        new DateTime(620983764000000000L, DateTimeKind.Utc);

                                default:

                                    return
                                        new DateTime(621141048000000000L, DateTimeKind.Utc);
                            }

                        // After the nested runs, the middle switch lists single entries directly
                        // instead of opening another run. Each case still returns its own guard
                        // value. Together they cover ticks from 621141048000000000 up to just
                        // below 622719576000000000.
                        case var expression92 when expression92 < 621298260000000000L:

                            return
                                new DateTime(621298260000000000L, DateTimeKind.Utc);

                        case var expression93 when expression93 < 621455544000000000L:

                            return
                                new DateTime(621455544000000000L, DateTimeKind.Utc);

                        case var expression94 when expression94 < 621612756000000000L:

                            return
                                new DateTime(621612756000000000L, DateTimeKind.Utc);

                        case var expression95 when expression95 < 621770040000000000L:

                            return
                                new DateTime(621770040000000000L, DateTimeKind.Utc);

                        case var expression96 when expression96 < 621933300000000000L:

                            return
                                new DateTime(621933300000000000L, DateTimeKind.Utc);

                        case var expression97 when expression97 < 622090584000000000L:

                            return
                                new DateTime(622090584000000000L, DateTimeKind.Utc);

                        case var expression98 when expression98 < 622247796000000000L:

                            return
                                new DateTime(622247796000000000L, DateTimeKind.Utc);

                        case var expression99 when expression99 < 622405080000000000L:

                            return
                                new DateTime(622405080000000000L, DateTimeKind.Utc);

                        case var expression100 when expression100 < 622562292000000000L:

                            return
                                new DateTime(622562292000000000L, DateTimeKind.Utc);

                        default:

                            return
                                new DateTime(622719576000000000L, DateTimeKind.Utc);
                    }

                // Second broad range, for ticks from 622719576000000000 up to just below
                // 638456472000000000. It is laid out like the first: nine nested runs of ten, then
                // direct entries in the middle switch, with a default equal to this bound.
                case var expression101 when expression101 < 638456472000000000L:

                    // The middle level again tests the unchanged Ticks. Each run guard below is
                    // the exclusive top of its run and the value that run's default returns.
                    switch (current.Ticks)
                    {
                        // First run of the second range, ending below 624298104000000000. Example:
                        // 623500000000000000 passes this guard. It then fails the inner guards at
                        // 622876788000000000, 623034072000000000, 623191284000000000 and
                        // 623348568000000000, and returns 623511828000000000.
                        case var expression102 when expression102 < 624298104000000000L:

                            switch (current.Ticks)
                            {
                                case var expression103 when expression103 < 622876788000000000L:

                                    return
                                        new DateTime(622876788000000000L, DateTimeKind.Utc);

                                case var expression104 when expression104 < 623034072000000000L:

                                    return
                                        new DateTime(623034072000000000L, DateTimeKind.Utc);

                                case var expression105 when expression105 < 623191284000000000L:

                                    return
                                        new DateTime(623191284000000000L, DateTimeKind.Utc);

                                case var expression106 when expression106 < 623348568000000000L:

                                    return
                                        new DateTime(623348568000000000L, DateTimeKind.Utc);

                                case var expression107 when expression107 < 623511828000000000L:

                                    return
                                        new DateTime(623511828000000000L, DateTimeKind.Utc);

                                case var expression108 when expression108 < 623663064000000000L:

                                    return
                                        new DateTime(623663064000000000L, DateTimeKind.Utc);

                                case var expression109 when expression109 < 623826324000000000L:

                                    return
                                        new DateTime(623826324000000000L, DateTimeKind.Utc);

                                case var expression110 when expression110 < 623983608000000000L:

                                    return
                                        new DateTime(623983608000000000L, DateTimeKind.Utc);

                                case var expression111 when expression111 < 624140820000000000L:

                                    return
                                        new DateTime(624140820000000000L, DateTimeKind.Utc);

                                default:

                                    return
                                        new DateTime(624298104000000000L, DateTimeKind.Utc);
                            }

                        // Run from 624298104000000000 up to just below 625876632000000000,
                        // searched in the same ascending order; its default returns
                        // 625876632000000000.
                        case var expression112 when expression112 < 625876632000000000L:

                            switch (current.Ticks)
                            {
                                case var expression113 when expression113 < 624455316000000000L:

                                    return
                                        new DateTime(624455316000000000L, DateTimeKind.Utc);

                                case var expression114 when expression114 < 624612600000000000L:

                                    return
                                        new DateTime(624612600000000000L, DateTimeKind.Utc);

                                case var expression115 when expression115 < 624769812000000000L:

                                    return
                                        new DateTime(624769812000000000L, DateTimeKind.Utc);

                                case var expression116 when expression116 < 624927096000000000L:

                                    return
                                        new DateTime(624927096000000000L, DateTimeKind.Utc);

                                case var expression117 when expression117 < 625084308000000000L:

                                    return
                                        new DateTime(625084308000000000L, DateTimeKind.Utc);

                                case var expression118 when expression118 < 625241592000000000L:

                                    return
                                        new DateTime(625241592000000000L, DateTimeKind.Utc);

                                case var expression119 when expression119 < 625404852000000000L:

                                    return
                                        new DateTime(625404852000000000L, DateTimeKind.Utc);

                                case var expression120 when expression120 < 625556088000000000L:

                                    return
                                        new DateTime(625556088000000000L, DateTimeKind.Utc);

                                case var expression121 when expression121 < 625719348000000000L:

                                    return
                                        new DateTime(625719348000000000L, DateTimeKind.Utc);

                                default:

                                    return
                                        new DateTime(625876632000000000L, DateTimeKind.Utc);
                            }

                        // Run from 625876632000000000 up to just below 627430968000000000. As in
                        // every run, a value that fails all nine inner guards lies between the
                        // ninth entry and the run bound, and receives the bound.
                        case var expression122 when expression122 < 627430968000000000L:

                            switch (current.Ticks)
                            {
                                case var expression123 when expression123 < 626033844000000000L:

                                    return
                                        new DateTime(626033844000000000L, DateTimeKind.Utc);

                                case var expression124 when expression124 < 626191128000000000L:

                                    return
                                        new DateTime(626191128000000000L, DateTimeKind.Utc);

                                case var expression125 when expression125 < 626348340000000000L:

                                    return
                                        new DateTime(626348340000000000L, DateTimeKind.Utc);

                                case var expression126 when expression126 < 626505624000000000L:

                                    return
                                        new DateTime(626505624000000000L, DateTimeKind.Utc);

                                case var expression127 when expression127 < 626662836000000000L:

                                    return
                                        new DateTime(626662836000000000L, DateTimeKind.Utc);

                                case var expression128 when expression128 < 626801976000000000L:

                                    return
                                        new DateTime(626801976000000000L, DateTimeKind.Utc);

                                case var expression129 when expression129 < 626977332000000000L:

                                    return
                                        new DateTime(626977332000000000L, DateTimeKind.Utc);

                                case var expression130 when expression130 < 627116472000000000L:

                                    return
                                        new DateTime(627116472000000000L, DateTimeKind.Utc);

                                case var expression131 when expression131 < 627297876000000000L:

                                    return
                                        new DateTime(627297876000000000L, DateTimeKind.Utc);

                                default:

                                    return
                                        new DateTime(627430968000000000L, DateTimeKind.Utc);
                            }

                        // Run from 627430968000000000 up to just below 629009496000000000.
                        // Example: 628000000000000000 fails the guards at 627612372000000000,
                        // 627745464000000000 and 627926868000000000, and returns
                        // 628066008000000000.
                        case var expression132 when expression132 < 629009496000000000L:

                            switch (current.Ticks)
                            {
                                case var expression133 when expression133 < 627612372000000000L:

                                    return
                                        new DateTime(627612372000000000L, DateTimeKind.Utc);

                                case var expression134 when expression134 < 627745464000000000L:

                                    return
                                        new DateTime(627745464000000000L, DateTimeKind.Utc);

                                case var expression135 when expression135 < 627926868000000000L:

                                    return
                                        new DateTime(627926868000000000L, DateTimeKind.Utc);

                                case var expression136 when expression136 < 628066008000000000L:

                                    return
                                        new DateTime(628066008000000000L, DateTimeKind.Utc);

                                case var expression137 when expression137 < 628241364000000000L:

                                    return
                                        new DateTime(628241364000000000L, DateTimeKind.Utc);

                                case var expression138 when expression138 < 628380504000000000L:

                                    return
                                        new DateTime(628380504000000000L, DateTimeKind.Utc);

                                case var expression139 when expression139 < 628555860000000000L:

                                    return
                                        new DateTime(628555860000000000L, DateTimeKind.Utc);

                                case var expression140 when expression140 < 628695000000000000L:

                                    return
                                        new DateTime(628695000000000000L, DateTimeKind.Utc);

                                case var expression141 when expression141 < 628876404000000000L:

                                    return
                                        new DateTime(628876404000000000L, DateTimeKind.Utc);

                                default:

                                    return
                                        new DateTime(629009496000000000L, DateTimeKind.Utc);
                            }

                        // Run from 629009496000000000 up to just below 630588024000000000. Its
                        // default returns 630588024000000000, and the next run starts from exactly
                        // that value.
                        case var expression142 when expression142 < 630588024000000000L:

                            switch (current.Ticks)
                            {
                                case var expression143 when expression143 < 629190900000000000L:

                                    return
                                        new DateTime(629190900000000000L, DateTimeKind.Utc);

                                case var expression144 when expression144 < 629323992000000000L:

                                    return
                                        new DateTime(629323992000000000L, DateTimeKind.Utc);

                                case var expression145 when expression145 < 629505396000000000L:

                                    return
                                        new DateTime(629505396000000000L, DateTimeKind.Utc);

                                case var expression146 when expression146 < 629644536000000000L:

                                    return
                                        new DateTime(629644536000000000L, DateTimeKind.Utc);

                                case var expression147 when expression147 < 629819892000000000L:

                                    return
                                        new DateTime(629819892000000000L, DateTimeKind.Utc);

                                case var expression148 when expression148 < 629959032000000000L:

                                    return
                                        new DateTime(629959032000000000L, DateTimeKind.Utc);

                                case var expression149 when expression149 < 630134388000000000L:

                                    return
                                        new DateTime(630134388000000000L, DateTimeKind.Utc);

                                case var expression150 when expression150 < 630273528000000000L:

                                    return
                                        new DateTime(630273528000000000L, DateTimeKind.Utc);

                                case var expression151 when expression151 < 630448884000000000L:

                                    return
                                        new DateTime(630448884000000000L, DateTimeKind.Utc);

                                default:

                                    return
                                        new DateTime(630588024000000000L, DateTimeKind.Utc);
                            }

                        // Run from 630588024000000000 up to just below 632166552000000000,
                        // searched in ascending order like the others.
                        case var expression152 when expression152 < 632166552000000000L:

                            switch (current.Ticks)
                            {
                                case var expression153 when expression153 < 630769428000000000L:

                                    return
                                        new DateTime(630769428000000000L, DateTimeKind.Utc);

                                case var expression154 when expression154 < 630902520000000000L:

                                    return
                                        new DateTime(630902520000000000L, DateTimeKind.Utc);

                                case var expression155 when expression155 < 631083924000000000L:

                                    return
                                        new DateTime(631083924000000000L, DateTimeKind.Utc);

                                case var expression156 when expression156 < 631217016000000000L:

                                    return
                                        new DateTime(631217016000000000L, DateTimeKind.Utc);

                                case var expression157 when expression157 < 631398420000000000L:

                                    return
                                        new DateTime(631398420000000000L, DateTimeKind.Utc);

                                case var expression158 when expression158 < 631537560000000000L:

                                    return
                                        new DateTime(631537560000000000L, DateTimeKind.Utc);

                                case var expression159 when expression159 < 631712916000000000L:

                                    return
                                        new DateTime(631712916000000000L, DateTimeKind.Utc);

                                case var expression160 when expression160 < 631852056000000000L:

                                    return
                                        new DateTime(631852056000000000L, DateTimeKind.Utc);

                                case var expression161 when expression161 < 632027412000000000L:

                                    return
                                        new DateTime(632027412000000000L, DateTimeKind.Utc);

                                default:

                                    return
                                        new DateTime(632166552000000000L, DateTimeKind.Utc);
                            }

                        // Run from 632166552000000000 up to just below 633720888000000000. The
                        // spacing between this run's entries differs from that of earlier runs;
                        // the code only compares against the listed constants.
                        case var expression162 when expression162 < 633720888000000000L:

                            switch (current.Ticks)
                            {
                                case var expression163 when expression163 < 632347956000000000L:

                                    return
                                        new DateTime(632347956000000000L, DateTimeKind.Utc);

                                case var expression164 when expression164 < 632481048000000000L:

                                    return
                                        new DateTime(632481048000000000L, DateTimeKind.Utc);

                                case var expression165 when expression165 < 632662452000000000L:

                                    return
                                        new DateTime(632662452000000000L, DateTimeKind.Utc);

                                case var expression166 when expression166 < 632795544000000000L:

                                    return
                                        new DateTime(632795544000000000L, DateTimeKind.Utc);

                                case var expression167 when expression167 < 632976948000000000L:

                                    return
                                        new DateTime(632976948000000000L, DateTimeKind.Utc);

                                case var expression168 when expression168 < 633091896000000000L:

                                    return
                                        new DateTime(633091896000000000L, DateTimeKind.Utc);

                                case var expression169 when expression169 < 633297492000000000L:

                                    return
                                        new DateTime(633297492000000000L, DateTimeKind.Utc);

                                case var expression170 when expression170 < 633406392000000000L:

                                    return
                                        new DateTime(633406392000000000L, DateTimeKind.Utc);

                                case var expression171 when expression171 < 633611988000000000L:

                                    return
                                        new DateTime(633611988000000000L, DateTimeKind.Utc);

                                default:

                                    return
                                        new DateTime(633720888000000000L, DateTimeKind.Utc);
                            }

                        // Run from 633720888000000000 up to just below 635299416000000000, with
                        // the same default-equals-bound rule.
                        case var expression172 when expression172 < 635299416000000000L:

                            switch (current.Ticks)
                            {
                                case var expression173 when expression173 < 633926484000000000L:

                                    return
                                        new DateTime(633926484000000000L, DateTimeKind.Utc);

                                case var expression174 when expression174 < 634041432000000000L:

                                    return
                                        new DateTime(634041432000000000L, DateTimeKind.Utc);

                                case var expression175 when expression175 < 634247028000000000L:

                                    return
                                        new DateTime(634247028000000000L, DateTimeKind.Utc);

                                case var expression176 when expression176 < 634355928000000000L:

                                    return
                                        new DateTime(634355928000000000L, DateTimeKind.Utc);

                                case var expression177 when expression177 < 634561524000000000L:

                                    return
                                        new DateTime(634561524000000000L, DateTimeKind.Utc);

                                case var expression178 when expression178 < 634670424000000000L:

                                    return
                                        new DateTime(634670424000000000L, DateTimeKind.Utc);

                                case var expression179 when expression179 < 634876020000000000L:

                                    return
                                        new DateTime(634876020000000000L, DateTimeKind.Utc);

                                case var expression180 when expression180 < 634984920000000000L:

                                    return
                                        new DateTime(634984920000000000L, DateTimeKind.Utc);

                                case var expression181 when expression181 < 635190516000000000L:

                                    return
                                        new DateTime(635190516000000000L, DateTimeKind.Utc);

                                default:

                                    return
                                        new DateTime(635299416000000000L, DateTimeKind.Utc);
                            }

                        // Last nested run of the second range, covering ticks from
                        // 635299416000000000 up to just below 636877944000000000.
                        case var expression182 when expression182 < 636877944000000000L:

                            switch (current.Ticks)
                            {
                                case var expression183 when expression183 < 635505012000000000L:

                                    return
                                        new DateTime(635505012000000000L, DateTimeKind.Utc);

                                case var expression184 when expression184 < 635613912000000000L:

                                    return
                                        new DateTime(635613912000000000L, DateTimeKind.Utc);

                                case var expression185 when expression185 < 635819508000000000L:

                                    return
                                        new DateTime(635819508000000000L, DateTimeKind.Utc);

                                case var expression186 when expression186 < 635934456000000000L:

                                    return
                                        new DateTime(635934456000000000L, DateTimeKind.Utc);

                                case var expression187 when expression187 < 636140052000000000L:

                                    return
                                        new DateTime(636140052000000000L, DateTimeKind.Utc);

                                case var expression188 when expression188 < 636248952000000000L:

                                    return
                                        new DateTime(636248952000000000L, DateTimeKind.Utc);

                                case var expression189 when expression189 < 636454548000000000L:

                                    return
                                        new DateTime(636454548000000000L, DateTimeKind.Utc);

                                case var expression190 when expression190 < 636563448000000000L:

                                    return
                                        new DateTime(636563448000000000L, DateTimeKind.Utc);

                                case var expression191 when expression191 < 636769044000000000L:

                                    return
                                        new DateTime(636769044000000000L, DateTimeKind.Utc);

                                default:

                                    return
                                        new DateTime(636877944000000000L, DateTimeKind.Utc);
                            }

                        // As in the first range, single entries follow the nested runs. These
                        // cover ticks from 636877944000000000 up to just below 638456472000000000,
                        // and each case returns its own guard.
                        case var expression192 when expression192 < 637083540000000000L:

                            return
                                new DateTime(637083540000000000L, DateTimeKind.Utc);

                        case var expression193 when expression193 < 637192440000000000L:

                            return
                                new DateTime(637192440000000000L, DateTimeKind.Utc);

                        case var expression194 when expression194 < 637398036000000000L:

                            return
                                new DateTime(637398036000000000L, DateTimeKind.Utc);

                        case var expression195 when expression195 < 637512984000000000L:

                            return
                                new DateTime(637512984000000000L, DateTimeKind.Utc);

                        case var expression196 when expression196 < 637718580000000000L:

                            return
                                new DateTime(637718580000000000L, DateTimeKind.Utc);

                        case var expression197 when expression197 < 637827480000000000L:

                            return
                                new DateTime(637827480000000000L, DateTimeKind.Utc);

                        case var expression198 when expression198 < 638033076000000000L:

                            return
                                new DateTime(638033076000000000L, DateTimeKind.Utc);

                        case var expression199 when expression199 < 638141976000000000L:

                            return
                                new DateTime(638141976000000000L, DateTimeKind.Utc);

                        case var expression200 when expression200 < 638347572000000000L:

                            return
                                new DateTime(638347572000000000L, DateTimeKind.Utc);

                        default:

                            return
                                new DateTime(638456472000000000L, DateTimeKind.Utc);
                    }

                // Third broad range, ticks from 638456472000000000 up to just below
                // 640035000000000000. It has no middle level: its ten results sit directly in one
                // switch, nine guarded cases and a default equal to the bound.
                case var expression201 when expression201 < 640035000000000000L:

                    switch (current.Ticks)
                    {
                        // Example: 639000000000000000 fails the outer guards at 622719576000000000
                        // and 638456472000000000 and passes the one at 640035000000000000. Here it
                        // fails the guards at 638662068000000000 and 638770968000000000 and the
                        // one at 638976564000000000. It then returns 639085464000000000.
                        case var expression202 when expression202 < 638662068000000000L:

                            return
                                new DateTime(638662068000000000L, DateTimeKind.Utc);

                        case var expression203 when expression203 < 638770968000000000L:

                            return
                                new DateTime(638770968000000000L, DateTimeKind.Utc);

                        case var expression204 when expression204 < 638976564000000000L:

                            return
                                new DateTime(638976564000000000L, DateTimeKind.Utc);

                        case var expression205 when expression205 < 639085464000000000L:

                            return
                                new DateTime(639085464000000000L, DateTimeKind.Utc);

                        case var expression206 when expression206 < 639291060000000000L:

                            return
                                new DateTime(639291060000000000L, DateTimeKind.Utc);

                        case var expression207 when expression207 < 639406008000000000L:

                            return
                                new DateTime(639406008000000000L, DateTimeKind.Utc);

                        case var expression208 when expression208 < 639611604000000000L:

                            return
                                new DateTime(639611604000000000L, DateTimeKind.Utc);

                        case var expression209 when expression209 < 639720504000000000L:

                            return
                                new DateTime(639720504000000000L, DateTimeKind.Utc);

                        case var expression210 when expression210 < 639926100000000000L:

                            return
                                new DateTime(639926100000000000L, DateTimeKind.Utc);

                        default:

                            return
                                new DateTime(640035000000000000L, DateTimeKind.Utc);
                    }

                // Fourth broad range, ticks from 640035000000000000 up to just below
                // 641613528000000000, laid out like the third: one switch of nine guarded cases
                // and a default.
                case var expression211 when expression211 < 641613528000000000L:

                    switch (current.Ticks)
                    {
                        case var expression212 when expression212 < 640240596000000000L:

                            return
                                new DateTime(640240596000000000L, DateTimeKind.Utc);

                        case var expression213 when expression213 < 640349496000000000L:

                            return
                                new DateTime(640349496000000000L, DateTimeKind.Utc);

                        case var expression214 when expression214 < 640555092000000000L:

                            return
                                new DateTime(640555092000000000L, DateTimeKind.Utc);

                        case var expression215 when expression215 < 640663992000000000L:

                            return
                                new DateTime(640663992000000000L, DateTimeKind.Utc);

                        case var expression216 when expression216 < 640869588000000000L:

                            return
                                new DateTime(640869588000000000L, DateTimeKind.Utc);

                        case var expression217 when expression217 < 640984536000000000L:

                            return
                                new DateTime(640984536000000000L, DateTimeKind.Utc);

                        case var expression218 when expression218 < 641190132000000000L:

                            return
                                new DateTime(641190132000000000L, DateTimeKind.Utc);

                        case var expression219 when expression219 < 641299032000000000L:

                            return
                                new DateTime(641299032000000000L, DateTimeKind.Utc);

                        case var expression220 when expression220 < 641504628000000000L:

                            return
                                new DateTime(641504628000000000L, DateTimeKind.Utc);

                        // Default of the fourth range, returning its own bound for ticks from
                        // 641504628000000000 up to just below 641613528000000000.
                        default:

                            return
                                new DateTime(641613528000000000L, DateTimeKind.Utc);
                    }

                // Beyond the fourth range, the outer switch itself holds the remaining entries.
                // Example: 642500000000000000 fails every earlier outer guard up to and including
                // the one at 642448116000000000, passes the one at 642557016000000000, and returns
                // that value.
                case var expression221 when expression221 < 641819124000000000L:

                    return
                        new DateTime(641819124000000000L, DateTimeKind.Utc);

                case var expression222 when expression222 < 641928024000000000L:

                    return
                        new DateTime(641928024000000000L, DateTimeKind.Utc);

                case var expression223 when expression223 < 642133620000000000L:

                    return
                        new DateTime(642133620000000000L, DateTimeKind.Utc);

                case var expression224 when expression224 < 642242520000000000L:

                    return
                        new DateTime(642242520000000000L, DateTimeKind.Utc);

                case var expression225 when expression225 < 642448116000000000L:

                    return
                        new DateTime(642448116000000000L, DateTimeKind.Utc);

                case var expression226 when expression226 < 642557016000000000L:

                    return
                        new DateTime(642557016000000000L, DateTimeKind.Utc);

                case var expression227 when expression227 < 642762612000000000L:

                    return
                        new DateTime(642762612000000000L, DateTimeKind.Utc);

                // The outer default receives every tick value at or above 642762612000000000. That
                // includes values past the returned constant and values equal to it, and it gives
                // all of them 642815280000000000.
                default:

                    // Unlike the run defaults, this constant is not paired with any guard, so no
                    // case above uses it as a bound.
                    return
                        new DateTime(642815280000000000L, DateTimeKind.Utc);
            }
        }

        #endregion ITimeConverter Members

        #region ITimeZoneThresholdInfoProvider Members

        /// <summary>
        /// Returns the threshold list for this converter. The first successful call builds it
        /// through InitializeUtcThresholds, and later calls return the same instance stored in
        /// _utcThresholds without building it again.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // This check runs without the lock. Once the field has been set, callers return at
            // once and never contend for the lock.
            if (_utcThresholds == null)
            {
                // Threads that still see null take turns on _lockUtcObj, so at most one of them
                // runs the build at a time.
                lock (_lockUtcObj)
                {
                    // The second check inside the lock stops a thread that was waiting from
                    // building the list again once another thread has finished. Without it, each
                    // waiting thread would call InitializeUtcThresholds in turn and replace the
                    // list that earlier callers already hold.
                    if (this._utcThresholds == null)
                    {
                        // If InitializeUtcThresholds throws, the field stays null, the lock
                        // statement releases the lock, and the exception reaches the caller; the
                        // next call tries the build again. A null result likewise leaves the field
                        // null, so the build is repeated on the following call.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            // Returns whatever the field holds after the checks. The same reference goes to every
            // caller, typed as IReadOnlyList, which offers indexing and a count but no members to
            // add or remove items.
            return _utcThresholds;
        }

        #endregion ITimeZoneThresholdInfoProvider Members
    }

}
