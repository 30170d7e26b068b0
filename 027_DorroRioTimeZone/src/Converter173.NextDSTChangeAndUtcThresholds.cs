/*
 * Finds the next daylight-saving transition after a given instant, and returns this converter's
 * UTC threshold list, built lazily. GetNextDSTChange first turns a non-UTC input into UTC through
 * the converter's own LocalToUtc, then runs a nested range search over a fixed ascending table of
 * tick values. It returns the first table entry strictly greater than the input. GetUtcThresholds
 * builds its list once, through InitializeUtcThresholds, under the lock object _lockUtcObj. Later
 * calls return the cached _utcThresholds reference without locking.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter173 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {

        /// <summary>
        /// Returns the earliest table instant strictly greater than current, always as a UTC
        /// DateTime, whatever Kind the caller passed in. The table is written as a switch tree
        /// instead of an array. An outer switch splits the tick range into wide bands, and most
        /// bands hold an inner switch of nine guarded cases plus a default. A lookup therefore runs
        /// through far fewer guards than a flat scan of every entry. The table stops at its last
        /// value: every input at or above 642756420000000000 ticks gets 642815100000000000 back
        /// from the outer default.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Both Local and Unspecified inputs take this branch, so an Unspecified value is
            // treated as local time of this converter's zone, not as UTC.
            if (current.Kind != DateTimeKind.Utc)
            {
                // The cast sends the call through the ITimeConverter mapping, so it reaches this
                // converter's own local-to-UTC rule whether that member is implemented explicitly
                // or implicitly. Without this step a local clock reading would be compared against
                // UTC tick bounds and could pick the wrong transition near a boundary.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            // After conversion, ticks is counted in 100-nanosecond units from the DateTime epoch,
            // the same unit as every literal below. Each comparison is a plain long comparison
            // with no Kind or offset involved.
            long ticks = current.Ticks;
            // C# checks the guarded discard cases in textual order and takes the first match. Each
            // case can therefore test only its upper bound: reaching it already proves ticks is at
            // or above the bound of the case before. Every guard uses strict less-than, so an
            // input exactly equal to a transition moves on to the following one. For example,
            // ticks of 604185645600000000 fail the first inner guard and return
            // 604418904000000000.
            switch (ticks)
            {
                // This outer band covers every tick count below 632789316000000000, including
                // values far earlier than the first entry. It first splits into nine nested ranges
                // and then runs flat guards for its last ten results.
                case long _ when ticks < 632789316000000000L:
                    switch (ticks)
                    {
                        // Each nested switch in this band returns the upper bound of its own case
                        // through its default. Here, ticks from 606338712000000000 up to but not
                        // including 612038628000000000 return 612038628000000000.
                        case long _ when ticks < 612038628000000000L:
                            switch (ticks)
                            {
                                // This guard catches every tick count below the first table entry,
                                // down to DateTime.MinValue. Such inputs all get back
                                // 604185645600000000 as their next change.
                                case long _ when ticks < 604185645600000000L:
                                    return new DateTime(604185645600000000L, DateTimeKind.Utc);
                                case long _ when ticks < 604418904000000000L:
                                    return new DateTime(604418904000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 604551132000000000L:
                                    return new DateTime(604551132000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 604721412000000000L:
                                    return new DateTime(604721412000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 604854468000000000L:
                                    return new DateTime(604854468000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 605035908000000000L:
                                    return new DateTime(605035908000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 605351232000000000L:
                                    return new DateTime(605351232000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 605484288000000000L:
                                    return new DateTime(605484288000000000L, DateTimeKind.Utc);
                                // The gap from 605484288000000000 to 606338712000000000 is wider
                                // than the ones before it. The switch does not check the spacing,
                                // so any range simply maps to its upper bound.
                                case long _ when ticks < 606338712000000000L:
                                    return new DateTime(606338712000000000L, DateTimeKind.Utc);
                                // Reached only when ticks lies in [606338712000000000,
                                // 612038628000000000). The result equals the outer guard's bound,
                                // so the outer and inner tables meet at the same value without a
                                // gap.
                                default:
                                    return new DateTime(612038628000000000L, DateTimeKind.Utc);
                            }
                        // Band [612038628000000000, 614203812000000000). Sample trace:
                        // 613000000000000000 fails the guards at 612783396000000000 and
                        // 612910404000000000, then passes the one at 613073700000000000 and
                        // returns that value.
                        case long _ when ticks < 614203812000000000L:
                            switch (ticks)
                            {
                                case long _ when ticks < 612783396000000000L:
                                    return new DateTime(612783396000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 612910404000000000L:
                                    return new DateTime(612910404000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 613073700000000000L:
                                    return new DateTime(613073700000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 613230948000000000L:
                                    return new DateTime(613230948000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 613389888000000000L:
                                    return new DateTime(613389888000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 613568700000000000L:
                                    return new DateTime(613568700000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 613729368000000000L:
                                    return new DateTime(613729368000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 613871100000000000L:
                                    return new DateTime(613871100000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 614023236000000000L:
                                    return new DateTime(614023236000000000L, DateTimeKind.Utc);
                                default:
                                    return new DateTime(614203812000000000L, DateTimeKind.Utc);
                            }
                        // Band [614203812000000000, 618014016000000000). A tick count between
                        // 614965860000000000 and 617385024000000000 gets 617385024000000000, the
                        // next entry the table holds after that stretch.
                        case long _ when ticks < 618014016000000000L:
                            switch (ticks)
                            {
                                case long _ when ticks < 614336868000000000L:
                                    return new DateTime(614336868000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 614506212000000000L:
                                    return new DateTime(614506212000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 614651364000000000L:
                                    return new DateTime(614651364000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 614814660000000000L:
                                    return new DateTime(614814660000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 614965860000000000L:
                                    return new DateTime(614965860000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 617385024000000000L:
                                    return new DateTime(617385024000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 617487840000000000L:
                                    return new DateTime(617487840000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 617645088000000000L:
                                    return new DateTime(617645088000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 617802336000000000L:
                                    return new DateTime(617802336000000000L, DateTimeKind.Utc);
                                default:
                                    return new DateTime(618014016000000000L, DateTimeKind.Utc);
                            }
                        // Band [618014016000000000, 619592544000000000). Its cases are checked in
                        // the same ascending order, and its default returns 619592544000000000 for
                        // inputs at or above 619380864000000000.
                        case long _ when ticks < 619592544000000000L:
                            switch (ticks)
                            {
                                case long _ when ticks < 618122880000000000L:
                                    return new DateTime(618122880000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 618280128000000000L:
                                    return new DateTime(618280128000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 618437376000000000L:
                                    return new DateTime(618437376000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 618643008000000000L:
                                    return new DateTime(618643008000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 618751872000000000L:
                                    return new DateTime(618751872000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 618957504000000000L:
                                    return new DateTime(618957504000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 619066368000000000L:
                                    return new DateTime(619066368000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 619272000000000000L:
                                    return new DateTime(619272000000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 619380864000000000L:
                                    return new DateTime(619380864000000000L, DateTimeKind.Utc);
                                default:
                                    return new DateTime(619592544000000000L, DateTimeKind.Utc);
                            }
                        // Band [619592544000000000, 624902688000000000). An input of
                        // 620000000000000000 passes the guard at 619695360000000000, fails the one
                        // at 623644704000000000 and returns 623644704000000000.
                        case long _ when ticks < 624902688000000000L:
                            switch (ticks)
                            {
                                case long _ when ticks < 619695360000000000L:
                                    return new DateTime(619695360000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 623644704000000000L:
                                    return new DateTime(623644704000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 623795904000000000L:
                                    return new DateTime(623795904000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 623959200000000000L:
                                    return new DateTime(623959200000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 624116448000000000L:
                                    return new DateTime(624116448000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 624273696000000000L:
                                    return new DateTime(624273696000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 624430944000000000L:
                                    return new DateTime(624430944000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 624594240000000000L:
                                    return new DateTime(624594240000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 624745440000000000L:
                                    return new DateTime(624745440000000000L, DateTimeKind.Utc);
                                default:
                                    return new DateTime(624902688000000000L, DateTimeKind.Utc);
                            }
                        // Band [624902688000000000, 626481216000000000). The ten results here
                        // repeat the same ordering rule: each guard's bound is also the value it
                        // returns.
                        case long _ when ticks < 626481216000000000L:
                            switch (ticks)
                            {
                                case long _ when ticks < 625059936000000000L:
                                    return new DateTime(625059936000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 625217184000000000L:
                                    return new DateTime(625217184000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 625374432000000000L:
                                    return new DateTime(625374432000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 625531680000000000L:
                                    return new DateTime(625531680000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 625688928000000000L:
                                    return new DateTime(625688928000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 625846176000000000L:
                                    return new DateTime(625846176000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 626009472000000000L:
                                    return new DateTime(626009472000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 626166720000000000L:
                                    return new DateTime(626166720000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 626323968000000000L:
                                    return new DateTime(626323968000000000L, DateTimeKind.Utc);
                                default:
                                    return new DateTime(626481216000000000L, DateTimeKind.Utc);
                            }
                        // Band [626481216000000000, 628059780000000000). An input of exactly
                        // 626952960000000000 fails its own guard, because the test is strict, and
                        // returns 627110244000000000.
                        case long _ when ticks < 628059780000000000L:
                            switch (ticks)
                            {
                                case long _ when ticks < 626638464000000000L:
                                    return new DateTime(626638464000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 626795712000000000L:
                                    return new DateTime(626795712000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 626952960000000000L:
                                    return new DateTime(626952960000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 627110244000000000L:
                                    return new DateTime(627110244000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 627267492000000000L:
                                    return new DateTime(627267492000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 627424740000000000L:
                                    return new DateTime(627424740000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 627581988000000000L:
                                    return new DateTime(627581988000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 627739236000000000L:
                                    return new DateTime(627739236000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 627902532000000000L:
                                    return new DateTime(627902532000000000L, DateTimeKind.Utc);
                                default:
                                    return new DateTime(628059780000000000L, DateTimeKind.Utc);
                            }
                        // Band [628059780000000000, 629638308000000000). Its default covers
                        // [629475012000000000, 629638308000000000).
                        case long _ when ticks < 629638308000000000L:
                            switch (ticks)
                            {
                                case long _ when ticks < 628217028000000000L:
                                    return new DateTime(628217028000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 628374276000000000L:
                                    return new DateTime(628374276000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 628531524000000000L:
                                    return new DateTime(628531524000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 628688772000000000L:
                                    return new DateTime(628688772000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 628846020000000000L:
                                    return new DateTime(628846020000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 629003268000000000L:
                                    return new DateTime(629003268000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 629160516000000000L:
                                    return new DateTime(629160516000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 629317764000000000L:
                                    return new DateTime(629317764000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 629475012000000000L:
                                    return new DateTime(629475012000000000L, DateTimeKind.Utc);
                                default:
                                    return new DateTime(629638308000000000L, DateTimeKind.Utc);
                            }
                        // Band [629638308000000000, 631210788000000000). It holds the last nested
                        // group of the first outer band. Inputs at or above its bound fall through
                        // to the flat guards that follow.
                        case long _ when ticks < 631210788000000000L:
                            switch (ticks)
                            {
                                case long _ when ticks < 629819748000000000L:
                                    return new DateTime(629819748000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 629952804000000000L:
                                    return new DateTime(629952804000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 630134244000000000L:
                                    return new DateTime(630134244000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 630267300000000000L:
                                    return new DateTime(630267300000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 630448740000000000L:
                                    return new DateTime(630448740000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 630581796000000000L:
                                    return new DateTime(630581796000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 630769284000000000L:
                                    return new DateTime(630769284000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 630896292000000000L:
                                    return new DateTime(630896292000000000L, DateTimeKind.Utc);
                                case long _ when ticks < 631083780000000000L:
                                    return new DateTime(631083780000000000L, DateTimeKind.Utc);
                                default:
                                    return new DateTime(631210788000000000L, DateTimeKind.Utc);
                            }
                        // These flat guards sit at the same level as the nested groups above. They
                        // are tried only after every nested band's bound has failed, so here ticks
                        // is already at least 631210788000000000.
                        case long _ when ticks < 631398276000000000L:
                            return new DateTime(631398276000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 631531332000000000L:
                            return new DateTime(631531332000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 631712772000000000L:
                            return new DateTime(631712772000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 631845828000000000L:
                            return new DateTime(631845828000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 632027268000000000L:
                            return new DateTime(632027268000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 632160324000000000L:
                            return new DateTime(632160324000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 632347812000000000L:
                            return new DateTime(632347812000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 632474820000000000L:
                            return new DateTime(632474820000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 632662308000000000L:
                            return new DateTime(632662308000000000L, DateTimeKind.Utc);
                        // Reached for ticks in [632662308000000000, 632789316000000000). The
                        // result matches the bound of the first outer case, so the next outer band
                        // begins exactly where this one ends.
                        default:
                            return new DateTime(632789316000000000L, DateTimeKind.Utc);
                    }
                // Outer band [632789316000000000, 634367844000000000), searched with flat inner
                // guards. An input of 633000000000000000 fails the guards at 632976804000000000
                // and 633103812000000000 and returns 633291300000000000.
                case long _ when ticks < 634367844000000000L:
                    switch (ticks)
                    {
                        // The first guard of each later band also catches ticks equal to the
                        // previous band's bound. That bound was itself a transition, so the strict
                        // test again returns the entry after it.
                        case long _ when ticks < 632976804000000000L:
                            return new DateTime(632976804000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 633103812000000000L:
                            return new DateTime(633103812000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 633291300000000000L:
                            return new DateTime(633291300000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 633424356000000000L:
                            return new DateTime(633424356000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 633605796000000000L:
                            return new DateTime(633605796000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 633738852000000000L:
                            return new DateTime(633738852000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 633920292000000000L:
                            return new DateTime(633920292000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 634053348000000000L:
                            return new DateTime(634053348000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 634240836000000000L:
                            return new DateTime(634240836000000000L, DateTimeKind.Utc);
                        default:
                            return new DateTime(634367844000000000L, DateTimeKind.Utc);
                    }
                // Outer band [634367844000000000, 635946372000000000). It has the same shape: nine
                // guards and a default returning the band's own upper bound.
                case long _ when ticks < 635946372000000000L:
                    switch (ticks)
                    {
                        case long _ when ticks < 634555332000000000L:
                            return new DateTime(634555332000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 634682340000000000L:
                            return new DateTime(634682340000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 634869828000000000L:
                            return new DateTime(634869828000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 635002884000000000L:
                            return new DateTime(635002884000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 635184324000000000L:
                            return new DateTime(635184324000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 635317380000000000L:
                            return new DateTime(635317380000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 635498820000000000L:
                            return new DateTime(635498820000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 635631876000000000L:
                            return new DateTime(635631876000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 635813316000000000L:
                            return new DateTime(635813316000000000L, DateTimeKind.Utc);
                        default:
                            return new DateTime(635946372000000000L, DateTimeKind.Utc);
                    }
                // Outer band [635946372000000000, 637524900000000000). Results are taken in order,
                // so an input between 636575364000000000 and 636762852000000000 returns
                // 636762852000000000.
                case long _ when ticks < 637524900000000000L:
                    switch (ticks)
                    {
                        case long _ when ticks < 636133860000000000L:
                            return new DateTime(636133860000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 636260868000000000L:
                            return new DateTime(636260868000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 636448356000000000L:
                            return new DateTime(636448356000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 636575364000000000L:
                            return new DateTime(636575364000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 636762852000000000L:
                            return new DateTime(636762852000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 636895908000000000L:
                            return new DateTime(636895908000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 637077348000000000L:
                            return new DateTime(637077348000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 637210404000000000L:
                            return new DateTime(637210404000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 637391844000000000L:
                            return new DateTime(637391844000000000L, DateTimeKind.Utc);
                        default:
                            return new DateTime(637524900000000000L, DateTimeKind.Utc);
                    }
                // Outer band [637524900000000000, 639103428000000000). Its default handles
                // [638970372000000000, 639103428000000000).
                case long _ when ticks < 639103428000000000L:
                    switch (ticks)
                    {
                        case long _ when ticks < 637712388000000000L:
                            return new DateTime(637712388000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 637839396000000000L:
                            return new DateTime(637839396000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 638026884000000000L:
                            return new DateTime(638026884000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 638153892000000000L:
                            return new DateTime(638153892000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 638341380000000000L:
                            return new DateTime(638341380000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 638474436000000000L:
                            return new DateTime(638474436000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 638655876000000000L:
                            return new DateTime(638655876000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 638788932000000000L:
                            return new DateTime(638788932000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 638970372000000000L:
                            return new DateTime(638970372000000000L, DateTimeKind.Utc);
                        default:
                            return new DateTime(639103428000000000L, DateTimeKind.Utc);
                    }
                // Outer band [639103428000000000, 640681956000000000). Sample trace:
                // 639500000000000000 fails the guards at 639284868000000000 and 639417924000000000
                // and returns 639605412000000000.
                case long _ when ticks < 640681956000000000L:
                    switch (ticks)
                    {
                        case long _ when ticks < 639284868000000000L:
                            return new DateTime(639284868000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 639417924000000000L:
                            return new DateTime(639417924000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 639605412000000000L:
                            return new DateTime(639605412000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 639732420000000000L:
                            return new DateTime(639732420000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 639919908000000000L:
                            return new DateTime(639919908000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 640046916000000000L:
                            return new DateTime(640046916000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 640234404000000000L:
                            return new DateTime(640234404000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 640367460000000000L:
                            return new DateTime(640367460000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 640548900000000000L:
                            return new DateTime(640548900000000000L, DateTimeKind.Utc);
                        default:
                            return new DateTime(640681956000000000L, DateTimeKind.Utc);
                    }
                // Outer band [640681956000000000, 642260484000000000), the last nested group.
                // Inputs at or above 642260484000000000 go on to the three flat guards below.
                case long _ when ticks < 642260484000000000L:
                    switch (ticks)
                    {
                        case long _ when ticks < 640863396000000000L:
                            return new DateTime(640863396000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 640996452000000000L:
                            return new DateTime(640996452000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 641183940000000000L:
                            return new DateTime(641183940000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 641310948000000000L:
                            return new DateTime(641310948000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 641498436000000000L:
                            return new DateTime(641498436000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 641625444000000000L:
                            return new DateTime(641625444000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 641812932000000000L:
                            return new DateTime(641812932000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 641939940000000000L:
                            return new DateTime(641939940000000000L, DateTimeKind.Utc);
                        case long _ when ticks < 642127428000000000L:
                            return new DateTime(642127428000000000L, DateTimeKind.Utc);
                        default:
                            return new DateTime(642260484000000000L, DateTimeKind.Utc);
                    }
                // These three guards cover the last entries directly, without another nested
                // switch. An input of 642500000000000000 fails the first guard and returns
                // 642574980000000000.
                case long _ when ticks < 642441924000000000L:
                    return new DateTime(642441924000000000L, DateTimeKind.Utc);
                case long _ when ticks < 642574980000000000L:
                    return new DateTime(642574980000000000L, DateTimeKind.Utc);
                case long _ when ticks < 642756420000000000L:
                    return new DateTime(642756420000000000L, DateTimeKind.Utc);
                // Every tick count at or above 642756420000000000 reaches this default, including
                // values after 642815100000000000. For those later inputs the returned instant is
                // not after current, so the strict-greater rule of the guards above does not hold
                // here.
                default:
                    return new DateTime(642815100000000000L, DateTimeKind.Utc);
            }
        }

        /// <summary>
        /// Returns the cached UTC threshold list, building it through InitializeUtcThresholds on
        /// the first call. It uses double-checked locking: the unlocked null test keeps later calls
        /// off the lock, and the locked test stops two threads that both saw null from building the
        /// list twice. Every caller after the first build receives the same list reference.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // This fast path reads the field without holding the lock. Once the field is non-null,
            // no call takes the lock again.
            if (this._utcThresholds == null)
            {
                // Only one thread at a time can run the check-and-build below on this converter.
                // Any other caller that saw null waits here until the first build finishes.
                lock (this._lockUtcObj)
                {
                    // The second test is required because another thread may have built and stored
                    // the list while this one waited for the lock. Without it,
                    // InitializeUtcThresholds could run again and replace a list that callers
                    // already hold.
                    if (this._utcThresholds == null)
                    {
                        // The list is stored only after InitializeUtcThresholds returns, so other
                        // threads never see a field that is partly assigned. If that method
                        // throws, the field stays null and a later call tries the build again. If
                        // it returns null, the next call also builds again.
                        this._utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            // This read happens after either path, so it returns the list stored by this call or
            // by an earlier one.
            return this._utcThresholds;
        }
    }
}
