/*
 * Converts instants between UTC and local wall-clock time for one zone, using fixed tables of
 * transition instants written out as nested if-chains, and also exposes the same transitions as
 * lazily built threshold lists. UtcToLocal adds the offset of the interval that the UTC tick count
 * falls in. LocalToUtc subtracts the offset chosen for a local tick count. GetNextDSTChange
 * returns the next UTC tick count at which that offset changes, first sending non-UTC input
 * through LocalToUtc. The threshold lists hold the same instants in seconds: adding 58,064,688,000
 * and multiplying by 10,000,000 gives the tick boundaries. The lists and the info object are built
 * on first request, each under its own lock, and then reused.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;
using DorroRio;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// The conversion methods read only their argument and literal tables, while three nullable
    /// fields cache objects built on demand. The interface methods are implemented explicitly, so
    /// they can be reached only through an ITimeConverter or ITimeZoneThresholdInfoProvider
    /// reference. That is why GetNextDSTChange casts this to ITimeConverter to call LocalToUtc. The
    /// three conversion methods keep separate copies of the boundary values and share no table, so
    /// a change to one transition has to be made in each of them and in both threshold lists.
    /// </summary>
    internal sealed class Converter69 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        // Lock objects
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Guards the one-time build of _localThresholds. It is kept apart from the other two
        /// locks, so a thread building one cached object never waits on a thread building another.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Guards the one-time creation of _infoObj in the ThresholdInfo getter.
        /// </summary>
        private readonly object _lockInfoObj = new object();

        // Private member variables
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Stays null until the first GetLocalThresholds call. After that it holds the read-only
        /// list from InitializeLocalThresholds and is not assigned again, because the null test
        /// inside the lock stops a second build.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Stays null until ThresholdInfo is first read. It then holds the one
        /// TimeZoneThresholdInfo made for this instance, so every later read returns the same
        /// object.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        #region ITimeZone Implementation

        /// <summary>
        /// A literal identifier string; none of the tables below reads it.
        /// </summary>
        public string TimeZoneId { get { return "69"; } }

        /// <summary>
        /// A literal name; the conversion tables below do not depend on it, so editing this string
        /// changes no conversion result.
        /// </summary>
        public string TimeZoneName { get { return "Africa/Windhoek"; } }

        #endregion ITimeZone Implementation

        #region ITimeConverter Implementation

        /// <summary>
        /// Locates the interval that holds utc.Ticks with a two-level search, first an outer chain
        /// of range groups and then an inner chain inside the chosen group, and adds that
        /// interval's offset. Only Ticks is read, so the argument's Kind is ignored, and every
        /// result is Unspecified. Each test is a strict less-than, so a value exactly on a boundary
        /// already gets the offset that follows it. For example, 630000000000000000 passes the
        /// outer tests into the group below 631216800000000000 and stops at the test against
        /// 630091908000000000.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Ticks count 100-nanosecond units from DateTime's zero, so one second is 10,000,000
            // ticks and one hour is 36,000,000,000. Every boundary and every added amount in this
            // method uses that unit.
            var ticks = utc.Ticks;
            // Outer boundaries are themselves transition instants. At 629644320000000000 the added
            // amount drops from the two hours of this group's last branch to the one hour of the
            // next group's first branch.
            if (ticks < 629644320000000000L) {
                if (ticks < 596774262960000000L) {
                    // Before the first transition the offset is 41,040,000,000 ticks, or 4104
                    // seconds (1 h 8 min 24 s), the offset paired with the first entry of the UTC
                    // threshold list. This branch also covers DateTime.MinValue, where adding a
                    // positive amount stays inside the valid range.
                    return new DateTime(ticks + 41040000000L, DateTimeKind.Unspecified);
                } else if (ticks < 600263082000000000L) {
                    // From 596774262960000000 on, the offset is 5400 seconds, an hour and a half.
                    // That boundary equals (1612738296 + 58,064,688,000) × 10,000,000, which ties
                    // it to the first UTC threshold entry.
                    return new DateTime(ticks + 54000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 612746208000000000L) {
                    // Two hours (72,000,000,000 ticks) up to 612746208000000000, where the
                    // three-hour interval begins.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 612903420000000000L) {
                    // This is the only interval with a three-hour offset (108,000,000,000 ticks).
                    // For example, 612800000000000000 fails the three earlier inner tests, passes
                    // this one and becomes 612908000000000000.
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 627735672000000000L) {
                    // This branch and the next both add two hours. The split at 627735672000000000
                    // leaves the offset the same on both sides, matching the pair of UTC threshold
                    // entries where the offset stays 7200 seconds and only the label changes.
                    // GetNextDSTChange does not return this boundary.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 629009208000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 629142372000000000L) {
                    // From 629009208000000000 the offset drops to one hour. From here on the
                    // branches alternate between one hour (36,000,000,000 ticks) and two hours
                    // (72,000,000,000 ticks).
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 629323776000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 629456868000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else {
                    // The group's last branch: everything from 629456868000000000 up to the outer
                    // limit 629644320000000000 gets two hours.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
            } else if (ticks < 631216800000000000L) {
                // Each inner group has the same shape. The first branch starts at the group's
                // outer lower bound, and the else branch runs up to the outer upper bound tested
                // on the enclosing condition.
                if (ticks < 629771364000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 629958816000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 630091908000000000L) {
                    // Example: 630000000000000000 lands here because it is at or above
                    // 629958816000000000 and below 630091908000000000. Adding one hour gives
                    // 630036000000000000, and LocalToUtc maps that back to the same instant.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 630273312000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 630406404000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 630587808000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 630720900000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 630902304000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 631035396000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else {
                    // Runs up to 631216800000000000, which is both this group's end and the next
                    // change back to one hour.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
            } else if (ticks < 632795328000000000L) {
                if (ticks < 631349892000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 631537344000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 631664388000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 631851840000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 631984932000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 632166336000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 632299428000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 632480832000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 632613924000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
            } else if (ticks < 634373856000000000L) {
                // Within a group the tests go in rising boundary order, and the first true test
                // picks the interval. Reordering them would send values into an earlier interval's
                // offset.
                if (ticks < 632928420000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 633109824000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 633242916000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 633430368000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 633563460000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 633744864000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 633877956000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 634059360000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 634192452000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
            } else if (ticks < 635952384000000000L) {
                if (ticks < 634506948000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 634688352000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 634821444000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 635008896000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 635135940000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 635323392000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 635456484000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 635637888000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 635770980000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
            } else if (ticks < 637530912000000000L) {
                // To add a transition, put its boundary here and, if it falls on a group edge, in
                // the outer test too. Its local boundaries in LocalToUtc, its instant in
                // GetNextDSTChange and the entries in both threshold lists must change with it.
                if (ticks < 636085476000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 636266880000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 636399972000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 636581376000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 636714468000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 636901920000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 637028964000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 637216416000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 637349508000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
            } else if (ticks < 639109440000000000L) {
                if (ticks < 637664004000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 637845408000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 637978500000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 638159904000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 638292996000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 638480448000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 638607492000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 638794944000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 638928036000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
            } else if (ticks < 640687968000000000L) {
                // Groups continue with the same alternation. A one-hour interval always ends at a
                // rise to two hours and a two-hour interval at a fall to one, so neighbouring
                // branches differ by exactly 36,000,000,000 ticks.
                if (ticks < 639242532000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 639423936000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 639557028000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 639738432000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 639871524000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 640052928000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 640186020000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 640373472000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 640500516000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
            } else if (ticks < 642266496000000000L) {
                if (ticks < 640821060000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 641002464000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 641135556000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 641316960000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 641450052000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 641631456000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 641764548000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 641945952000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 642079044000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
            } else {
                // The last group covers everything from 642266496000000000 upward and has no outer
                // upper bound.
                if (ticks < 642399588000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 642580992000000000L) {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                } else if (ticks < 642714084000000000L) {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                } else {
                    // After 642714084000000000, two hours are added to every later value. For
                    // ticks within two hours of DateTime.MaxValue (3,155,378,975,999,999,999), the
                    // sum goes past the DateTime range and the constructor throws
                    // ArgumentOutOfRangeException.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
            }
        }

        /// <summary>
        /// Reads local.Ticks as wall-clock time in this zone, whatever its Kind, subtracts the
        /// chosen offset and marks the result Utc. Each local boundary is a UTC transition plus the
        /// offset that follows it. Where the offset falls, a second boundary at the transition plus
        /// the earlier offset closes an hour of wall times that occur twice. Example:
        /// 630036000000000000 falls below 630091980000000000 and becomes 630000000000000000,
        /// undoing the UtcToLocal example.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // A result below zero ticks is clamped to DateTime.MinValue.
            var ticks = local.Ticks;
            // Outer boundaries here are local tick values and do not line up with UtcToLocal's
            // groups. 629323812000000000 is the transition 629323776000000000 plus the one hour in
            // effect after it.
            if (ticks < 629323812000000000L) {
                // 596774316960000000 is the first transition plus 5400 seconds, the offset after
                // it. Wall times between that transition plus 4104 seconds and this boundary never
                // appear on the clock, yet they still take the 4104-second subtraction.
                if (ticks < 596774316960000000L) {
                    // No later branch needs the clamp, because each of them starts far above the
                    // amount it subtracts. Example: ticks 0 gives −41,040,000,000, which Math.Max
                    // raises to 0.
                    return new DateTime(Math.Max(ticks - 41040000000L, 0L), DateTimeKind.Utc);
                } else if (ticks < 600263154000000000L) {
                    // Subtracts 5400 seconds up to 600263154000000000, which is the transition
                    // 600263082000000000 plus the two hours in effect after it.
                    return new DateTime(ticks - 54000000000L, DateTimeKind.Utc);
                } else if (ticks < 612746316000000000L) {
                    // Subtracts two hours up to 612746316000000000, the start of the three-hour
                    // interval plus three hours.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 612903492000000000L) {
                    // Three hours end at UTC 612903420000000000 and two hours follow, so wall
                    // times from 612903492000000000 to 612903528000000000 occur twice. This branch
                    // and the next both subtract three hours, picking the earlier instant.
                    // Example: 612903500000000000 becomes 612903392000000000, which UtcToLocal
                    // maps back to 612903500000000000.
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                } else if (ticks < 612903528000000000L) {
                    // The repeated hour. In InitializeLocalThresholds this is the entry listing
                    // both 10800 and 7200 seconds, and the first of them, 10800, is the amount
                    // applied here.
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                } else if (ticks < 627735744000000000L) {
                    // 627735744000000000 is UtcToLocal's same-offset split plus two hours. Both
                    // sides subtract two hours, so the split changes no result.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 629009244000000000L) {
                    // Wall times from 629009244000000000 to 629009280000000000 repeat, because UTC
                    // 629009208000000000 moves the offset from two hours to one. This branch and
                    // the next give the two-hour reading, which is the earlier of the two
                    // instants.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 629009280000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 629142444000000000L) {
                    // Clocks jump from one hour to two at UTC 629142372000000000, so wall times
                    // from 629142408000000000 up to 629142444000000000 are skipped. Such times
                    // land here and lose one hour: 629142420000000000 becomes 629142384000000000,
                    // which UtcToLocal turns into 629142456000000000.
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else {
                    // Two hours up to the outer limit 629323812000000000.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            } else if (ticks < 630273384000000000L) {
                // The repeated hour around UTC 629323776000000000 is split by the outer boundary:
                // values below 629323812000000000 end the previous group, values up to
                // 629323848000000000 land here, and both subtract two hours.
                if (ticks < 629323848000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 629456940000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 629644356000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 629644392000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 629771436000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 629958852000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 629958888000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 630091980000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            } else if (ticks < 631349964000000000L) {
                if (ticks < 630406476000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 630587844000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 630587880000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 630720972000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 630902340000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 630902376000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 631035468000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 631216836000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 631216872000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else {
                    // A group's else branch need not hold two hours. This group ends at
                    // 631349964000000000, inside a one-hour interval that began at
                    // 631216872000000000.
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
            } else if (ticks < 632480868000000000L) {
                // The pattern from here repeats for each pair of transitions: a two-hour range,
                // then a repeated one-hour range that also subtracts two hours, then a one-hour
                // range ending at the next rise plus two hours. For instance, 631537380000000000
                // and 631537416000000000 are 631537344000000000 plus one and plus two hours.
                if (ticks < 631537380000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 631537416000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 631664460000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 631851876000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 631851912000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 631985004000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 632166372000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 632166408000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 632299500000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            } else if (ticks < 633430440000000000L) {
                if (ticks < 632480904000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 632613996000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 632795364000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 632795400000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 632928492000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 633109860000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 633109896000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 633242988000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            } else if (ticks < 634507020000000000L) {
                if (ticks < 633563532000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 633744900000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 633744936000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 633878028000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 634059396000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 634059432000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 634192524000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 634373892000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 634373928000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
            } else if (ticks < 635637924000000000L) {
                if (ticks < 634688388000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 634688424000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 634821516000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 635008932000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 635008968000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 635136012000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 635323428000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 635323464000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 635456556000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            } else if (ticks < 636581448000000000L) {
                // Moving one transition T in UtcToLocal means moving its local boundaries here as
                // well. A fall from two hours to one needs T plus one hour and T plus two hours,
                // and a rise from one to two needs T plus two hours.
                if (ticks < 635637960000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 635771052000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 635952420000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 635952456000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 636085548000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 636266916000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 636266952000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 636400044000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            } else if (ticks < 637664076000000000L) {
                if (ticks < 636714540000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 636901956000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 636901992000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 637029036000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 637216452000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 637216488000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 637349580000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 637530948000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 637530984000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
            } else if (ticks < 638794980000000000L) {
                if (ticks < 637845444000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 637845480000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 637978572000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 638159940000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 638159976000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 638293068000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 638480484000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 638480520000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 638607564000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            } else if (ticks < 639738504000000000L) {
                if (ticks < 638795016000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 638928108000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 639109476000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 639109512000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 639242604000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 639423972000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 639424008000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 639557100000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            } else if (ticks < 640821132000000000L) {
                // The same three-branch rhythm holds here. A two-hour run and its repeated hour
                // both end in a two-hour subtraction, and the one-hour run ends at the next rise
                // plus two hours.
                if (ticks < 639871596000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 640052964000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 640053000000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 640186092000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 640373508000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 640373544000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 640500588000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 640688004000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 640688040000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
            } else if (ticks < 641945988000000000L) {
                if (ticks < 641002500000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 641002536000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 641135628000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 641316996000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 641317032000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 641450124000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else if (ticks < 641631492000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 641631528000000000L) {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                } else if (ticks < 641764620000000000L) {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                } else {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            } else if (ticks < 641946024000000000L) {
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            } else if (ticks < 642079116000000000L) {
                // Example: 642000000000000000 fails the grouped tests and the preceding test, so
                // one hour is subtracted, giving 641964000000000000. UtcToLocal adds the hour
                // back.
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            } else if (ticks < 642266532000000000L) {
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            } else if (ticks < 642266568000000000L) {
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            } else if (ticks < 642399660000000000L) {
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            } else if (ticks < 642581028000000000L) {
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            } else if (ticks < 642581064000000000L) {
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            } else if (ticks < 642714156000000000L) {
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            } else {
                // Beyond 642714156000000000, the last rise plus two hours, every later value has
                // two hours subtracted, matching the open-ended last branch of UtcToLocal.
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
        }

        /// <summary>
        /// Returns as a Utc DateTime the first UTC instant strictly after current at which
        /// UtcToLocal's added amount changes. A value equal to a transition gets the next one, so
        /// 629009208000000000 fails the test against itself and returns 629142372000000000. The
        /// 627735672000000000 split, where the offset stays two hours, is never returned.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Local and Unspecified values are both read as wall time in this zone, not the
            // machine's zone, so repeated or skipped times follow LocalToUtc's choices before the
            // search. Example: Unspecified 630036000000000000 becomes 630000000000000000, and the
            // result is 630091908000000000.
            if (current.Kind != DateTimeKind.Utc) {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            // Groups here end at different values than in UtcToLocal because each group's else
            // branch returns the group's own upper bound as the next change.
            var ticks = current.Ticks;
            if (ticks < 629771364000000000L) {
                if (ticks < 596774262960000000L) {
                    // Everything before the first transition gets 596774262960000000, including a
                    // DateTime.MinValue input that LocalToUtc has clamped to 0.
                    return new DateTime(596774262960000000L, DateTimeKind.Utc);
                } else if (ticks < 600263082000000000L) {
                    return new DateTime(600263082000000000L, DateTimeKind.Utc);
                } else if (ticks < 612746208000000000L) {
                    return new DateTime(612746208000000000L, DateTimeKind.Utc);
                } else if (ticks < 612903420000000000L) {
                    return new DateTime(612903420000000000L, DateTimeKind.Utc);
                } else if (ticks < 629009208000000000L) {
                    return new DateTime(629009208000000000L, DateTimeKind.Utc);
                } else if (ticks < 629142372000000000L) {
                    return new DateTime(629142372000000000L, DateTimeKind.Utc);
                } else if (ticks < 629323776000000000L) {
                    return new DateTime(629323776000000000L, DateTimeKind.Utc);
                } else if (ticks < 629456868000000000L) {
                    return new DateTime(629456868000000000L, DateTimeKind.Utc);
                } else if (ticks < 629644320000000000L) {
                    return new DateTime(629644320000000000L, DateTimeKind.Utc);
                } else {
                    // At or above 629644320000000000 but below the outer limit, the next change is
                    // the limit itself.
                    return new DateTime(629771364000000000L, DateTimeKind.Utc);
                }
            } else if (ticks < 631349892000000000L) {
                if (ticks < 629958816000000000L) {
                    return new DateTime(629958816000000000L, DateTimeKind.Utc);
                } else if (ticks < 630091908000000000L) {
                    // Example: Utc 630000000000000000 is not below 629958816000000000, so this
                    // test returns 630091908000000000, where UtcToLocal's addition rises from one
                    // hour to two.
                    return new DateTime(630091908000000000L, DateTimeKind.Utc);
                } else if (ticks < 630273312000000000L) {
                    return new DateTime(630273312000000000L, DateTimeKind.Utc);
                } else if (ticks < 630406404000000000L) {
                    return new DateTime(630406404000000000L, DateTimeKind.Utc);
                } else if (ticks < 630587808000000000L) {
                    return new DateTime(630587808000000000L, DateTimeKind.Utc);
                } else if (ticks < 630720900000000000L) {
                    return new DateTime(630720900000000000L, DateTimeKind.Utc);
                } else if (ticks < 630902304000000000L) {
                    return new DateTime(630902304000000000L, DateTimeKind.Utc);
                } else if (ticks < 631035396000000000L) {
                    return new DateTime(631035396000000000L, DateTimeKind.Utc);
                } else if (ticks < 631216800000000000L) {
                    return new DateTime(631216800000000000L, DateTimeKind.Utc);
                } else {
                    return new DateTime(631349892000000000L, DateTimeKind.Utc);
                }
            } else if (ticks < 632928420000000000L) {
                if (ticks < 631537344000000000L) {
                    return new DateTime(631537344000000000L, DateTimeKind.Utc);
                } else if (ticks < 631664388000000000L) {
                    return new DateTime(631664388000000000L, DateTimeKind.Utc);
                } else if (ticks < 631851840000000000L) {
                    return new DateTime(631851840000000000L, DateTimeKind.Utc);
                } else if (ticks < 631984932000000000L) {
                    return new DateTime(631984932000000000L, DateTimeKind.Utc);
                } else if (ticks < 632166336000000000L) {
                    return new DateTime(632166336000000000L, DateTimeKind.Utc);
                } else if (ticks < 632299428000000000L) {
                    return new DateTime(632299428000000000L, DateTimeKind.Utc);
                } else if (ticks < 632480832000000000L) {
                    return new DateTime(632480832000000000L, DateTimeKind.Utc);
                } else if (ticks < 632613924000000000L) {
                    return new DateTime(632613924000000000L, DateTimeKind.Utc);
                } else if (ticks < 632795328000000000L) {
                    return new DateTime(632795328000000000L, DateTimeKind.Utc);
                } else {
                    return new DateTime(632928420000000000L, DateTimeKind.Utc);
                }
            } else if (ticks < 634506948000000000L) {
                if (ticks < 633109824000000000L) {
                    return new DateTime(633109824000000000L, DateTimeKind.Utc);
                } else if (ticks < 633242916000000000L) {
                    return new DateTime(633242916000000000L, DateTimeKind.Utc);
                } else if (ticks < 633430368000000000L) {
                    return new DateTime(633430368000000000L, DateTimeKind.Utc);
                } else if (ticks < 633563460000000000L) {
                    return new DateTime(633563460000000000L, DateTimeKind.Utc);
                } else if (ticks < 633744864000000000L) {
                    return new DateTime(633744864000000000L, DateTimeKind.Utc);
                } else if (ticks < 633877956000000000L) {
                    return new DateTime(633877956000000000L, DateTimeKind.Utc);
                } else if (ticks < 634059360000000000L) {
                    return new DateTime(634059360000000000L, DateTimeKind.Utc);
                } else if (ticks < 634192452000000000L) {
                    return new DateTime(634192452000000000L, DateTimeKind.Utc);
                } else if (ticks < 634373856000000000L) {
                    return new DateTime(634373856000000000L, DateTimeKind.Utc);
                } else {
                    return new DateTime(634506948000000000L, DateTimeKind.Utc);
                }
            } else if (ticks < 636085476000000000L) {
                if (ticks < 634688352000000000L) {
                    return new DateTime(634688352000000000L, DateTimeKind.Utc);
                } else if (ticks < 634821444000000000L) {
                    return new DateTime(634821444000000000L, DateTimeKind.Utc);
                } else if (ticks < 635008896000000000L) {
                    return new DateTime(635008896000000000L, DateTimeKind.Utc);
                } else if (ticks < 635135940000000000L) {
                    return new DateTime(635135940000000000L, DateTimeKind.Utc);
                } else if (ticks < 635323392000000000L) {
                    return new DateTime(635323392000000000L, DateTimeKind.Utc);
                } else if (ticks < 635456484000000000L) {
                    return new DateTime(635456484000000000L, DateTimeKind.Utc);
                } else if (ticks < 635637888000000000L) {
                    return new DateTime(635637888000000000L, DateTimeKind.Utc);
                } else if (ticks < 635770980000000000L) {
                    return new DateTime(635770980000000000L, DateTimeKind.Utc);
                } else if (ticks < 635952384000000000L) {
                    return new DateTime(635952384000000000L, DateTimeKind.Utc);
                } else {
                    return new DateTime(636085476000000000L, DateTimeKind.Utc);
                }
            } else if (ticks < 637664004000000000L) {
                if (ticks < 636266880000000000L) {
                    return new DateTime(636266880000000000L, DateTimeKind.Utc);
                } else if (ticks < 636399972000000000L) {
                    return new DateTime(636399972000000000L, DateTimeKind.Utc);
                } else if (ticks < 636581376000000000L) {
                    return new DateTime(636581376000000000L, DateTimeKind.Utc);
                } else if (ticks < 636714468000000000L) {
                    return new DateTime(636714468000000000L, DateTimeKind.Utc);
                } else if (ticks < 636901920000000000L) {
                    return new DateTime(636901920000000000L, DateTimeKind.Utc);
                } else if (ticks < 637028964000000000L) {
                    return new DateTime(637028964000000000L, DateTimeKind.Utc);
                } else if (ticks < 637216416000000000L) {
                    return new DateTime(637216416000000000L, DateTimeKind.Utc);
                } else if (ticks < 637349508000000000L) {
                    return new DateTime(637349508000000000L, DateTimeKind.Utc);
                } else if (ticks < 637530912000000000L) {
                    return new DateTime(637530912000000000L, DateTimeKind.Utc);
                } else {
                    return new DateTime(637664004000000000L, DateTimeKind.Utc);
                }
            } else if (ticks < 639242532000000000L) {
                // This method keeps its own copy of every boundary. A transition added to or
                // removed from UtcToLocal has to be mirrored here as an inner test, and also in
                // the outer test when it sits on a group edge.
                if (ticks < 637845408000000000L) {
                    return new DateTime(637845408000000000L, DateTimeKind.Utc);
                } else if (ticks < 637978500000000000L) {
                    return new DateTime(637978500000000000L, DateTimeKind.Utc);
                } else if (ticks < 638159904000000000L) {
                    return new DateTime(638159904000000000L, DateTimeKind.Utc);
                } else if (ticks < 638292996000000000L) {
                    return new DateTime(638292996000000000L, DateTimeKind.Utc);
                } else if (ticks < 638480448000000000L) {
                    return new DateTime(638480448000000000L, DateTimeKind.Utc);
                } else if (ticks < 638607492000000000L) {
                    return new DateTime(638607492000000000L, DateTimeKind.Utc);
                } else if (ticks < 638794944000000000L) {
                    return new DateTime(638794944000000000L, DateTimeKind.Utc);
                } else if (ticks < 638928036000000000L) {
                    return new DateTime(638928036000000000L, DateTimeKind.Utc);
                } else if (ticks < 639109440000000000L) {
                    return new DateTime(639109440000000000L, DateTimeKind.Utc);
                } else {
                    return new DateTime(639242532000000000L, DateTimeKind.Utc);
                }
            } else if (ticks < 640821060000000000L) {
                if (ticks < 639423936000000000L) {
                    return new DateTime(639423936000000000L, DateTimeKind.Utc);
                } else if (ticks < 639557028000000000L) {
                    return new DateTime(639557028000000000L, DateTimeKind.Utc);
                } else if (ticks < 639738432000000000L) {
                    return new DateTime(639738432000000000L, DateTimeKind.Utc);
                } else if (ticks < 639871524000000000L) {
                    return new DateTime(639871524000000000L, DateTimeKind.Utc);
                } else if (ticks < 640052928000000000L) {
                    return new DateTime(640052928000000000L, DateTimeKind.Utc);
                } else if (ticks < 640186020000000000L) {
                    return new DateTime(640186020000000000L, DateTimeKind.Utc);
                } else if (ticks < 640373472000000000L) {
                    return new DateTime(640373472000000000L, DateTimeKind.Utc);
                } else if (ticks < 640500516000000000L) {
                    return new DateTime(640500516000000000L, DateTimeKind.Utc);
                } else if (ticks < 640687968000000000L) {
                    return new DateTime(640687968000000000L, DateTimeKind.Utc);
                } else {
                    return new DateTime(640821060000000000L, DateTimeKind.Utc);
                }
            } else if (ticks < 642399588000000000L) {
                if (ticks < 641002464000000000L) {
                    return new DateTime(641002464000000000L, DateTimeKind.Utc);
                } else if (ticks < 641135556000000000L) {
                    return new DateTime(641135556000000000L, DateTimeKind.Utc);
                } else if (ticks < 641316960000000000L) {
                    return new DateTime(641316960000000000L, DateTimeKind.Utc);
                } else if (ticks < 641450052000000000L) {
                    return new DateTime(641450052000000000L, DateTimeKind.Utc);
                } else if (ticks < 641631456000000000L) {
                    return new DateTime(641631456000000000L, DateTimeKind.Utc);
                } else if (ticks < 641764548000000000L) {
                    return new DateTime(641764548000000000L, DateTimeKind.Utc);
                } else if (ticks < 641945952000000000L) {
                    return new DateTime(641945952000000000L, DateTimeKind.Utc);
                } else if (ticks < 642079044000000000L) {
                    return new DateTime(642079044000000000L, DateTimeKind.Utc);
                } else if (ticks < 642266496000000000L) {
                    return new DateTime(642266496000000000L, DateTimeKind.Utc);
                } else {
                    return new DateTime(642399588000000000L, DateTimeKind.Utc);
                }
            } else if (ticks < 642580992000000000L) {
                // The last two transitions are tested in flat order after the grouped chain.
                return new DateTime(642580992000000000L, DateTimeKind.Utc);
            } else if (ticks < 642714084000000000L) {
                return new DateTime(642714084000000000L, DateTimeKind.Utc);
            } else {
                // Every value at or above 642714084000000000 gets 642815064000000000. That equals
                // (6216818400 + 58,064,688,000) × 10,000,000, the last UTC threshold entry, whose
                // listed offset of two hours is what UtcToLocal adds after 642714084000000000.
                return new DateTime(642815064000000000L, DateTimeKind.Utc);
            }
        }

        #endregion ITimeConverter Implementation

        #region ITimeZoneThresholdInfoProvider Implementation

        /// <summary>
        /// Builds the UTC table on the first call and caches it, so every later call on this
        /// converter returns the same instance.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Fast path: once the field is set, no lock is taken.
            if (_utcThresholds == null) {
                lock (_lockUtcObj) {
                    // Tested again under the lock, because another thread may have finished
                    // building between the first test and getting the lock. Without this check the
                    // table would be built twice and the field overwritten.
                    if (_utcThresholds == null) {
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            // Every caller after the first gets the same ReadOnlyCollection instance.
            return _utcThresholds;
        }

        /// <summary>
        /// Builds the UTC transition table in ascending order. Each entry pairs a seconds value
        /// with the offset that holds up to that value. Adding 58,064,688,000 to the seconds and
        /// multiplying by 10,000,000 gives the matching boundary in UtcToLocal, and the offset's
        /// seconds times 10,000,000 give the amount added just before it. For example, the first
        /// entry gives 596774262960000000 and 4104 seconds, the 41,040,000,000 ticks added below
        /// that boundary.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Entries are kept in the order they are added and no sort follows, so the literal
            // order here is the order callers see.
            var thresholds = new List<ITimeZoneThreshold>();
            // A fresh offsets list is made for each entry instead of clearing and reusing one, so
            // no two thresholds are given the same list instance.
            var offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(4104, "LMT"));
            // 1612738296 seconds maps to tick 596774262960000000, the first boundary in
            // UtcToLocal.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1612738296L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(5400, "SWAT-1H"));
            // Ends the 5400-second interval: 1961620200 + 58,064,688,000 = 60,026,308,200 seconds,
            // the 600263082000000000 boundary.
            threshold = new TimeZoneThreshold(1961620200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "SAST"));
            // Two hours up to 3209932800, where the only three-hour interval begins.
            threshold = new TimeZoneThreshold(3209932800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "SAST-3"));
            // Three hours (10800 seconds) up to 3225654000, which maps to 612903420000000000.
            threshold = new TimeZoneThreshold(3225654000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "SAST"));
            // This entry and the next both carry 7200 seconds with different labels. The boundary
            // at 4708879200, tick 627735672000000000, therefore leaves the offset unchanged.
            threshold = new TimeZoneThreshold(4708879200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            // Ends a two-hour interval at 4836232800 (tick 629009208000000000). From here the
            // entries alternate: one with 3600 ends a one-hour interval, so the offset rises at
            // its instant, and one with 7200 ends a two-hour interval, so the offset falls.
            threshold = new TimeZoneThreshold(4836232800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            // 4849549200 maps to 629142372000000000, where UtcToLocal's addition goes from one
            // hour to two.
            threshold = new TimeZoneThreshold(4849549200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            // 4867689600 maps to 629323776000000000. The local list places two entries for this
            // fall, at this value plus 3600 and plus 7200 seconds.
            threshold = new TimeZoneThreshold(4867689600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(4880998800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(4899744000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(4912448400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(4931193600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(4944502800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(4962643200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(4975952400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(4994092800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5007402000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5025542400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5038851600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5056992000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5070301200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            // 5089046400 maps to 631537344000000000, one of UtcToLocal's falls from two hours to
            // one.
            threshold = new TimeZoneThreshold(5089046400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5101750800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5120496000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5133805200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5151945600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5165254800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5183395200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5196704400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5214844800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5228154000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            // 5246294400 maps to 633109824000000000. Each pair in this run can be checked the same
            // way against UtcToLocal's boundaries.
            threshold = new TimeZoneThreshold(5246294400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5259603600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5278348800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5291658000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5309798400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5323107600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5341248000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5354557200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5372697600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5386006800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5404147200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5417456400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5436201600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5448906000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5467651200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5480960400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5499100800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5512410000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5530550400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5543859600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5562000000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5575309200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5593449600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5606758800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            // 5625504000 maps to 636901920000000000, the matching UtcToLocal boundary.
            threshold = new TimeZoneThreshold(5625504000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5638208400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5656953600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5670262800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5688403200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5701712400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5719852800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5733162000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5751302400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5764611600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5783356800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5796061200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5814806400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5828115600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5846256000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5859565200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5877705600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5891014800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5909155200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5922464400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5940604800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5953914000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            // 5972659200 maps to 640373472000000000.
            threshold = new TimeZoneThreshold(5972659200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5985363600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(6004108800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(6017418000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(6035558400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(6048867600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(6067008000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(6080317200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(6098457600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(6111766800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(6129907200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(6143216400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(6161961600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(6175270800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(6193411200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            // 6206720400 maps to 642714084000000000, the last boundary that UtcToLocal tests.
            threshold = new TimeZoneThreshold(6206720400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            // The last entry, 6216818400, maps to 642815064000000000, the value GetNextDSTChange
            // returns for any instant past its final test.
            threshold = new TimeZoneThreshold(6216818400L, offsets);
            thresholds.Add(threshold);
            // Wraps the list in a read-only view. The List itself goes out of scope here, so the
            // view is the only way to reach the entries.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Same double-checked pattern as GetUtcThresholds, with its own lock and field.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null) {
                lock (_lockLocalObj) {
                    if (_localThresholds == null) {
                        // Assigned once. Later readers outside the lock see a non-null list and
                        // return it at once.
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            return _localThresholds;
        }

        /// <summary>
        /// Builds the local-time transition table. For each UTC entry at T, one entry sits at T
        /// plus the offset that follows and carries the offset in force before T. Where the offset
        /// falls, a second entry at T plus the earlier offset carries both offsets, earlier first,
        /// marking wall times that occur twice. Adding 58,064,688,000 and multiplying by 10,000,000
        /// gives LocalToUtc's boundaries, so 1612743696 gives 596774316960000000.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(4104, "LMT"));
            // 1612738296 + 5400: the first transition as read on the clock, which runs 5400
            // seconds ahead after it.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1612743696L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(5400, "SWAT-1H"));
            threshold = new TimeZoneThreshold(1961627400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "SAST"));
            // 3209932800 + 10800, because three hours follow. Wall times below this take the
            // two-hour offset.
            threshold = new TimeZoneThreshold(3209943600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "SAST-3"));
            threshold = new TimeZoneThreshold(3225661200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // The offset falls from 10800 to 7200 at 3225654000, so wall times from 3225661200 to
            // 3225664800 happen twice. This entry lists both offsets, and LocalToUtc resolves them
            // with the first one, 10800.
            offsets.Add(new TimeZoneOffset(10800, "SAST-3"));
            offsets.Add(new TimeZoneOffset(7200, "SAST"));
            threshold = new TimeZoneThreshold(3225664800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "SAST"));
            // The same-offset boundary at 4708879200 gets a single entry at 4708879200 + 7200,
            // since the clock neither jumps nor repeats.
            threshold = new TimeZoneThreshold(4708886400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4836236400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // 4836232800 moves the offset from 7200 to 3600. The previous entry, at plus 3600,
            // ends the single reading, and this one, at plus 7200, ends the hour that repeats.
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(4836240000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            // The rise from 3600 to 7200 at 4849549200 gets one entry, at plus 7200. Wall times in
            // the skipped hour below it keep the 3600 offset.
            threshold = new TimeZoneThreshold(4849556400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(4867693200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // Every fall from here on has this two-entry form: an entry at T plus 3600 with the
            // two-hour offset alone, then an entry at T plus 7200 that lists both.
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(4867696800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(4881006000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(4899747600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(4899751200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(4912455600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(4931197200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(4931200800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(4944510000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(4962646800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(4962650400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(4975959600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(4994096400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(4994100000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5007409200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5025546000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5025549600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5038858800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5056995600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5056999200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5070308400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            // 5089046400 + 3600 maps to 631537380000000000, the first of LocalToUtc's two
            // boundaries for that fall.
            threshold = new TimeZoneThreshold(5089050000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            // 5089046400 + 7200 maps to 631537416000000000, where the repeated hour ends.
            threshold = new TimeZoneThreshold(5089053600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5101758000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5120499600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5120503200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5133812400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5151949200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5151952800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5165262000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5183398800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5183402400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5196711600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5214848400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5214852000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5228161200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5246298000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5246301600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5259610800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5278352400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5278356000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5291665200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5309802000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            // 5309798400 + 7200 maps to 633744936000000000, the end of a repeated hour in
            // LocalToUtc.
            threshold = new TimeZoneThreshold(5309805600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5323114800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5341251600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5341255200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5354564400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5372701200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5372704800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5386014000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5404150800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5404154400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5417463600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5436205200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5436208800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5448913200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5467654800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5467658400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5480967600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5499104400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5499108000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5512417200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5530554000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5530557600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5543866800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            // 5562000000 + 3600 maps to 636266916000000000.
            threshold = new TimeZoneThreshold(5562003600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5562007200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5575316400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5593453200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5593456800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5606766000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5625507600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5625511200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5638215600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5656957200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5656960800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5670270000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5688406800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5688410400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5701719600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5719856400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5719860000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5733169200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5751306000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5751309600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5764618800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5783360400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5783364000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            // The rise at 5796061200 plus 7200 maps to 638607564000000000. Below it LocalToUtc
            // subtracts one hour.
            threshold = new TimeZoneThreshold(5796068400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5814810000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5814813600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5828122800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5846259600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5846263200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5859572400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5877709200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5877712800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5891022000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5909158800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5909162400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5922471600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5940608400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5940612000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5953921200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(5972662800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5972666400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(5985370800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(6004112400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(6004116000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(6017425200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(6035562000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            // 6035558400 + 7200 maps to 641002536000000000.
            threshold = new TimeZoneThreshold(6035565600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(6048874800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(6067011600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(6067015200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(6080324400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(6098461200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(6098464800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(6111774000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(6129910800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(6129914400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(6143223600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(6161965200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(6161968800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(6175278000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            threshold = new TimeZoneThreshold(6193414800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(6193418400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            // 6206720400 + 7200 maps to 642714156000000000, the last boundary LocalToUtc tests.
            threshold = new TimeZoneThreshold(6206727600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
            // The final entry is 6216818400 + 7200 with one offset and no paired entry.
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            thresholds.Add(threshold);
            // Returned in ascending order as built, wrapped the same way as the UTC list.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Holds one TimeZoneThresholdInfo built with this converter. It is created on first read
        /// under _lockInfoObj and reused after that.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if (_infoObj == null) {
                    lock (_lockInfoObj) {
                        if (_infoObj == null) {
                            // The lock is held while the TimeZoneThresholdInfo constructor runs,
                            // so a second thread reading ThresholdInfo in the meantime waits and
                            // then finds the field set.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                // Every read after the first returns the same cached instance.
                return _infoObj;
            }
        }

        #endregion ITimeZoneThresholdInfoProvider Implementation
    }
}
