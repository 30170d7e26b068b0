/*
 * Finds the next daylight saving change for one zone by comparing a UTC tick count against a fixed
 * ascending list of 170 change instants, and lazily builds and caches the zone's UTC threshold
 * list. The change lookup first normalizes a non-UTC input through the converter's own LocalToUtc.
 * It then walks a tree of tick comparisons: outer guards pick a group of ten instants, and inner
 * tests return the first instant strictly greater than the input. Every result is built with
 * DateTimeKind.Utc. The threshold method shares a cached list and a lock object with the rest of
 * the partial class, and fills the list through InitializeUtcThresholds under double-checked
 * locking.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Defines methods to handle the localization and normalization of date and time data to and from the UTC time zone,
    /// for a specific <a href="https://en.wikipedia.org/wiki/Tz_database">IANA tz database</a> time zone.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class is intended to be auto-generated.
    /// </para>
    /// </remarks>
    sealed partial class Converter159 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        #region Fields
        #endregion Fields

        #region ITimeConverter
        /// <summary>
        /// Gets the next date and time that a daylight saving change will occur in the zone that this object supports converting.
        /// </summary>
        /// <param name="current">The current date and time to get the next daylight saving change from.</param>
        /// <remarks>
        /// <para>Parameter <paramref name="current" /> can also be local or unknown but the returned value will always be in UTC time for this overload.</para>
        /// </remarks>
        /// <returns>The date and time of the next daylight saving change.</returns>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Both Local and Unspecified kinds are sent through this converter's LocalToUtc before
            // the ticks are read, so every comparison below runs on a UTC tick count. Skipping
            // this step would compare unconverted ticks against UTC instants. A value already
            // marked Utc is used as is.
            if (current.Kind != DateTimeKind.Utc) current = ((ITimeConverter)this).LocalToUtc(current);
            // From here on only the raw tick count matters. The returned values are built from
            // constants, not from this variable, so the input's own Kind never reaches the result.
            var upperBound = current.Ticks;
            // The instants are sorted ascending and every test is strict, so the method returns
            // the first instant greater than the input. An input exactly equal to
            // 597321181160000000 ticks fails the first test and yields 604447452000000000, never
            // itself. This outer test splits the list at its hundredth instant: lower inputs
            // descend into ten groups of ten, and higher ones go to the later guards.
            if (upperBound < 631845828000000000L)
            {
                // Each group guard holds the same tick value as that group's last return. An input
                // that passes the guard but fails all nine inner tests lands on the guard value.
                // For example, 605600000000000000 is not below 605500668000000000, so it returns
                // 605645820000000000.
                if (upperBound < 605645820000000000L)
                {
                    // Inputs below the first instant return 597321181160000000, however far back
                    // they are, including a tick count of zero. Nothing in this method treats such
                    // inputs as out of range.
                    if (upperBound < 597321181160000000L)
                        return new DateTime(597321181160000000L, DateTimeKind.Utc);
                    // The inner tests run in ascending order, so the first one that is true names
                    // the smallest listed instant above the input. Reordering them would make an
                    // earlier true test return a later change.
                    if (upperBound < 604447452000000000L)
                        return new DateTime(604447452000000000L, DateTimeKind.Utc);
                    if (upperBound < 604551132000000000L)
                        return new DateTime(604551132000000000L, DateTimeKind.Utc);
                    if (upperBound < 604708380000000000L)
                        return new DateTime(604708380000000000L, DateTimeKind.Utc);
                    if (upperBound < 604865628000000000L)
                        return new DateTime(604865628000000000L, DateTimeKind.Utc);
                    if (upperBound < 605004732000000000L)
                        return new DateTime(605004732000000000L, DateTimeKind.Utc);
                    if (upperBound < 605186172000000000L)
                        return new DateTime(605186172000000000L, DateTimeKind.Utc);
                    if (upperBound < 605313180000000000L)
                        return new DateTime(605313180000000000L, DateTimeKind.Utc);
                    if (upperBound < 605500668000000000L)
                        return new DateTime(605500668000000000L, DateTimeKind.Utc);
                    // Reached only for ticks from 605500668000000000 up to, but not including,
                    // 605645820000000000. That is the only range the enclosing guard and the last
                    // inner test leave.
                    return new DateTime(605645820000000000L, DateTimeKind.Utc);
                }
                // Second group of ten. It is entered for ticks from 605645820000000000 up to
                // 613846980000000000, exclusive, because the previous guard has already taken
                // anything lower.
                if (upperBound < 613846980000000000L)
                {
                    if (upperBound < 605803068000000000L)
                        return new DateTime(605803068000000000L, DateTimeKind.Utc);
                    if (upperBound < 612031644000000000L)
                        return new DateTime(612031644000000000L, DateTimeKind.Utc);
                    if (upperBound < 612783396000000000L)
                        return new DateTime(612783396000000000L, DateTimeKind.Utc);
                    if (upperBound < 612910404000000000L)
                        return new DateTime(612910404000000000L, DateTimeKind.Utc);
                    if (upperBound < 613073700000000000L)
                        return new DateTime(613073700000000000L, DateTimeKind.Utc);
                    if (upperBound < 613230948000000000L)
                        return new DateTime(613230948000000000L, DateTimeKind.Utc);
                    if (upperBound < 613388196000000000L)
                        return new DateTime(613388196000000000L, DateTimeKind.Utc);
                    if (upperBound < 613545444000000000L)
                        return new DateTime(613545444000000000L, DateTimeKind.Utc);
                    if (upperBound < 613688796000000000L)
                        return new DateTime(613688796000000000L, DateTimeKind.Utc);
                    return new DateTime(613846980000000000L, DateTimeKind.Utc);
                }
                // Third group, same pattern. The order of these guards matters: each one relies on
                // the earlier guards having ruled out smaller values. Moving a guard up or down
                // would send some inputs to the wrong group, where they could get a later change
                // instead of the next one.
                if (upperBound < 620850492000000000L)
                {
                    if (upperBound < 614022372000000000L)
                        return new DateTime(614022372000000000L, DateTimeKind.Utc);
                    if (upperBound < 614161404000000000L)
                        return new DateTime(614161404000000000L, DateTimeKind.Utc);
                    if (upperBound < 614336796000000000L)
                        return new DateTime(614336796000000000L, DateTimeKind.Utc);
                    if (upperBound < 614463876000000000L)
                        return new DateTime(614463876000000000L, DateTimeKind.Utc);
                    if (upperBound < 614651364000000000L)
                        return new DateTime(614651364000000000L, DateTimeKind.Utc);
                    if (upperBound < 620215452000000000L)
                        return new DateTime(620215452000000000L, DateTimeKind.Utc);
                    if (upperBound < 620324280000000000L)
                        return new DateTime(620324280000000000L, DateTimeKind.Utc);
                    if (upperBound < 620535996000000000L)
                        return new DateTime(620535996000000000L, DateTimeKind.Utc);
                    if (upperBound < 620638776000000000L)
                        return new DateTime(620638776000000000L, DateTimeKind.Utc);
                    return new DateTime(620850492000000000L, DateTimeKind.Utc);
                }
                // Fourth group, covering ticks from 620850492000000000 up to, but not including,
                // 622379772000000000. Within it, the same first-greater rule picks one of ten
                // instants.
                if (upperBound < 622379772000000000L)
                {
                    if (upperBound < 620953272000000000L)
                        return new DateTime(620953272000000000L, DateTimeKind.Utc);
                    if (upperBound < 621171036000000000L)
                        return new DateTime(621171036000000000L, DateTimeKind.Utc);
                    if (upperBound < 621273816000000000L)
                        return new DateTime(621273816000000000L, DateTimeKind.Utc);
                    if (upperBound < 621485532000000000L)
                        return new DateTime(621485532000000000L, DateTimeKind.Utc);
                    if (upperBound < 621588312000000000L)
                        return new DateTime(621588312000000000L, DateTimeKind.Utc);
                    if (upperBound < 621793980000000000L)
                        return new DateTime(621793980000000000L, DateTimeKind.Utc);
                    if (upperBound < 621902844000000000L)
                        return new DateTime(621902844000000000L, DateTimeKind.Utc);
                    if (upperBound < 622114524000000000L)
                        return new DateTime(622114524000000000L, DateTimeKind.Utc);
                    if (upperBound < 622223352000000000L)
                        return new DateTime(622223352000000000L, DateTimeKind.Utc);
                    return new DateTime(622379772000000000L, DateTimeKind.Utc);
                }
                // Fifth group. An input of exactly 622379772000000000 fails the previous guard,
                // enters here, fails nothing before the first test, and returns
                // 622537020000000000.
                if (upperBound < 623971332000000000L)
                {
                    if (upperBound < 622537020000000000L)
                        return new DateTime(622537020000000000L, DateTimeKind.Utc);
                    if (upperBound < 622713276000000000L)
                        return new DateTime(622713276000000000L, DateTimeKind.Utc);
                    if (upperBound < 622841148000000000L)
                        return new DateTime(622841148000000000L, DateTimeKind.Utc);
                    if (upperBound < 623027844000000000L)
                        return new DateTime(623027844000000000L, DateTimeKind.Utc);
                    if (upperBound < 623160864000000000L)
                        return new DateTime(623160864000000000L, DateTimeKind.Utc);
                    if (upperBound < 623342340000000000L)
                        return new DateTime(623342340000000000L, DateTimeKind.Utc);
                    if (upperBound < 623475360000000000L)
                        return new DateTime(623475360000000000L, DateTimeKind.Utc);
                    if (upperBound < 623656836000000000L)
                        return new DateTime(623656836000000000L, DateTimeKind.Utc);
                    if (upperBound < 623789856000000000L)
                        return new DateTime(623789856000000000L, DateTimeKind.Utc);
                    return new DateTime(623971332000000000L, DateTimeKind.Utc);
                }
                // Worked trace for this group: 625000000000000000 fails every earlier guard and
                // enters here. It is not below 624902724000000000 but is below 625059972000000000,
                // so it returns 625059972000000000.
                if (upperBound < 625531716000000000L)
                {
                    if (upperBound < 624104352000000000L)
                        return new DateTime(624104352000000000L, DateTimeKind.Utc);
                    if (upperBound < 624285828000000000L)
                        return new DateTime(624285828000000000L, DateTimeKind.Utc);
                    if (upperBound < 624418848000000000L)
                        return new DateTime(624418848000000000L, DateTimeKind.Utc);
                    if (upperBound < 624589092000000000L)
                        return new DateTime(624589092000000000L, DateTimeKind.Utc);
                    if (upperBound < 624739392000000000L)
                        return new DateTime(624739392000000000L, DateTimeKind.Utc);
                    if (upperBound < 624902724000000000L)
                        return new DateTime(624902724000000000L, DateTimeKind.Utc);
                    if (upperBound < 625059972000000000L)
                        return new DateTime(625059972000000000L, DateTimeKind.Utc);
                    if (upperBound < 625217220000000000L)
                        return new DateTime(625217220000000000L, DateTimeKind.Utc);
                    if (upperBound < 625374468000000000L)
                        return new DateTime(625374468000000000L, DateTimeKind.Utc);
                    return new DateTime(625531716000000000L, DateTimeKind.Utc);
                }
                // Seventh group, for ticks from 625531716000000000 up to 627110244000000000,
                // exclusive. As in every group, nine comparisons cover the first nine instants and
                // the fall-through return covers the tenth.
                if (upperBound < 627110244000000000L)
                {
                    if (upperBound < 625688964000000000L)
                        return new DateTime(625688964000000000L, DateTimeKind.Utc);
                    if (upperBound < 625846212000000000L)
                        return new DateTime(625846212000000000L, DateTimeKind.Utc);
                    if (upperBound < 626009508000000000L)
                        return new DateTime(626009508000000000L, DateTimeKind.Utc);
                    if (upperBound < 626166756000000000L)
                        return new DateTime(626166756000000000L, DateTimeKind.Utc);
                    if (upperBound < 626324004000000000L)
                        return new DateTime(626324004000000000L, DateTimeKind.Utc);
                    if (upperBound < 626481252000000000L)
                        return new DateTime(626481252000000000L, DateTimeKind.Utc);
                    if (upperBound < 626638500000000000L)
                        return new DateTime(626638500000000000L, DateTimeKind.Utc);
                    if (upperBound < 626795748000000000L)
                        return new DateTime(626795748000000000L, DateTimeKind.Utc);
                    if (upperBound < 626952996000000000L)
                        return new DateTime(626952996000000000L, DateTimeKind.Utc);
                    return new DateTime(627110244000000000L, DateTimeKind.Utc);
                }
                // Eighth group. Inputs here have already failed seven guards, so any result lies
                // between 627267492000000000 and 628688772000000000, both inclusive.
                if (upperBound < 628688772000000000L)
                {
                    if (upperBound < 627267492000000000L)
                        return new DateTime(627267492000000000L, DateTimeKind.Utc);
                    if (upperBound < 627424740000000000L)
                        return new DateTime(627424740000000000L, DateTimeKind.Utc);
                    if (upperBound < 627581988000000000L)
                        return new DateTime(627581988000000000L, DateTimeKind.Utc);
                    if (upperBound < 627739236000000000L)
                        return new DateTime(627739236000000000L, DateTimeKind.Utc);
                    if (upperBound < 627902532000000000L)
                        return new DateTime(627902532000000000L, DateTimeKind.Utc);
                    if (upperBound < 628059780000000000L)
                        return new DateTime(628059780000000000L, DateTimeKind.Utc);
                    if (upperBound < 628217028000000000L)
                        return new DateTime(628217028000000000L, DateTimeKind.Utc);
                    if (upperBound < 628374276000000000L)
                        return new DateTime(628374276000000000L, DateTimeKind.Utc);
                    if (upperBound < 628531524000000000L)
                        return new DateTime(628531524000000000L, DateTimeKind.Utc);
                    return new DateTime(628688772000000000L, DateTimeKind.Utc);
                }
                // Ninth group, the last one in the first half that has its own guard. Anything at
                // or above 630267300000000000 skips it and continues to the unguarded chain below.
                if (upperBound < 630267300000000000L)
                {
                    if (upperBound < 628846020000000000L)
                        return new DateTime(628846020000000000L, DateTimeKind.Utc);
                    if (upperBound < 629003268000000000L)
                        return new DateTime(629003268000000000L, DateTimeKind.Utc);
                    if (upperBound < 629160516000000000L)
                        return new DateTime(629160516000000000L, DateTimeKind.Utc);
                    if (upperBound < 629317764000000000L)
                        return new DateTime(629317764000000000L, DateTimeKind.Utc);
                    if (upperBound < 629475012000000000L)
                        return new DateTime(629475012000000000L, DateTimeKind.Utc);
                    if (upperBound < 629638308000000000L)
                        return new DateTime(629638308000000000L, DateTimeKind.Utc);
                    if (upperBound < 629819748000000000L)
                        return new DateTime(629819748000000000L, DateTimeKind.Utc);
                    if (upperBound < 629952804000000000L)
                        return new DateTime(629952804000000000L, DateTimeKind.Utc);
                    if (upperBound < 630134244000000000L)
                        return new DateTime(630134244000000000L, DateTimeKind.Utc);
                    return new DateTime(630267300000000000L, DateTimeKind.Utc);
                }
                // The tenth group of the first half has no guard of its own. Anything that gets
                // here is already at least 630267300000000000 and below 631845828000000000, so
                // these nine tests and the final return cover that range with nothing left over.
                if (upperBound < 630448740000000000L)
                    return new DateTime(630448740000000000L, DateTimeKind.Utc);
                if (upperBound < 630581796000000000L)
                    return new DateTime(630581796000000000L, DateTimeKind.Utc);
                if (upperBound < 630769284000000000L)
                    return new DateTime(630769284000000000L, DateTimeKind.Utc);
                if (upperBound < 630896292000000000L)
                    return new DateTime(630896292000000000L, DateTimeKind.Utc);
                if (upperBound < 631083780000000000L)
                    return new DateTime(631083780000000000L, DateTimeKind.Utc);
                if (upperBound < 631210788000000000L)
                    return new DateTime(631210788000000000L, DateTimeKind.Utc);
                if (upperBound < 631398276000000000L)
                    return new DateTime(631398276000000000L, DateTimeKind.Utc);
                if (upperBound < 631531332000000000L)
                    return new DateTime(631531332000000000L, DateTimeKind.Utc);
                if (upperBound < 631712772000000000L)
                    return new DateTime(631712772000000000L, DateTimeKind.Utc);
                // Taken for ticks from 631712772000000000 up to 631845828000000000, exclusive. It
                // returns the same value as the outer guard, which keeps the split point itself
                // among the results.
                return new DateTime(631845828000000000L, DateTimeKind.Utc);
            }
            // Ticks at or above 631845828000000000 skip the first hundred instants entirely. The
            // remaining seventy are matched through a flat chain of six guards plus a final
            // unguarded group, with no extra nesting level.
            if (upperBound < 633424356000000000L)
            {
                if (upperBound < 632027268000000000L)
                    return new DateTime(632027268000000000L, DateTimeKind.Utc);
                if (upperBound < 632160324000000000L)
                    return new DateTime(632160324000000000L, DateTimeKind.Utc);
                if (upperBound < 632347812000000000L)
                    return new DateTime(632347812000000000L, DateTimeKind.Utc);
                if (upperBound < 632474820000000000L)
                    return new DateTime(632474820000000000L, DateTimeKind.Utc);
                if (upperBound < 632662308000000000L)
                    return new DateTime(632662308000000000L, DateTimeKind.Utc);
                if (upperBound < 632789316000000000L)
                    return new DateTime(632789316000000000L, DateTimeKind.Utc);
                if (upperBound < 632976804000000000L)
                    return new DateTime(632976804000000000L, DateTimeKind.Utc);
                if (upperBound < 633103812000000000L)
                    return new DateTime(633103812000000000L, DateTimeKind.Utc);
                if (upperBound < 633291300000000000L)
                    return new DateTime(633291300000000000L, DateTimeKind.Utc);
                return new DateTime(633424356000000000L, DateTimeKind.Utc);
            }
            // Second later group. An input exactly at 633424356000000000 fails the previous guard,
            // enters here, and returns 633605796000000000 from the first test.
            if (upperBound < 635002884000000000L)
            {
                if (upperBound < 633605796000000000L)
                    return new DateTime(633605796000000000L, DateTimeKind.Utc);
                if (upperBound < 633738852000000000L)
                    return new DateTime(633738852000000000L, DateTimeKind.Utc);
                if (upperBound < 633920292000000000L)
                    return new DateTime(633920292000000000L, DateTimeKind.Utc);
                if (upperBound < 634053348000000000L)
                    return new DateTime(634053348000000000L, DateTimeKind.Utc);
                if (upperBound < 634240836000000000L)
                    return new DateTime(634240836000000000L, DateTimeKind.Utc);
                if (upperBound < 634367844000000000L)
                    return new DateTime(634367844000000000L, DateTimeKind.Utc);
                if (upperBound < 634555332000000000L)
                    return new DateTime(634555332000000000L, DateTimeKind.Utc);
                if (upperBound < 634682340000000000L)
                    return new DateTime(634682340000000000L, DateTimeKind.Utc);
                if (upperBound < 634869828000000000L)
                    return new DateTime(634869828000000000L, DateTimeKind.Utc);
                return new DateTime(635002884000000000L, DateTimeKind.Utc);
            }
            // Worked trace: 636000000000000000 fails the guards at 631845828000000000,
            // 633424356000000000 and 635002884000000000, then enters here. It is not below
            // 635946372000000000 but is below 636133860000000000, so the method returns
            // 636133860000000000.
            if (upperBound < 636575364000000000L)
            {
                if (upperBound < 635184324000000000L)
                    return new DateTime(635184324000000000L, DateTimeKind.Utc);
                if (upperBound < 635317380000000000L)
                    return new DateTime(635317380000000000L, DateTimeKind.Utc);
                if (upperBound < 635498820000000000L)
                    return new DateTime(635498820000000000L, DateTimeKind.Utc);
                if (upperBound < 635631876000000000L)
                    return new DateTime(635631876000000000L, DateTimeKind.Utc);
                if (upperBound < 635813316000000000L)
                    return new DateTime(635813316000000000L, DateTimeKind.Utc);
                if (upperBound < 635946372000000000L)
                    return new DateTime(635946372000000000L, DateTimeKind.Utc);
                if (upperBound < 636133860000000000L)
                    return new DateTime(636133860000000000L, DateTimeKind.Utc);
                if (upperBound < 636260868000000000L)
                    return new DateTime(636260868000000000L, DateTimeKind.Utc);
                if (upperBound < 636448356000000000L)
                    return new DateTime(636448356000000000L, DateTimeKind.Utc);
                return new DateTime(636575364000000000L, DateTimeKind.Utc);
            }
            // Fourth later group, for ticks from 636575364000000000 up to 638153892000000000,
            // exclusive. Its last return repeats the guard value, matching the pattern of every
            // other guarded group.
            if (upperBound < 638153892000000000L)
            {
                if (upperBound < 636762852000000000L)
                    return new DateTime(636762852000000000L, DateTimeKind.Utc);
                if (upperBound < 636895908000000000L)
                    return new DateTime(636895908000000000L, DateTimeKind.Utc);
                if (upperBound < 637077348000000000L)
                    return new DateTime(637077348000000000L, DateTimeKind.Utc);
                if (upperBound < 637210404000000000L)
                    return new DateTime(637210404000000000L, DateTimeKind.Utc);
                if (upperBound < 637391844000000000L)
                    return new DateTime(637391844000000000L, DateTimeKind.Utc);
                if (upperBound < 637524900000000000L)
                    return new DateTime(637524900000000000L, DateTimeKind.Utc);
                if (upperBound < 637712388000000000L)
                    return new DateTime(637712388000000000L, DateTimeKind.Utc);
                if (upperBound < 637839396000000000L)
                    return new DateTime(637839396000000000L, DateTimeKind.Utc);
                if (upperBound < 638026884000000000L)
                    return new DateTime(638026884000000000L, DateTimeKind.Utc);
                return new DateTime(638153892000000000L, DateTimeKind.Utc);
            }
            // Fifth later group. Any input that fails this guard has already been checked against
            // seven outer comparisons on this path before reaching the final two groups.
            if (upperBound < 639732420000000000L)
            {
                if (upperBound < 638341380000000000L)
                    return new DateTime(638341380000000000L, DateTimeKind.Utc);
                if (upperBound < 638474436000000000L)
                    return new DateTime(638474436000000000L, DateTimeKind.Utc);
                if (upperBound < 638655876000000000L)
                    return new DateTime(638655876000000000L, DateTimeKind.Utc);
                if (upperBound < 638788932000000000L)
                    return new DateTime(638788932000000000L, DateTimeKind.Utc);
                if (upperBound < 638970372000000000L)
                    return new DateTime(638970372000000000L, DateTimeKind.Utc);
                if (upperBound < 639103428000000000L)
                    return new DateTime(639103428000000000L, DateTimeKind.Utc);
                if (upperBound < 639284868000000000L)
                    return new DateTime(639284868000000000L, DateTimeKind.Utc);
                if (upperBound < 639417924000000000L)
                    return new DateTime(639417924000000000L, DateTimeKind.Utc);
                if (upperBound < 639605412000000000L)
                    return new DateTime(639605412000000000L, DateTimeKind.Utc);
                return new DateTime(639732420000000000L, DateTimeKind.Utc);
            }
            // Sixth and last guarded group. An input exactly equal to 639732420000000000 enters
            // here and returns 639919908000000000.
            if (upperBound < 641310948000000000L)
            {
                if (upperBound < 639919908000000000L)
                    return new DateTime(639919908000000000L, DateTimeKind.Utc);
                if (upperBound < 640046916000000000L)
                    return new DateTime(640046916000000000L, DateTimeKind.Utc);
                if (upperBound < 640234404000000000L)
                    return new DateTime(640234404000000000L, DateTimeKind.Utc);
                if (upperBound < 640367460000000000L)
                    return new DateTime(640367460000000000L, DateTimeKind.Utc);
                if (upperBound < 640548900000000000L)
                    return new DateTime(640548900000000000L, DateTimeKind.Utc);
                if (upperBound < 640681956000000000L)
                    return new DateTime(640681956000000000L, DateTimeKind.Utc);
                if (upperBound < 640863396000000000L)
                    return new DateTime(640863396000000000L, DateTimeKind.Utc);
                if (upperBound < 640996452000000000L)
                    return new DateTime(640996452000000000L, DateTimeKind.Utc);
                if (upperBound < 641183940000000000L)
                    return new DateTime(641183940000000000L, DateTimeKind.Utc);
                return new DateTime(641310948000000000L, DateTimeKind.Utc);
            }
            // Final group, again without a guard. Every tick count from 641310948000000000 upward
            // falls through these tests in order.
            if (upperBound < 641498436000000000L)
                return new DateTime(641498436000000000L, DateTimeKind.Utc);
            if (upperBound < 641625444000000000L)
                return new DateTime(641625444000000000L, DateTimeKind.Utc);
            if (upperBound < 641812932000000000L)
                return new DateTime(641812932000000000L, DateTimeKind.Utc);
            if (upperBound < 641939940000000000L)
                return new DateTime(641939940000000000L, DateTimeKind.Utc);
            if (upperBound < 642127428000000000L)
                return new DateTime(642127428000000000L, DateTimeKind.Utc);
            if (upperBound < 642260484000000000L)
                return new DateTime(642260484000000000L, DateTimeKind.Utc);
            if (upperBound < 642441924000000000L)
                return new DateTime(642441924000000000L, DateTimeKind.Utc);
            if (upperBound < 642574980000000000L)
                return new DateTime(642574980000000000L, DateTimeKind.Utc);
            if (upperBound < 642756420000000000L)
                return new DateTime(642756420000000000L, DateTimeKind.Utc);
            // Every input at or above 642756420000000000 ticks receives this value, including
            // inputs later than 642815100000000000 itself. No comparison follows this return.
            return new DateTime(642815100000000000L, DateTimeKind.Utc);
        }
        #endregion ITimeConverter

        #region ITimeZoneThresholdInfoProvider
        /// <summary>
        /// Gets a collection of <see cref="ITimeZoneThreshold"/> for this zone.
        /// </summary>
        /// <returns>A IReadOnlyList of <see cref="ITimeZoneThreshold"/> for this zone.</returns>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Fast path: once the list exists, callers return it without taking the lock.
            if (_utcThresholds == null)
            {
                // Serializes first-time initialization, so concurrent first callers do not each
                // build and assign their own list.
                lock (_lockUtcObj)
                {
                    // Checked again inside the lock, because another thread may have filled the
                    // field between the outer check and acquiring the lock. Without this second
                    // test the list could be built twice, and early callers could hold a different
                    // instance than later ones. If InitializeUtcThresholds throws, the field stays
                    // null and the next call tries again.
                    if (_utcThresholds == null)
                        _utcThresholds = InitializeUtcThresholds();
                }
            }
            // After initialization every call returns the same cached instance, so all callers
            // share one list. InitializeUtcThresholds runs only until it first returns a non-null
            // list.
            return _utcThresholds;
        }
        #endregion ITimeZoneThresholdInfoProvider
    }
}
