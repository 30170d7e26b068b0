/*
 * Converts instants between UTC and one zone's wall-clock time, and reports when that zone's
 * offset changes next. The three conversion members use only long literals. UtcToLocal and
 * GetNextDSTChange compare UTC ticks against ascending change instants. LocalToUtc compares
 * wall-clock ticks against those instants shifted by the offsets. GetNextDSTChange sends any
 * non-UTC input through LocalToUtc first. The two Initialize methods hold the same changes as
 * second counts paired with offset records, one list keyed by UTC and one by wall clock; for
 * example 4457034000 plus 58,064,688,000, times 10,000,000, gives the tick literal
 * 625217220000000000. Those lists and the info object are built on first request behind their own
 * locks, then reused.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Holds no conversion state. The three conversion members read only their argument and
    /// literals, so every instance returns the same answers. The only mutable state is the three
    /// lazily filled fields at the end, each with its own lock object.
    /// </summary>
    internal sealed class Converter168 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        #region Methods (4)

        /// <summary>
        /// Returns the literal "168" on every read. It is not derived from the threshold data or
        /// from TimeZoneName.
        /// </summary>
        public string TimeZoneId
        {
            get
            {
                return "168";
            }
        }

        /// <summary>
        /// Returns a fixed zone name. No member of this class reads it, and no conversion result
        /// depends on it.
        /// </summary>
        public string TimeZoneName
        {
            get
            {
                return "Europe/Stockholm";
            }
        }

        /// <summary>
        /// Ignores utc.Kind and returns Kind Unspecified, so a result passed to GetNextDSTChange is
        /// treated as a wall-clock reading and goes through LocalToUtc. The offset comes from the
        /// first bound the ticks fall below, so an instant equal to a bound already gets the later
        /// offset. Offsets are in 100 ns ticks: 36000000000 is 3600 s, 72000000000 is 7200 s,
        /// 36140000000 is 3614 s and 43320000000 is 4332 s. These are the same seconds as the
        /// TimeZoneOffset records. Input within one hour of DateTime.MaxValue makes the DateTime
        /// constructor throw ArgumentOutOfRangeException.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Compares raw ticks, so a Local-kind input is read as though it were UTC. No
            // conversion to universal time is done first.
            var ticks = utc.Ticks;
            // The tests form a two-level search. Each outer test picks a group of bounds, and that
            // group's inner tests run in ascending order, each relying on every earlier test
            // having failed. Moving a test or literal out of order sends some instants to the
            // wrong offset. This first group is irregular. Every later group starts where the
            // offset rises to 7200 s and holds five two-hour and five one-hour periods, ending on
            // a one-hour fall-through.
            if(ticks < 625217220000000000L)
            {
                // Before 592639156680000000 ticks the 4332 s offset applies. That bound is the
                // first UTC-list value 1199227668 plus 58,064,688,000, times 10,000,000. Example:
                // ticks 500000000000000000 become 500000043320000000.
                if(ticks < 592639156680000000L)
                {
                    return new DateTime(ticks + 43320000000L, DateTimeKind.Unspecified);
                }
                // Up to 599266043860000000 the offset is 3614 s. At that instant it drops by 14 s
                // to 3600 s, which is why LocalToUtc has a 14-second window just above this bound
                // plus one hour.
                if(ticks < 599266043860000000L)
                {
                    return new DateTime(ticks + 36140000000L, DateTimeKind.Unspecified);
                }
                // From 599266043860000000 to 604431000000000000 one hour is added. Example:
                // 600000000000000000 becomes 600036000000000000.
                if(ticks < 604431000000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                // A single two-hour period from 604431000000000000 to 604551132000000000, then one
                // hour again. Both ends are instants GetNextDSTChange can return, and LocalToUtc
                // has matching bounds two hours and one to two hours above them.
                if(ticks < 604551132000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                // Two one-hour periods meet at 624511260000000000, mirroring two consecutive 3600
                // s entries in the UTC list (4386438000 and 4394739600). Both branches add the
                // same amount, so the split changes no result. GetNextDSTChange skips this bound
                // and goes straight to 624594276000000000.
                if(ticks < 624511260000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 624594276000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                // From here the offset alternates: two hours from each rise to the next drop, then
                // one hour to the next rise. Example: 624700000000000000 is at or above
                // 624594276000000000 and below 624745476000000000, so it becomes
                // 624700072000000000.
                if(ticks < 624745476000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 624902724000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 625059972000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                // Ticks from 625059972000000000 up to 625217220000000000 reach this fall-through
                // and get one hour. The outer test has already excluded anything at or above
                // 625217220000000000, so nothing later can arrive here.
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Covers 625217220000000000 to 626795748000000000. The lower bound is the tick form of
            // UTC-list entry 4457034000. Example: 625300000000000000 passes the first inner test
            // and becomes 625300072000000000.
            if(ticks < 626795748000000000L)
            {
                if(ticks < 625374468000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 625531716000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 625688964000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 625846212000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 626009508000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 626166756000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 626324004000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 626481252000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 626638500000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                // Ticks from 626638500000000000 to just below 626795748000000000 land here with
                // one hour. The next outer test begins exactly at that upper bound, so there is no
                // gap or overlap between groups.
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Covers 626795748000000000 to 628374276000000000, lower bound matching UTC-list entry
            // 4614886800. Example: 627000000000000000 fails the first inner test, is below
            // 627110244000000000, and gets one hour: 627000036000000000.
            if(ticks < 628374276000000000L)
            {
                if(ticks < 626952996000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 627110244000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 627267492000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 627424740000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 627581988000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 627739236000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 627902532000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 628059780000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 628217028000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Covers 628374276000000000 to 629952804000000000, lower bound matching UTC-list entry
            // 4772739600. Two-hour spans here change length. From 629317764000000000 to
            // 629475012000000000 is 157,248,000,000,000 ticks, or 182 days. From
            // 629638308000000000 to 629819748000000000 is 181,440,000,000,000 ticks, or 210 days.
            // Example: 629700000000000000 first fits below 629819748000000000 and becomes
            // 629700072000000000.
            if(ticks < 629952804000000000L)
            {
                if(ticks < 628531524000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 628688772000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 628846020000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 629003268000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 629160516000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 629317764000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 629475012000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 629638308000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 629819748000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Covers 629952804000000000 to 631531332000000000, lower bound matching UTC-list entry
            // 4930592400. Example: 630500000000000000 fails the tests up to 630448740000000000, is
            // below 630581796000000000, and becomes 630500036000000000.
            if(ticks < 631531332000000000L)
            {
                if(ticks < 630134244000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 630267300000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 630448740000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 630581796000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 630769284000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 630896292000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 631083780000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 631210788000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 631398276000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Covers 631531332000000000 to 633103812000000000, lower bound matching UTC-list entry
            // 5088445200. Example: 631600000000000000 is below the first inner bound
            // 631712772000000000 and becomes 631600072000000000.
            if(ticks < 633103812000000000L)
            {
                if(ticks < 631712772000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 631845828000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 632027268000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 632160324000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 632347812000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 632474820000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 632662308000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 632789316000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 632976804000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Covers 633103812000000000 to 634682340000000000, lower bound matching UTC-list entry
            // 5245693200. Example: 634000000000000000 first fits below 634053348000000000, a
            // one-hour branch, and becomes 634000036000000000.
            if(ticks < 634682340000000000L)
            {
                if(ticks < 633291300000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 633424356000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 633605796000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 633738852000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 633920292000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 634053348000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 634240836000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 634367844000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 634555332000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Covers 634682340000000000 to 636260868000000000, lower bound matching UTC-list entry
            // 5403546000. Example: 635900000000000000 fails every test up to 635813316000000000,
            // is below 635946372000000000, and becomes 635900036000000000.
            if(ticks < 636260868000000000L)
            {
                if(ticks < 634869828000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 635002884000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 635184324000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 635317380000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 635498820000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 635631876000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 635813316000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 635946372000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 636133860000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Covers 636260868000000000 to 637839396000000000, lower bound matching UTC-list entry
            // 5561398800. Example: 636300000000000000 is below the first inner bound
            // 636448356000000000 and becomes 636300072000000000.
            if(ticks < 637839396000000000L)
            {
                if(ticks < 636448356000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 636575364000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 636762852000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 636895908000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 637077348000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 637210404000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 637391844000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 637524900000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 637712388000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Covers 637839396000000000 to 639417924000000000, lower bound matching UTC-list entry
            // 5719251600. Example: 638700000000000000 first fits below 638788932000000000, a
            // one-hour branch, and becomes 638700036000000000.
            if(ticks < 639417924000000000L)
            {
                if(ticks < 638026884000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 638153892000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 638341380000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 638474436000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 638655876000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 638788932000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 638970372000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 639103428000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 639284868000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Covers 639417924000000000 to 640996452000000000, lower bound matching UTC-list entry
            // 5877104400. Example: 640300000000000000 first fits below 640367460000000000 and
            // becomes 640300036000000000.
            if(ticks < 640996452000000000L)
            {
                if(ticks < 639605412000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 639732420000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 639919908000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 640046916000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 640234404000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 640367460000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 640548900000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 640681956000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 640863396000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Covers 640996452000000000 to 642574980000000000, lower bound matching UTC-list entry
            // 6034957200. Example: 642200000000000000 fails the tests up to 642127428000000000, is
            // below 642260484000000000, and becomes 642200036000000000.
            if(ticks < 642574980000000000L)
            {
                if(ticks < 641183940000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 641310948000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 641498436000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 641625444000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 641812932000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 641939940000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 642127428000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 642260484000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if(ticks < 642441924000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            // The last two-hour period runs from 642574980000000000 (UTC-list 6192810000) to
            // 642756420000000000 (UTC-list 6210954000). It has no group of its own because it is
            // the only bound left.
            if(ticks < 642756420000000000L)
            {
                return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
            }
            // Every instant at or after 642756420000000000 gets one hour, however late. The final
            // UTC-list entry, 6216822000, is 642815100000000000 ticks and produces no split here.
            return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Reverse mapping from a wall-clock reading in this zone to UTC. local.Kind is ignored,
        /// and the result always has Kind Utc. The bounds are the local-list thresholds, each a UTC
        /// bound shifted by an offset, so they never equal the bounds in UtcToLocal. Two kinds of
        /// reading need a choice. In the hour the clock skips in spring, readings take −1 h and so
        /// land after the change. In the hour repeated in autumn, readings take −2 h and so land on
        /// the first pass. A result below zero ticks is clamped to DateTime.MinValue.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Searches the wall-clock ticks on three levels: one split, then groups, then each
            // group's tests in ascending order. A rise at UTC instant X shows up as one bound at X
            // plus two hours, below which one hour is subtracted. A drop at UTC instant Y shows up
            // as bounds at Y plus one hour and Y plus two hours, both subtracting two hours. Where
            // a group edge falls there, the two may be merged into one branch or split across
            // groups.
            var ticks = local.Ticks;
            // Splits at 634240908000000000, the drop 634240836000000000 plus two hours. Readings
            // below go through the nested groups and readings at or above through the flat groups
            // that follow. Each group assumes this test has already run.
            if(ticks < 634240908000000000L)
            {
                // Covers the early, irregular changes up to 624745548000000000, which is the
                // 624745476000000000 drop plus two hours. Because the group ends on that later
                // bound, the hour repeated after that drop falls into this group's last branch
                // together with the summer readings before it.
                if(ticks < 624745548000000000L)
                {
                    // 592639192820000000 is the local-list value 1199231282, which is the UTC
                    // bound 592639156680000000 plus 3614 s, the offset that follows. Math.Max
                    // keeps readings below 43320000000 ticks from going negative, which the
                    // DateTime constructor rejects with ArgumentOutOfRangeException;
                    // DateTime.MinValue maps to DateTime.MinValue with Kind Utc. Wall-clock
                    // readings from this bound up to the UTC bound plus 4332 s occur twice. The
                    // next test takes them and subtracts 3614 s.
                    if(ticks < 592639192820000000L)
                    {
                        return new DateTime(Math.Max(ticks - 43320000000L, 0L), DateTimeKind.Utc);
                    }
                    // Readings up to 599266079860000000 take 3614 s. That is local-list
                    // 1861919986, the end of the 3614 s period plus one hour. Example:
                    // 595000000000000000 becomes 594999963860000000.
                    if(ticks < 599266079860000000L)
                    {
                        return new DateTime(ticks - 36140000000L, DateTimeKind.Utc);
                    }
                    // The 14 s from 599266079860000000 to 599266080000000000 occur twice on the
                    // wall clock, once before and once after the drop from 3614 s to 3600 s. They
                    // match the two-offset local entry 1861920000. Subtracting 3614 s puts them on
                    // the first pass: 599266079900000000 becomes 599266043760000000, just before
                    // 599266043860000000.
                    if(ticks < 599266080000000000L)
                    {
                        return new DateTime(ticks - 36140000000L, DateTimeKind.Utc);
                    }
                    // 604431072000000000 is the rise at 604431000000000000 plus two hours. A
                    // reading in the skipped hour, such as 604431054000000000, loses one hour and
                    // becomes 604431018000000000, which is after the rise. UtcToLocal then shows
                    // it as 604431090000000000.
                    if(ticks < 604431072000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    // 604551168000000000 is the drop at 604551132000000000 plus one hour, the end
                    // of readings that occur only once in that summer. Example: 604500000000000000
                    // loses two hours and becomes 604499928000000000.
                    if(ticks < 604551168000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    // Up to the drop plus two hours, 604551204000000000, readings occur twice and
                    // still lose two hours, so they land on the first pass. Example:
                    // 604551186000000000 becomes 604551114000000000, before 604551132000000000.
                    if(ticks < 604551204000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    // 624511296000000000 is 624511260000000000 plus one hour. The offset is 3600 s
                    // on both sides, so this test and the next subtract the same amount and only
                    // mirror the two 3600 s local entries.
                    if(ticks < 624511296000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    // 624594348000000000 is the rise at 624594276000000000 plus two hours.
                    // Readings below it, including the skipped hour from 624594312000000000, lose
                    // one hour, so 624594312000000000 maps to the rise instant itself.
                    if(ticks < 624594348000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    // Readings from 624594348000000000 to 624745548000000000 lose two hours. This
                    // also covers the hour repeated after the 624745476000000000 drop:
                    // 624745530000000000 becomes 624745458000000000, before the drop. UtcToLocal
                    // maps that back to 624745530000000000, so the round trip holds.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                // Covers 624745548000000000 to 625846284000000000, the rise at 625846212000000000
                // plus two hours. Example: 625000000000000000 is below 625060008000000000 and
                // becomes 624999928000000000, which UtcToLocal turns back into 625000000000000000.
                if(ticks < 625846284000000000L)
                {
                    if(ticks < 624902796000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    // 625060008000000000 and 625060044000000000 are the drop at 625059972000000000
                    // plus one and plus two hours. They match local-list entries 4441312800 and
                    // 4441316400. Both branches subtract two hours, so the split only mirrors the
                    // list's single-offset and two-offset entries.
                    if(ticks < 625060008000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 625060044000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 625217292000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 625374504000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 625374540000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 625531788000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 625689000000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 625689036000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    // Readings from 625689036000000000 up to the group end 625846284000000000 lose
                    // one hour. That range covers the one-hour season and the hour skipped at the
                    // 625846212000000000 rise.
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                // Covers 625846284000000000 to 626953032000000000. The upper bound is the drop at
                // 626952996000000000 plus one hour, so the second half of that drop's pair opens
                // the next group. Example: 626500000000000000 first fits below 626638536000000000
                // and becomes 626499928000000000.
                if(ticks < 626953032000000000L)
                {
                    if(ticks < 626009544000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 626009580000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 626166828000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 626324040000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 626324076000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 626481324000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 626638536000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 626638572000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 626795820000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    // Readings from 626795820000000000 to 626953032000000000 lose two hours. The
                    // hour repeated after the 626952996000000000 drop starts exactly at the upper
                    // bound and is taken by the next group's first test.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                // Covers 626953032000000000 to 627902604000000000, the drop at 627902532000000000
                // plus two hours. Its first test finishes the pair the previous group began.
                // Example: 627000000000000000 is below 627110316000000000 and becomes
                // 626999964000000000.
                if(ticks < 627902604000000000L)
                {
                    if(ticks < 626953068000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 627110316000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 627267528000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 627267564000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 627424812000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 627582024000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 627582060000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 627739308000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    // Readings from 627739308000000000 to 627902604000000000 lose two hours. That
                    // range includes the hour repeated after the 627902532000000000 drop, so those
                    // readings land on the first pass.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                // Covers 627902604000000000 to 629003340000000000, the rise at 629003268000000000
                // plus two hours. Example: 628400000000000000 fails the tests up to
                // 628374348000000000, is below 628531560000000000, and becomes 628399928000000000.
                if(ticks < 629003340000000000L)
                {
                    if(ticks < 628059852000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 628217064000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 628217100000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 628374348000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 628531560000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 628531596000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 628688844000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 628846056000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 628846092000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    // Readings from 628846092000000000 to 629003340000000000 lose one hour. That
                    // range covers the winter readings and the hour skipped at the
                    // 629003268000000000 rise.
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                // Covers 629003340000000000 to 630134280000000000, the drop at 630134244000000000
                // plus one hour. Example: 629700000000000000 first fits below 629819784000000000
                // and becomes 629699928000000000.
                if(ticks < 630134280000000000L)
                {
                    if(ticks < 629160552000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 629160588000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 629317836000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 629475048000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 629475084000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 629638380000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 629819784000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 629819820000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 629952876000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    // Readings from 629952876000000000 to 630134280000000000 lose two hours. The
                    // hour repeated after the 630134244000000000 drop begins at the upper bound
                    // and is handled by the next group's first test.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                // Covers 630134280000000000 to 631083852000000000, the drop at 631083780000000000
                // plus two hours. Example: 630500000000000000 first fits below 630581868000000000
                // and becomes 630499964000000000; UtcToLocal gives 630500000000000000 back.
                if(ticks < 631083852000000000L)
                {
                    if(ticks < 630134316000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 630267372000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 630448776000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 630448812000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 630581868000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 630769320000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 630769356000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 630896364000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    // Readings from 630896364000000000 to 631083852000000000 lose two hours,
                    // including the hour repeated after the 631083780000000000 drop.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                // Covers 631083852000000000 to 632160396000000000, the rise at 632160324000000000
                // plus two hours. Example: 631600000000000000 fails the tests up to
                // 631531404000000000, is below 631712808000000000, and becomes 631599928000000000.
                if(ticks < 632160396000000000L)
                {
                    if(ticks < 631210860000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 631398312000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 631398348000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 631531404000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 631712808000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 631712844000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 631845900000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 632027304000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 632027340000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    // Readings from 632027340000000000 to 632160396000000000 lose one hour. That
                    // range covers the winter and the hour skipped at the 632160324000000000 rise.
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                // Covers 632160396000000000 to 633291336000000000, the drop at 633291300000000000
                // plus one hour. Example: 633000000000000000 first fits below 633103884000000000
                // and becomes 632999964000000000.
                if(ticks < 633291336000000000L)
                {
                    if(ticks < 632347848000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 632347884000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 632474892000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 632662344000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 632662380000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 632789388000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 632976840000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 632976876000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    if(ticks < 633103884000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    // Readings from 633103884000000000 to 633291336000000000 lose two hours. The
                    // repeated hour after 633291300000000000 starts at the upper bound.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                // These tests are not wrapped in a group. Having failed every group test above,
                // the ticks are known to be at least 633291336000000000 and below the
                // 634240908000000000 split. This first test finishes the pair left open by the
                // previous group. Example: 634000000000000000 first fits below 634053420000000000
                // and becomes 633999964000000000.
                if(ticks < 633291372000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 633424428000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                if(ticks < 633605832000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 633605868000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 633738924000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                if(ticks < 633920328000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 633920364000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 634053420000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                // Readings from 634053420000000000 up to the split at 634240908000000000 lose two
                // hours. That range includes the hour repeated after the 634240836000000000 drop.
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            // Covers 634240908000000000 to 635317452000000000, the rise at 635317380000000000 plus
            // two hours. Example: 634600000000000000 first fits below 634682412000000000 and
            // becomes 634599964000000000.
            if(ticks < 635317452000000000L)
            {
                if(ticks < 634367916000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                if(ticks < 634555368000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 634555404000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 634682412000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                if(ticks < 634869864000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 634869900000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 635002956000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                if(ticks < 635184360000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 635184396000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            }
            // Covers 635317452000000000 to 636448392000000000, the drop at 636448356000000000 plus
            // one hour; the next group's first test finishes that pair. Example:
            // 635900000000000000 first fits below 635946444000000000 and becomes
            // 635899964000000000.
            if(ticks < 636448392000000000L)
            {
                if(ticks < 635498856000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 635498892000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 635631948000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                if(ticks < 635813352000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 635813388000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 635946444000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                if(ticks < 636133896000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 636133932000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 636260940000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            // Covers 636448392000000000 to 637391916000000000, the drop at 637391844000000000 plus
            // two hours. Example: 637000000000000000 first fits below 637077384000000000 and
            // becomes 636999928000000000.
            if(ticks < 637391916000000000L)
            {
                if(ticks < 636448428000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 636575436000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                if(ticks < 636762888000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 636762924000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 636895980000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                if(ticks < 637077384000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 637077420000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 637210476000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            // Covers 637391916000000000 to 638474508000000000, the rise at 638474436000000000 plus
            // two hours. Example: 638000000000000000 first fits below 638026920000000000 and
            // becomes 637999928000000000.
            if(ticks < 638474508000000000L)
            {
                if(ticks < 637524972000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                if(ticks < 637712424000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 637712460000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 637839468000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                if(ticks < 638026920000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 638026956000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 638153964000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                if(ticks < 638341416000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 638341452000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            }
            // Covers 638474508000000000 to 639605448000000000, the drop at 639605412000000000 plus
            // one hour. Example: 638700000000000000 first fits below 638789004000000000 and
            // becomes 638699964000000000.
            if(ticks < 639605448000000000L)
            {
                if(ticks < 638655912000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 638655948000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 638789004000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                if(ticks < 638970408000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 638970444000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 639103500000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                if(ticks < 639284904000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 639284940000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 639417996000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            // Covers 639605448000000000 to 640548972000000000, the drop at 640548900000000000 plus
            // two hours. Example: 640300000000000000 first fits below 640367532000000000 and
            // becomes 640299964000000000.
            if(ticks < 640548972000000000L)
            {
                if(ticks < 639605484000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 639732492000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                if(ticks < 639919944000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 639919980000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 640046988000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                if(ticks < 640234440000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 640234476000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 640367532000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            // Covers 640548972000000000 to 641625516000000000, the rise at 641625444000000000 plus
            // two hours. Example: 641000000000000000 first fits below 641183976000000000 and
            // becomes 640999928000000000.
            if(ticks < 641625516000000000L)
            {
                if(ticks < 640682028000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                if(ticks < 640863432000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 640863468000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 640996524000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                if(ticks < 641183976000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 641184012000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 641311020000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                if(ticks < 641498472000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 641498508000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            }
            // Covers 641625516000000000 to 642756456000000000, the drop at 642756420000000000 plus
            // one hour. Example: 642200000000000000 first fits below 642260556000000000 and
            // becomes 642199964000000000.
            if(ticks < 642756456000000000L)
            {
                if(ticks < 641812968000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 641813004000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 641940012000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                if(ticks < 642127464000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 642127500000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 642260556000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                if(ticks < 642441960000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 642441996000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                if(ticks < 642575052000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            // Finishes the last repeated pair: readings from 642756456000000000 to
            // 642756492000000000 still lose two hours. Every later reading loses one hour, with no
            // further bound, matching UtcToLocal's last branch.
            if(ticks < 642756492000000000L)
            {
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns, with Kind Utc, the first listed change instant strictly after the input; an
        /// input exactly on a change gets the following one. The instants returned are UtcToLocal
        /// bounds where the added amount changes, including the 4332 s to 3614 s and 3614 s to 3600
        /// s changes. The 624511260000000000 split between two one-hour periods is never returned.
        /// The groups here are cut at drops rather than at rises as in UtcToLocal, so the two
        /// methods' groupings do not line up.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Local and Unspecified are both treated as this zone's wall clock, not the machine's
            // local time. A reading in a repeated hour therefore counts from its first pass, and
            // one in a skipped hour from just after the rise.
            if(current.Kind != DateTimeKind.Utc)
            {
                // The cast is required because LocalToUtc is an explicit interface implementation,
                // which can only be called through the interface type.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            // Example: 624600000000000000 fails every test up to 624594276000000000, is below
            // 624745476000000000, and gets that drop. An input of exactly 624745476000000000 gets
            // 624902724000000000 instead.
            var ticks = current.Ticks;
            if(ticks < 625374468000000000L)
            {
                // Any instant before 592639156680000000, however early, including
                // DateTime.MinValue, gets that first change.
                if(ticks < 592639156680000000L)
                {
                    return new DateTime(592639156680000000L, DateTimeKind.Utc);
                }
                if(ticks < 599266043860000000L)
                {
                    return new DateTime(599266043860000000L, DateTimeKind.Utc);
                }
                if(ticks < 604431000000000000L)
                {
                    return new DateTime(604431000000000000L, DateTimeKind.Utc);
                }
                if(ticks < 604551132000000000L)
                {
                    return new DateTime(604551132000000000L, DateTimeKind.Utc);
                }
                // Instants from 604551132000000000 up to 624594276000000000 all get
                // 624594276000000000, passing over 624511260000000000 because the offset does not
                // change there.
                if(ticks < 624594276000000000L)
                {
                    return new DateTime(624594276000000000L, DateTimeKind.Utc);
                }
                if(ticks < 624745476000000000L)
                {
                    return new DateTime(624745476000000000L, DateTimeKind.Utc);
                }
                if(ticks < 624902724000000000L)
                {
                    return new DateTime(624902724000000000L, DateTimeKind.Utc);
                }
                if(ticks < 625059972000000000L)
                {
                    return new DateTime(625059972000000000L, DateTimeKind.Utc);
                }
                if(ticks < 625217220000000000L)
                {
                    return new DateTime(625217220000000000L, DateTimeKind.Utc);
                }
                // Ticks from 625217220000000000 to 625374468000000000 get the group's own upper
                // bound. Every group ends this way, so each outer bound also serves as an answer.
                return new DateTime(625374468000000000L, DateTimeKind.Utc);
            }
            // Covers 625374468000000000 to 626952996000000000. Example: 626000000000000000 fails
            // the tests up to 625846212000000000, is below 626009508000000000, and gets
            // 626009508000000000.
            if(ticks < 626952996000000000L)
            {
                if(ticks < 625531716000000000L)
                {
                    return new DateTime(625531716000000000L, DateTimeKind.Utc);
                }
                if(ticks < 625688964000000000L)
                {
                    return new DateTime(625688964000000000L, DateTimeKind.Utc);
                }
                if(ticks < 625846212000000000L)
                {
                    return new DateTime(625846212000000000L, DateTimeKind.Utc);
                }
                if(ticks < 626009508000000000L)
                {
                    return new DateTime(626009508000000000L, DateTimeKind.Utc);
                }
                if(ticks < 626166756000000000L)
                {
                    return new DateTime(626166756000000000L, DateTimeKind.Utc);
                }
                if(ticks < 626324004000000000L)
                {
                    return new DateTime(626324004000000000L, DateTimeKind.Utc);
                }
                if(ticks < 626481252000000000L)
                {
                    return new DateTime(626481252000000000L, DateTimeKind.Utc);
                }
                if(ticks < 626638500000000000L)
                {
                    return new DateTime(626638500000000000L, DateTimeKind.Utc);
                }
                if(ticks < 626795748000000000L)
                {
                    return new DateTime(626795748000000000L, DateTimeKind.Utc);
                }
                return new DateTime(626952996000000000L, DateTimeKind.Utc);
            }
            // Covers 626952996000000000 to 628531524000000000. Example: 627800000000000000 fails
            // the tests up to 627739236000000000 and gets 627902532000000000, the next drop.
            if(ticks < 628531524000000000L)
            {
                if(ticks < 627110244000000000L)
                {
                    return new DateTime(627110244000000000L, DateTimeKind.Utc);
                }
                if(ticks < 627267492000000000L)
                {
                    return new DateTime(627267492000000000L, DateTimeKind.Utc);
                }
                if(ticks < 627424740000000000L)
                {
                    return new DateTime(627424740000000000L, DateTimeKind.Utc);
                }
                if(ticks < 627581988000000000L)
                {
                    return new DateTime(627581988000000000L, DateTimeKind.Utc);
                }
                if(ticks < 627739236000000000L)
                {
                    return new DateTime(627739236000000000L, DateTimeKind.Utc);
                }
                if(ticks < 627902532000000000L)
                {
                    return new DateTime(627902532000000000L, DateTimeKind.Utc);
                }
                if(ticks < 628059780000000000L)
                {
                    return new DateTime(628059780000000000L, DateTimeKind.Utc);
                }
                if(ticks < 628217028000000000L)
                {
                    return new DateTime(628217028000000000L, DateTimeKind.Utc);
                }
                if(ticks < 628374276000000000L)
                {
                    return new DateTime(628374276000000000L, DateTimeKind.Utc);
                }
                return new DateTime(628531524000000000L, DateTimeKind.Utc);
            }
            // Covers 628531524000000000 to 630134244000000000. Example: 629700000000000000 fails
            // the tests up to 629638308000000000 and gets 629819748000000000.
            if(ticks < 630134244000000000L)
            {
                if(ticks < 628688772000000000L)
                {
                    return new DateTime(628688772000000000L, DateTimeKind.Utc);
                }
                if(ticks < 628846020000000000L)
                {
                    return new DateTime(628846020000000000L, DateTimeKind.Utc);
                }
                if(ticks < 629003268000000000L)
                {
                    return new DateTime(629003268000000000L, DateTimeKind.Utc);
                }
                if(ticks < 629160516000000000L)
                {
                    return new DateTime(629160516000000000L, DateTimeKind.Utc);
                }
                if(ticks < 629317764000000000L)
                {
                    return new DateTime(629317764000000000L, DateTimeKind.Utc);
                }
                if(ticks < 629475012000000000L)
                {
                    return new DateTime(629475012000000000L, DateTimeKind.Utc);
                }
                if(ticks < 629638308000000000L)
                {
                    return new DateTime(629638308000000000L, DateTimeKind.Utc);
                }
                if(ticks < 629819748000000000L)
                {
                    return new DateTime(629819748000000000L, DateTimeKind.Utc);
                }
                if(ticks < 629952804000000000L)
                {
                    return new DateTime(629952804000000000L, DateTimeKind.Utc);
                }
                return new DateTime(630134244000000000L, DateTimeKind.Utc);
            }
            // Covers 630134244000000000 to 631712772000000000. Example: 630500000000000000 fails
            // the tests up to 630448740000000000 and gets 630581796000000000.
            if(ticks < 631712772000000000L)
            {
                if(ticks < 630267300000000000L)
                {
                    return new DateTime(630267300000000000L, DateTimeKind.Utc);
                }
                if(ticks < 630448740000000000L)
                {
                    return new DateTime(630448740000000000L, DateTimeKind.Utc);
                }
                if(ticks < 630581796000000000L)
                {
                    return new DateTime(630581796000000000L, DateTimeKind.Utc);
                }
                if(ticks < 630769284000000000L)
                {
                    return new DateTime(630769284000000000L, DateTimeKind.Utc);
                }
                if(ticks < 630896292000000000L)
                {
                    return new DateTime(630896292000000000L, DateTimeKind.Utc);
                }
                if(ticks < 631083780000000000L)
                {
                    return new DateTime(631083780000000000L, DateTimeKind.Utc);
                }
                if(ticks < 631210788000000000L)
                {
                    return new DateTime(631210788000000000L, DateTimeKind.Utc);
                }
                if(ticks < 631398276000000000L)
                {
                    return new DateTime(631398276000000000L, DateTimeKind.Utc);
                }
                if(ticks < 631531332000000000L)
                {
                    return new DateTime(631531332000000000L, DateTimeKind.Utc);
                }
                return new DateTime(631712772000000000L, DateTimeKind.Utc);
            }
            // Covers 631712772000000000 to 633291300000000000. Example: 632500000000000000 fails
            // the tests up to 632474820000000000 and gets 632662308000000000.
            if(ticks < 633291300000000000L)
            {
                if(ticks < 631845828000000000L)
                {
                    return new DateTime(631845828000000000L, DateTimeKind.Utc);
                }
                if(ticks < 632027268000000000L)
                {
                    return new DateTime(632027268000000000L, DateTimeKind.Utc);
                }
                if(ticks < 632160324000000000L)
                {
                    return new DateTime(632160324000000000L, DateTimeKind.Utc);
                }
                if(ticks < 632347812000000000L)
                {
                    return new DateTime(632347812000000000L, DateTimeKind.Utc);
                }
                if(ticks < 632474820000000000L)
                {
                    return new DateTime(632474820000000000L, DateTimeKind.Utc);
                }
                if(ticks < 632662308000000000L)
                {
                    return new DateTime(632662308000000000L, DateTimeKind.Utc);
                }
                if(ticks < 632789316000000000L)
                {
                    return new DateTime(632789316000000000L, DateTimeKind.Utc);
                }
                if(ticks < 632976804000000000L)
                {
                    return new DateTime(632976804000000000L, DateTimeKind.Utc);
                }
                if(ticks < 633103812000000000L)
                {
                    return new DateTime(633103812000000000L, DateTimeKind.Utc);
                }
                return new DateTime(633291300000000000L, DateTimeKind.Utc);
            }
            // Covers 633291300000000000 to 634869828000000000. Example: 634000000000000000 fails
            // the tests up to 633920292000000000 and gets 634053348000000000.
            if(ticks < 634869828000000000L)
            {
                if(ticks < 633424356000000000L)
                {
                    return new DateTime(633424356000000000L, DateTimeKind.Utc);
                }
                if(ticks < 633605796000000000L)
                {
                    return new DateTime(633605796000000000L, DateTimeKind.Utc);
                }
                if(ticks < 633738852000000000L)
                {
                    return new DateTime(633738852000000000L, DateTimeKind.Utc);
                }
                if(ticks < 633920292000000000L)
                {
                    return new DateTime(633920292000000000L, DateTimeKind.Utc);
                }
                if(ticks < 634053348000000000L)
                {
                    return new DateTime(634053348000000000L, DateTimeKind.Utc);
                }
                if(ticks < 634240836000000000L)
                {
                    return new DateTime(634240836000000000L, DateTimeKind.Utc);
                }
                if(ticks < 634367844000000000L)
                {
                    return new DateTime(634367844000000000L, DateTimeKind.Utc);
                }
                if(ticks < 634555332000000000L)
                {
                    return new DateTime(634555332000000000L, DateTimeKind.Utc);
                }
                if(ticks < 634682340000000000L)
                {
                    return new DateTime(634682340000000000L, DateTimeKind.Utc);
                }
                return new DateTime(634869828000000000L, DateTimeKind.Utc);
            }
            // Covers 634869828000000000 to 636448356000000000. Example: 635900000000000000 fails
            // the tests up to 635813316000000000 and gets 635946372000000000.
            if(ticks < 636448356000000000L)
            {
                if(ticks < 635002884000000000L)
                {
                    return new DateTime(635002884000000000L, DateTimeKind.Utc);
                }
                if(ticks < 635184324000000000L)
                {
                    return new DateTime(635184324000000000L, DateTimeKind.Utc);
                }
                if(ticks < 635317380000000000L)
                {
                    return new DateTime(635317380000000000L, DateTimeKind.Utc);
                }
                if(ticks < 635498820000000000L)
                {
                    return new DateTime(635498820000000000L, DateTimeKind.Utc);
                }
                if(ticks < 635631876000000000L)
                {
                    return new DateTime(635631876000000000L, DateTimeKind.Utc);
                }
                if(ticks < 635813316000000000L)
                {
                    return new DateTime(635813316000000000L, DateTimeKind.Utc);
                }
                if(ticks < 635946372000000000L)
                {
                    return new DateTime(635946372000000000L, DateTimeKind.Utc);
                }
                if(ticks < 636133860000000000L)
                {
                    return new DateTime(636133860000000000L, DateTimeKind.Utc);
                }
                if(ticks < 636260868000000000L)
                {
                    return new DateTime(636260868000000000L, DateTimeKind.Utc);
                }
                return new DateTime(636448356000000000L, DateTimeKind.Utc);
            }
            // Covers 636448356000000000 to 638026884000000000. Example: 637000000000000000 fails
            // the tests up to 636895908000000000 and gets 637077348000000000.
            if(ticks < 638026884000000000L)
            {
                if(ticks < 636575364000000000L)
                {
                    return new DateTime(636575364000000000L, DateTimeKind.Utc);
                }
                if(ticks < 636762852000000000L)
                {
                    return new DateTime(636762852000000000L, DateTimeKind.Utc);
                }
                if(ticks < 636895908000000000L)
                {
                    return new DateTime(636895908000000000L, DateTimeKind.Utc);
                }
                if(ticks < 637077348000000000L)
                {
                    return new DateTime(637077348000000000L, DateTimeKind.Utc);
                }
                if(ticks < 637210404000000000L)
                {
                    return new DateTime(637210404000000000L, DateTimeKind.Utc);
                }
                if(ticks < 637391844000000000L)
                {
                    return new DateTime(637391844000000000L, DateTimeKind.Utc);
                }
                if(ticks < 637524900000000000L)
                {
                    return new DateTime(637524900000000000L, DateTimeKind.Utc);
                }
                if(ticks < 637712388000000000L)
                {
                    return new DateTime(637712388000000000L, DateTimeKind.Utc);
                }
                if(ticks < 637839396000000000L)
                {
                    return new DateTime(637839396000000000L, DateTimeKind.Utc);
                }
                return new DateTime(638026884000000000L, DateTimeKind.Utc);
            }
            // Covers 638026884000000000 to 639605412000000000. Example: 638700000000000000 fails
            // the tests up to 638655876000000000 and gets 638788932000000000.
            if(ticks < 639605412000000000L)
            {
                if(ticks < 638153892000000000L)
                {
                    return new DateTime(638153892000000000L, DateTimeKind.Utc);
                }
                if(ticks < 638341380000000000L)
                {
                    return new DateTime(638341380000000000L, DateTimeKind.Utc);
                }
                if(ticks < 638474436000000000L)
                {
                    return new DateTime(638474436000000000L, DateTimeKind.Utc);
                }
                if(ticks < 638655876000000000L)
                {
                    return new DateTime(638655876000000000L, DateTimeKind.Utc);
                }
                if(ticks < 638788932000000000L)
                {
                    return new DateTime(638788932000000000L, DateTimeKind.Utc);
                }
                if(ticks < 638970372000000000L)
                {
                    return new DateTime(638970372000000000L, DateTimeKind.Utc);
                }
                if(ticks < 639103428000000000L)
                {
                    return new DateTime(639103428000000000L, DateTimeKind.Utc);
                }
                if(ticks < 639284868000000000L)
                {
                    return new DateTime(639284868000000000L, DateTimeKind.Utc);
                }
                if(ticks < 639417924000000000L)
                {
                    return new DateTime(639417924000000000L, DateTimeKind.Utc);
                }
                return new DateTime(639605412000000000L, DateTimeKind.Utc);
            }
            // Covers 639605412000000000 to 641183940000000000. Example: 640300000000000000 fails
            // the tests up to 640234404000000000 and gets 640367460000000000.
            if(ticks < 641183940000000000L)
            {
                if(ticks < 639732420000000000L)
                {
                    return new DateTime(639732420000000000L, DateTimeKind.Utc);
                }
                if(ticks < 639919908000000000L)
                {
                    return new DateTime(639919908000000000L, DateTimeKind.Utc);
                }
                if(ticks < 640046916000000000L)
                {
                    return new DateTime(640046916000000000L, DateTimeKind.Utc);
                }
                if(ticks < 640234404000000000L)
                {
                    return new DateTime(640234404000000000L, DateTimeKind.Utc);
                }
                if(ticks < 640367460000000000L)
                {
                    return new DateTime(640367460000000000L, DateTimeKind.Utc);
                }
                if(ticks < 640548900000000000L)
                {
                    return new DateTime(640548900000000000L, DateTimeKind.Utc);
                }
                if(ticks < 640681956000000000L)
                {
                    return new DateTime(640681956000000000L, DateTimeKind.Utc);
                }
                if(ticks < 640863396000000000L)
                {
                    return new DateTime(640863396000000000L, DateTimeKind.Utc);
                }
                if(ticks < 640996452000000000L)
                {
                    return new DateTime(640996452000000000L, DateTimeKind.Utc);
                }
                return new DateTime(641183940000000000L, DateTimeKind.Utc);
            }
            // Covers 641183940000000000 to 642756420000000000. Example: 642200000000000000 fails
            // the tests up to 642127428000000000 and gets 642260484000000000.
            if(ticks < 642756420000000000L)
            {
                if(ticks < 641310948000000000L)
                {
                    return new DateTime(641310948000000000L, DateTimeKind.Utc);
                }
                if(ticks < 641498436000000000L)
                {
                    return new DateTime(641498436000000000L, DateTimeKind.Utc);
                }
                if(ticks < 641625444000000000L)
                {
                    return new DateTime(641625444000000000L, DateTimeKind.Utc);
                }
                if(ticks < 641812932000000000L)
                {
                    return new DateTime(641812932000000000L, DateTimeKind.Utc);
                }
                if(ticks < 641939940000000000L)
                {
                    return new DateTime(641939940000000000L, DateTimeKind.Utc);
                }
                if(ticks < 642127428000000000L)
                {
                    return new DateTime(642127428000000000L, DateTimeKind.Utc);
                }
                if(ticks < 642260484000000000L)
                {
                    return new DateTime(642260484000000000L, DateTimeKind.Utc);
                }
                if(ticks < 642441924000000000L)
                {
                    return new DateTime(642441924000000000L, DateTimeKind.Utc);
                }
                if(ticks < 642574980000000000L)
                {
                    return new DateTime(642574980000000000L, DateTimeKind.Utc);
                }
                return new DateTime(642756420000000000L, DateTimeKind.Utc);
            }
            // Every input from 642756420000000000 on, however late, gets this one fixed instant.
            // It is the final UTC-list entry 6216822000 in tick form, and UtcToLocal adds one hour
            // on both sides of it.
            return new DateTime(642815100000000000L, DateTimeKind.Utc);
        }

        #endregion Methods

        #region Private Fields (6)

        /// <summary>
        /// Builds the UTC-keyed list in ascending order. Each entry pairs a second count with the
        /// offset in force up to it; for example, 1199227668 with 4332 s ends where UtcToLocal
        /// stops adding 43320000000 ticks. Adding 58,064,688,000 and multiplying by 10,000,000
        /// gives the matching tick literal. Nothing computes one set of literals from the other, so
        /// they stay in step only if both are edited together.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // The list exists only inside this call and leaves it wrapped in a ReadOnlyCollection,
            // so no caller can add or remove entries through the result.
            var thresholds = new List<ITimeZoneThreshold>();
            // A new offsets list is made for every entry, so no two thresholds are handed the same
            // list object.
            var offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(4332, "LMT")
                );
            // 1199227668 + 58,064,688,000 = 59,263,915,668 s, which is 592639156680000000 ticks,
            // the first bound in UtcToLocal and GetNextDSTChange.
            ITimeZoneThreshold thold = new TimeZoneThreshold(1199227668L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3614, "SET")
                );
            // 1861916386 maps to 599266043860000000. After it the offset is 3600 s, 14 s less than
            // the 3614 s recorded here.
            thold = new TimeZoneThreshold(1861916386L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            // 2378412000 maps to 604431000000000000, where the offset rises from 3600 s to 7200 s.
            thold = new TimeZoneThreshold(2378412000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            // The only two-hour entry before the regular alternation: 2390425200 maps to
            // 604551132000000000.
            thold = new TimeZoneThreshold(2390425200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            // This entry and the next both carry 3600 s. 4386438000 maps to 624511260000000000 and
            // 4394739600 to 624594276000000000. UtcToLocal splits at both, but GetNextDSTChange
            // returns only the second.
            thold = new TimeZoneThreshold(4386438000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4394739600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            // From 4409859600, which is 624745476000000000, on, two-hour and one-hour entries
            // alternate to the end of the list.
            thold = new TimeZoneThreshold(4409859600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4425584400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4441309200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            // 4457034000 is 625217220000000000, the lower bound of UtcToLocal's second search
            // group. Every tenth entry from here up to 6192810000 matches one of that method's
            // group bounds in the same way.
            thold = new TimeZoneThreshold(4457034000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4472758800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4488483600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4504208400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4519933200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4536262800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4551987600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4567712400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4583437200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4599162000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4614886800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4630611600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4646336400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4662061200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4677786000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4693510800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4709235600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4725565200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4741290000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4757014800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4772739600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4788464400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4804189200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4819914000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4835638800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4851363600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4867088400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4882813200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4899142800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            // 4899142800 to 4917286800 is 18,144,000 s, or 210 days of two-hour offset. Earlier
            // two-hour spans such as 4867088400 to 4882813200 are 15,724,800 s, or 182 days.
            thold = new TimeZoneThreshold(4917286800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4930592400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4948736400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4962042000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4980186000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4993491600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5012240400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5024941200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5043690000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5056390800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5075139600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5088445200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5106589200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5119894800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5138038800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5151344400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5170093200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5182794000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5201542800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5214243600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5232992400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5245693200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5264442000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5277747600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5295891600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5309197200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5327341200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5340646800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5359395600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5372096400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5390845200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5403546000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5422294800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5435600400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5453744400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5467050000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5485194000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5498499600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5516643600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5529949200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5548698000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5561398800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5580147600L, offsets);
            thresholds.Add(thold);
            
            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5592848400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5611597200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5624902800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5643046800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5656352400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5674496400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5687802000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5706550800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5719251600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5738000400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5750701200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5769450000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5782755600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5800899600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5814205200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5832349200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5845654800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5863798800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5877104400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5895853200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5908554000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5927302800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5940003600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5958752400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5972058000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5990202000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(6003507600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(6021651600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(6034957200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(6053706000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(6066406800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(6085155600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(6097856400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(6116605200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(6129306000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(6148054800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(6161360400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(6179504400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(6192810000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            // 6210954000 is 642756420000000000, after which UtcToLocal adds one hour to every
            // instant.
            thold = new TimeZoneThreshold(6210954000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            // The last entry, 6216822000, is 642815100000000000 ticks: the fixed value
            // GetNextDSTChange returns for every input from 642756420000000000 on. No test in
            // UtcToLocal or LocalToUtc uses it.
            thold = new TimeZoneThreshold(6216822000L, offsets);
            thresholds.Add(thold);

            // The wrapper gives callers a read-only view; the underlying List is kept nowhere
            // else.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Builds the wall-clock-keyed list in ascending order. Each single-offset value is the
        /// matching UTC-list value plus the offset in force after it, so it marks where that
        /// period's wall-clock readings end. Where the offset drops from 3614 s or 7200 s to 3600
        /// s, an extra entry follows. It holds both offsets, old first, and ends at the UTC value
        /// plus the old offset, spanning the readings that occur twice.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            // Like the UTC list, this is local to the call and only leaves it wrapped in a
            // ReadOnlyCollection.
            var thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(4332, "LMT")
                );
            // 1199227668 + 3614 = 1199231282, the 592639192820000000 bound in LocalToUtc. Only
            // 3614 s is added, not the 4332 s in force before, and no two-offset entry follows for
            // the 718 s the wall clock repeats at this change.
            ITimeZoneThreshold thold = new TimeZoneThreshold(1199231282L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3614, "SET")
                );
            // 1861916386 + 3600 = 1861919986: the wall clock reaches this reading just as the
            // offset drops, then runs through the last 14 s again.
            thold = new TimeZoneThreshold(1861919986L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3614, "SET")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            // Both offsets, old first: wall-clock seconds 1861919986 to 1861920000 (1861916386 +
            // 3614) occur twice. LocalToUtc resolves them with the first offset, 3614 s.
            thold = new TimeZoneThreshold(1861920000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            // 2378412000 + 7200. A rise gets no two-offset entry, so the skipped hour, wall-clock
            // 2378415600 to 2378419200, lies inside this one-hour entry, and LocalToUtc subtracts
            // 3600 s for it.
            thold = new TimeZoneThreshold(2378419200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            // 2390425200 + 3600 = 2390428800, the end of the two-hour readings that occur only
            // once.
            thold = new TimeZoneThreshold(2390428800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            // 2390425200 + 7200 marks the end of the repeated hour. 7200 s is listed first because
            // it is the offset LocalToUtc applies there.
            thold = new TimeZoneThreshold(2390432400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            // 4386438000 + 3600. The offset stays 3600 s across this change, so nothing is skipped
            // or repeated and no two-offset entry follows.
            thold = new TimeZoneThreshold(4386441600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            // 4394739600 + 7200 = 4394746800, the 624594348000000000 bound in LocalToUtc.
            thold = new TimeZoneThreshold(4394746800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            // 4409863200 and the next value, 4409866800, are 4409859600 plus one and two hours. In
            // LocalToUtc the first, 624745512000000000, has no test of its own because both sides
            // of it subtract two hours.
            thold = new TimeZoneThreshold(4409863200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4409866800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4425591600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4441312800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4441316400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4457041200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4472762400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4472766000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4488490800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4504212000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4504215600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4519940400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4536266400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4536270000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4551994800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4567716000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4567719600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4583444400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4599165600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4599169200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4614894000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4630615200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4630618800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4646343600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4662064800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4662068400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4677793200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4693514400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4693518000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4709242800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4725568800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4725572400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4741297200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4757018400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4757022000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4772746800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4788468000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4788471600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4804196400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4819917600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4819921200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4835646000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4851367200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4851370800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4867095600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4882816800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4882820400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4899150000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4917290400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4917294000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4930599600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            // 4948740000 maps to 630134280000000000, the upper bound of one LocalToUtc group. The
            // next value, 4948743600, maps to 630134316000000000, the first test of the following
            // group, so this pair is split across two groups.
            thold = new TimeZoneThreshold(4948740000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4948743600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4962049200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(4980189600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4980193200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(4993498800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5012244000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5012247600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5024948400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5043693600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5043697200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5056398000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5075143200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5075146800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5088452400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5106592800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5106596400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5119902000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5138042400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5138046000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5151351600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5170096800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5170100400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5182801200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5201546400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5201550000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5214250800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5232996000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5232999600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5245700400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5264445600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5264449200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5277754800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5295895200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5295898800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5309204400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5327344800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5327348400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5340654000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5359399200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5359402800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5372103600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5390848800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5390852400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5403553200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5422298400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5422302000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5435607600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5453748000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5453751600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5467057200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5485197600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5485201200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5498506800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5516647200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5516650800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5529956400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5548701600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5548705200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5561406000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5580151200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5580154800L, offsets);
            thresholds.Add(thold);
            
            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5592855600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5611600800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5611604400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5624910000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5643050400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5643054000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5656359600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5674500000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5674503600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5687809200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5706554400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5706558000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5719258800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5738004000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5738007600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5750708400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5769453600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5769457200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5782762800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5800903200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5800906800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5814212400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5832352800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5832356400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5845662000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5863802400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5863806000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5877111600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5895856800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5895860400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5908561200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5927306400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5927310000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5940010800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5958756000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5958759600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5972065200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(5990205600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(5990209200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(6003514800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(6021655200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(6021658800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(6034964400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(6053709600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(6053713200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(6066414000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(6085159200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(6085162800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(6097863600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(6116608800L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(6116612400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(6129313200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(6148058400L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(6148062000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(6161367600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(6179508000L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(6179511600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            thold = new TimeZoneThreshold(6192817200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
            thold = new TimeZoneThreshold(6210957600L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(7200, "CEST")
                );
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            // The last two-offset entry: 6210954000 + 7200, ending the hour repeated after
            // 642756420000000000.
            thold = new TimeZoneThreshold(6210961200L, offsets);
            thresholds.Add(thold);

            offsets = new List<ITimeZoneOffset>();
                offsets.Add(
                    new TimeZoneOffset(3600, "CET")
                );
            // 6216822000 + 3600 = 6216825600. LocalToUtc has no bound this high; its last is
            // 642756492000000000.
            thold = new TimeZoneThreshold(6216825600L, offsets);
            thresholds.Add(thold);

            // Wrapped the same way as the UTC list, so callers can only read it.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Builds the UTC list on the first call and returns the same instance on later calls. The
        /// field belongs to the instance, so each converter instance builds its own list even
        /// though the builder is static.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // This check runs without the lock so that calls after the first one skip locking
            // altogether.
            if (_utcThresholds == null)
            {
                // _lockUtcObj guards only this field, so a caller building the local list or the
                // info object does not wait here.
                lock (_lockUtcObj)
                {
                    // The second check stops a thread that was blocked on the lock while another
                    // built the list from building a second one.
                    if (_utcThresholds == null)
                    {
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            return _utcThresholds;
        }

        /// <summary>
        /// Uses the same lazy pattern as GetUtcThresholds, with its own field and lock. The two
        /// lists are built independently, and neither getter calls the other.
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
        /// Constructed with this converter on the first read only; later reads return the same
        /// object. Like the lists, it is kept per instance, not shared between converters.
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
        /// Null until GetUtcThresholds first runs, and assigned only while _lockUtcObj is held.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

        /// <summary>
        /// Null until GetLocalThresholds first runs, and assigned only while _lockLocalObj is held.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        /// <summary>
        /// Null until ThresholdInfo is first read, and assigned only while _lockInfoObj is held.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Readonly lock objects, one per lazy field, created with the instance. Separate objects
        /// keep the three lazy members from blocking one another.
        /// </summary>
        private readonly object _lockUtcObj = new object();

        private readonly object _lockLocalObj = new object();

        private readonly object _lockInfoObj = new object();

        #endregion Private Fields
    }
}
