/*
 * Converts instants between UTC and the wall clock of the zone the class calls Australia/Hobart,
 * using hard-coded tick bounds. UtcToLocal and LocalToUtc each search a nested if-chain of
 * DateTime tick bounds and add or subtract one of three fixed offsets: 35,356 s, 10 h or 11 h.
 * GetNextDSTChange searches the same UTC bounds, minus those where the offset stays the same,
 * after routing non-UTC input through LocalToUtc. On first request the same transitions are built
 * into a UTC list and a local list of second-count thresholds, cached per instance. A UTC bound B
 * followed by offset N appears in LocalToUtc as B + N, and in the lists as B / 10,000,000 −
 * 58,064,688,000 seconds.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// The conversion methods read no instance fields, so concurrent calls need no coordination.
    /// The only mutable state is the three caches at the end of the class, each filled at most once
    /// under its own lock object. Every member except the two name properties is an explicit
    /// interface implementation, so callers must hold an ITimeConverter or
    /// ITimeZoneThresholdInfoProvider reference to reach them.
    /// </summary>
    internal sealed class Converter199 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Returns the constant "199" with no lookup or validation; none of the conversion code in
        /// this class reads it.
        /// </summary>
        public string TimeZoneId
        {
            get { return "199"; }
        }

        /// <summary>
        /// Constant name string. Nothing in the class reads it, so changing it alters no conversion
        /// result, bound or threshold here.
        /// </summary>
        public string TimeZoneName
        {
            get { return "Australia/Hobart"; }
        }

        /// <summary>
        /// Maps a UTC instant to zone wall time. It finds the half-open interval [previous bound,
        /// bound) that holds the tick count and adds that interval's offset: 353,560,000,000 ticks
        /// (35,356 s), 360,000,000,000 (10 h) or 396,000,000,000 (11 h). Only Ticks is read, so an
        /// input whose Kind is Local or Unspecified is still treated as UTC. The result is tagged
        /// Unspecified because it is not the machine's local time.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Ticks are 100 ns units. For an input within 11 h of DateTime.MaxValue, t plus the
            // offset goes past the largest valid tick count, and the DateTime constructor then
            // throws ArgumentOutOfRangeException. There is no range check before that.
            long t = utc.Ticks;

            // This is the first split of a hand-built search tree. Bounds below 634530816000000000
            // sit in nested groups of ten intervals, and later ones in a flat else-if chain. Each
            // leaf tests t < bound, so a tick exactly on a bound already belongs to the interval
            // after it. A new bound must go in ascending position, or an earlier test will shadow
            // it.
            if (t < 634530816000000000L)
            {
                // This group holds the earliest intervals, up to 613223676000000000. It is the
                // only part of the method that uses the 35,356 s offset. It also contains one
                // bound, 604657044000000000, where the offset stays at 11 h on both sides.
                if (t < 613223676000000000L)
                {
                    // Before 597898014440000000 the offset is 35,356 s (9 h 49 m 16 s). Worked
                    // case: t = 597898014430000000, one second earlier, gives 597898367990000000,
                    // while the bound itself gets 10 h and gives 597898374440000000. Wall time
                    // therefore advances 645 s over that one real second, skipping 644 s. The
                    // bound equals 1725113444 s from the UTC threshold list once 58,064,688,000 s
                    // are added.
                    if (t < 597898014440000000L)
                        return new DateTime(t + 353560000000L, DateTimeKind.Unspecified);

                    // From 597898014440000000 up to 604550880000000000 the offset is 10 h. The end
                    // is a 10 h→11 h change. LocalToUtc puts the matching local bound at that
                    // value plus 11 h, 604551276000000000, and GetNextDSTChange returns
                    // 604550880000000000 for any UTC input in this interval.
                    if (t < 604550880000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    // 11 h applies up to 604657044000000000, and the next test also adds 11 h, so
                    // this bound does not change the offset. It is kept because the UTC threshold
                    // list has two consecutive AEDT-11 entries, 2401016400 s and 2405516400 s.
                    // GetNextDSTChange skips it and reports 604702044000000000 instead.
                    if (t < 604657044000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // This is the second 11 h stretch, ending at the 11 h→10 h change
                    // 604702044000000000. Local readings from that bound plus 10 h to plus 11 h
                    // (604702404000000000 to 604702440000000000) are produced twice. LocalToUtc
                    // resolves both with the 11 h offset, which returns the earlier instant.
                    if (t < 604702044000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // From 604702044000000000 up to 612519552000000000 the offset is 10 h. The end
                    // is a 10 h→11 h change whose local bound in LocalToUtc is 612519948000000000,
                    // the end plus 11 h. Local readings from the end plus 10 h up to that value
                    // are never produced here.
                    if (t < 612519552000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    // 11 h applies for [612519552000000000, 612594684000000000). Worked case: t =
                    // 612550000000000000 returns 612550396000000000. The end bound appears in the
                    // UTC threshold list as 3194780400 s labelled AEDT-11, the offset in force up
                    // to it.
                    if (t < 612594684000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // 10 h applies for [612594684000000000, 612751968000000000). The first hour of
                    // this stretch yields local readings 612595044000000000 to 612595080000000000.
                    // Those readings were already produced by the 11 h stretch before, and
                    // LocalToUtc maps them back using 11 h.
                    if (t < 612751968000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    // 11 h applies for [612751968000000000, 612909180000000000). The end plus 10 h
                    // is 612909540000000000, the value that closes LocalToUtc's first nested
                    // group.
                    if (t < 612909180000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // 10 h applies for [612909180000000000, 613072512000000000). GetNextDSTChange
                    // returns 613072512000000000 for UTC inputs here, and LocalToUtc's matching
                    // local bound is 613072908000000000, the end plus 11 h.
                    if (t < 613072512000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    // Fall-through at 11 h for [613072512000000000, 613223676000000000). The
                    // enclosing test already guarantees t < 613223676000000000, so no comparison
                    // is needed. Moving this return outside that test would make it cover every
                    // later tick.
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);
                }

                // Second group, [613223676000000000, 621932832000000000). It opens with two 10 h
                // intervals split at 620408664000000000, a bound with no offset change that
                // GetNextDSTChange does not report. The first change it reports in this range is
                // 620644608000000000.
                if (t < 621932832000000000L)
                {
                    // 10 h applies from the 11 h→10 h change at 613223676000000000 up to
                    // 620408664000000000. Worked case: t = 615000000000000000 returns
                    // 615000360000000000.
                    if (t < 620408664000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    // Still 10 h, up to 620644608000000000. Splitting at the previous value only
                    // keeps this chain aligned with the UTC threshold list, which has AEST-10
                    // entries at both 3976178400 s and 3999772800 s.
                    if (t < 620644608000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    // 11 h applies for [620644608000000000, 620801856000000000). From here to the
                    // end of the method the leaves alternate strictly between 11 h and 10 h, so
                    // every later bound is a real change.
                    if (t < 620801856000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // 10 h applies for [620801856000000000, 620983296000000000). The start is an
                    // 11 h→10 h change, so LocalToUtc has two bounds for it: 620802216000000000
                    // (start + 10 h) and 620802252000000000 (start + 11 h). It subtracts 11 h on
                    // both sides of the first.
                    if (t < 620983296000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    // 11 h applies for [620983296000000000, 621098208000000000). The end plus 10
                    // h, 621098568000000000, is where LocalToUtc closes its second nested group.
                    if (t < 621098208000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // 10 h applies for [621098208000000000, 621297792000000000). GetNextDSTChange
                    // returns 621297792000000000 for UTC input anywhere in this interval.
                    if (t < 621297792000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    // 11 h applies for [621297792000000000, 621412704000000000). Worked case at
                    // the start: 621297792000000000 returns 621298188000000000, the exact value at
                    // which LocalToUtc stops subtracting 10 h, so this instant round-trips back to
                    // the bound.
                    if (t < 621412704000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // 10 h applies for [621412704000000000, 621612288000000000). Worked case:
                    // 621412703999999999 gives 621413099999999999 and 621412704000000000 gives
                    // 621413064000000000, one hour less one tick. LocalToUtc maps the latter to
                    // 621412668000000000, so the first hour here does not round-trip.
                    if (t < 621612288000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    // 11 h applies for [621612288000000000, 621733248000000000). The end bound is
                    // 4108636800 s in the UTC threshold list, where it carries AEDT-11, the offset
                    // in force up to it.
                    if (t < 621733248000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // Fall-through at 10 h for [621733248000000000, 621932832000000000), bounded
                    // above by the enclosing group test.
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);
                }

                // Third group, [621932832000000000, 623511360000000000), with ten alternating
                // intervals starting at 11 h. Its upper value is itself a 10 h→11 h change, so the
                // next group again opens with 11 h.
                if (t < 623511360000000000L)
                {
                    // 11 h applies for [621932832000000000, 622035648000000000). Because the start
                    // is a 10 h→11 h change, local readings 621933192000000000 to
                    // 621933228000000000 are never produced. LocalToUtc still converts them with
                    // 10 h.
                    if (t < 622035648000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // 10 h applies for [622035648000000000, 622247328000000000). The start's
                    // repeated local hour, 622036008000000000 to 622036044000000000, is resolved
                    // with 11 h in LocalToUtc, where 622036044000000000 also closes a nested
                    // group.
                    if (t < 622247328000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    // 11 h applies for [622247328000000000, 622356192000000000). The start maps to
                    // 622247724000000000, the value at which LocalToUtc's 10 h leaf in its fourth
                    // group ends.
                    if (t < 622356192000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // 10 h applies for [622356192000000000, 622561824000000000). GetNextDSTChange
                    // called exactly on the start returns 622561824000000000, because its tests
                    // are also strict.
                    if (t < 622561824000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    if (t < 622670688000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    if (t < 622876320000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    if (t < 622985184000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // 10 h applies for [622985184000000000, 623190816000000000). Local readings
                    // 622985544000000000 to 622985580000000000, from the first hour after the
                    // start, occur twice, and LocalToUtc gives both the 11 h reading.
                    if (t < 623190816000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    // 11 h applies for [623190816000000000, 623305728000000000). The start plus 11
                    // h, 623191212000000000, is where LocalToUtc closes its fourth nested group.
                    if (t < 623305728000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // Fall-through at 10 h for [623305728000000000, 623511360000000000), up to the
                    // group's upper value.
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);
                }

                // Fourth group, [623511360000000000, 625083840000000000), ten intervals
                // alternating from 11 h. The intervals are not of equal length, so new bounds must
                // be copied as values, not derived from a fixed period.
                if (t < 625083840000000000L)
                {
                    // 11 h applies for [623511360000000000, 623620224000000000). LocalToUtc keeps
                    // subtracting 10 h up to 623511756000000000, the start plus 11 h, which covers
                    // the skipped local hour.
                    if (t < 623620224000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // 10 h applies for [623620224000000000, 623825856000000000). The end,
                    // 623825856000000000, is also where GetNextDSTChange closes its third group.
                    if (t < 623825856000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    if (t < 623934720000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    if (t < 624140352000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    // 11 h applies for [624140352000000000, 624249216000000000). The end plus 10 h
                    // is 624249576000000000, the upper value of one of LocalToUtc's nested groups.
                    if (t < 624249216000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    if (t < 624454848000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    if (t < 624563712000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    if (t < 624769344000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    if (t < 624878208000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // Fall-through at 10 h for [624878208000000000, 625083840000000000). The end
                    // is a 10 h→11 h change, with local bound 625084236000000000 in LocalToUtc.
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);
                }

                // Fifth group, [625083840000000000, 626656320000000000), ten alternating intervals
                // from 11 h.
                if (t < 626656320000000000L)
                {
                    // 11 h applies for [625083840000000000, 625216896000000000). The end plus 11
                    // h, 625217292000000000, closes a LocalToUtc group. That group's last leaf
                    // covers both the plain 11 h local readings and the repeated hour after this
                    // end.
                    if (t < 625216896000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // 10 h applies for [625216896000000000, 625404384000000000). The end is also
                    // the upper value of GetNextDSTChange's fourth group.
                    if (t < 625404384000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    if (t < 625531392000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    if (t < 625718880000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    if (t < 625827744000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    if (t < 626033376000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    if (t < 626142240000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // 10 h applies for [626142240000000000, 626347872000000000). The end plus 11
                    // h, 626348268000000000, splits LocalToUtc's groups.
                    if (t < 626347872000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    if (t < 626456736000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // Fall-through at 10 h for [626456736000000000, 626656320000000000).
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);
                }

                // Sixth group, [626656320000000000, 628222752000000000), ten alternating intervals
                // from 11 h.
                if (t < 628222752000000000L)
                {
                    // 11 h applies for [626656320000000000, 626783328000000000). Worked case:
                    // 626700000000000000 returns 626700396000000000.
                    if (t < 626783328000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // 10 h applies for [626783328000000000, 626976864000000000). The end,
                    // 626976864000000000, closes GetNextDSTChange's fifth group.
                    if (t < 626976864000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    if (t < 627103872000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    if (t < 627297408000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    // 11 h applies for [627297408000000000, 627418368000000000). The end plus 10
                    // h, 627418728000000000, is the upper value of a LocalToUtc group.
                    if (t < 627418368000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    if (t < 627611904000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    if (t < 627732864000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    if (t < 627926400000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    if (t < 628059456000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // Fall-through at 10 h for [628059456000000000, 628222752000000000).
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);
                }

                // Seventh group, [628222752000000000, 629801280000000000), ten alternating
                // intervals from 11 h.
                if (t < 629801280000000000L)
                {
                    // 11 h applies for [628222752000000000, 628373952000000000). The end plus 11
                    // h, 628374348000000000, closes a LocalToUtc group whose final leaf also
                    // covers this end's repeated local hour.
                    if (t < 628373952000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // 10 h applies for [628373952000000000, 628537248000000000). LocalToUtc's
                    // matching 10 h leaf runs to 628537644000000000, the end plus 11 h.
                    if (t < 628537248000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    if (t < 628688448000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    if (t < 628851744000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    if (t < 629002944000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    if (t < 629166240000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    if (t < 629317440000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // 10 h applies for [629317440000000000, 629480736000000000). The end plus 11
                    // h, 629481132000000000, is LocalToUtc's top-level split.
                    if (t < 629480736000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    if (t < 629637984000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // Fall-through at 10 h for [629637984000000000, 629801280000000000).
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);
                }

                // Eighth group, [629801280000000000, 631379808000000000), ten alternating
                // intervals from 11 h.
                if (t < 631379808000000000L)
                {
                    // 11 h applies for [629801280000000000, 629952480000000000). Local readings
                    // from the start plus 10 h to plus 11 h are skipped and handled by LocalToUtc
                    // with 10 h.
                    if (t < 629952480000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // 10 h applies for [629952480000000000, 630115776000000000). The end closes
                    // GetNextDSTChange's seventh group.
                    if (t < 630115776000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    if (t < 630266976000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    if (t < 630430272000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    // 11 h applies for [630430272000000000, 630581472000000000). The end plus 10
                    // h, 630581832000000000, closes a LocalToUtc group.
                    if (t < 630581472000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    if (t < 630744768000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    if (t < 630895968000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    if (t < 631029024000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    if (t < 631210464000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // Fall-through at 10 h for [631210464000000000, 631379808000000000).
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);
                }

                // Ninth group, [631379808000000000, 632952288000000000), ten alternating intervals
                // from 11 h. It is the last nested group; the remaining UTC range up to
                // 634530816000000000 is handled by a flat chain after it.
                if (t < 632952288000000000L)
                {
                    // 11 h applies for [631379808000000000, 631531008000000000). The end plus 11
                    // h, 631531404000000000, is the upper value of a LocalToUtc group.
                    if (t < 631531008000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // 10 h applies for [631531008000000000, 631694304000000000). The end closes
                    // GetNextDSTChange's eighth group.
                    if (t < 631694304000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    if (t < 631845504000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    if (t < 632008800000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    if (t < 632160000000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    if (t < 632323296000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    if (t < 632474496000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // 10 h applies for [632474496000000000, 632637792000000000). The end plus 11
                    // h, 632638188000000000, closes a LocalToUtc group.
                    if (t < 632637792000000000L)
                        return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                    if (t < 632795040000000000L)
                        return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                    // Fall-through at 10 h for [632795040000000000, 632952288000000000).
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);
                }

                // Flat chain for [632952288000000000, 634530816000000000): the same ten
                // alternating intervals, tested one after another without a nested group. Here 11
                // h applies up to 633103488000000000.
                if (t < 633103488000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                // 10 h applies for [633103488000000000, 633272832000000000). The end is the last
                // upper value of GetNextDSTChange's nested groups.
                if (t < 633272832000000000L)
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                if (t < 633430080000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                if (t < 633587328000000000L)
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                // 11 h applies for [633587328000000000, 633744576000000000). The end plus 10 h,
                // 633744936000000000, splits LocalToUtc's groups.
                if (t < 633744576000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                if (t < 633901824000000000L)
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                if (t < 634059072000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                if (t < 634216320000000000L)
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                if (t < 634373568000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                // 10 h applies for [634373568000000000, 634530816000000000). Every tick from the
                // top-level split onward goes to the else-if chain below.
                return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);
            }
            else if (t < 636109344000000000L)
            {
                // 11 h applies for [634530816000000000, 634688064000000000). The end plus 11 h,
                // 634688460000000000, closes a LocalToUtc group.
                if (t < 634688064000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                // 10 h applies for [634688064000000000, 634851360000000000). The end is
                // GetNextDSTChange's top-level split.
                if (t < 634851360000000000L)
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                if (t < 635008608000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                if (t < 635165856000000000L)
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                if (t < 635323104000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                if (t < 635480352000000000L)
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                if (t < 635637600000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                // 10 h applies for [635637600000000000, 635794848000000000). The end plus 11 h,
                // 635795244000000000, closes a LocalToUtc group.
                if (t < 635794848000000000L)
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                if (t < 635952096000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                // Last interval of this block, 10 h for [635952096000000000, 636109344000000000).
                return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);
            }
            else if (t < 637687872000000000L)
            {
                // 11 h applies for [636109344000000000, 636266592000000000). Worked case:
                // 636200000000000000 returns 636200396000000000.
                if (t < 636266592000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                // 10 h applies for [636266592000000000, 636423840000000000). The end is the upper
                // value of GetNextDSTChange's first else-if branch.
                if (t < 636423840000000000L)
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                if (t < 636581088000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                if (t < 636744384000000000L)
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                // 11 h applies for [636744384000000000, 636901632000000000). The end plus 10 h,
                // 636901992000000000, closes a LocalToUtc group.
                if (t < 636901632000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                if (t < 637058880000000000L)
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                if (t < 637216128000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                if (t < 637373376000000000L)
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                if (t < 637530624000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                // Last interval of the block, 10 h for [637530624000000000, 637687872000000000).
                return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);
            }
            else if (t < 639266400000000000L)
            {
                // 11 h applies for [637687872000000000, 637845120000000000). The end plus 11 h,
                // 637845516000000000, closes a LocalToUtc group.
                if (t < 637845120000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                // 10 h applies for [637845120000000000, 638002368000000000). The end closes
                // another GetNextDSTChange branch.
                if (t < 638002368000000000L)
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                if (t < 638159616000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                if (t < 638316864000000000L)
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                if (t < 638480160000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                if (t < 638637408000000000L)
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                if (t < 638794656000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                // 10 h applies for [638794656000000000, 638951904000000000). The end plus 11 h,
                // 638952300000000000, closes LocalToUtc's last nested group.
                if (t < 638951904000000000L)
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                if (t < 639109152000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                // Last interval of the block, 10 h for [639109152000000000, 639266400000000000).
                return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);
            }
            else if (t < 640844928000000000L)
            {
                // 11 h applies for [639266400000000000, 639423648000000000). LocalToUtc subtracts
                // 10 h up to 639266796000000000 for the skipped hour before this.
                if (t < 639423648000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                // 10 h applies for [639423648000000000, 639580896000000000). The end closes a
                // GetNextDSTChange branch.
                if (t < 639580896000000000L)
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                if (t < 639738144000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                if (t < 639895392000000000L)
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                // 11 h applies for [639895392000000000, 640052640000000000). The end plus 10 h,
                // 640053000000000000, is the upper value of LocalToUtc's second top-level branch.
                if (t < 640052640000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                if (t < 640215936000000000L)
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                if (t < 640373184000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                if (t < 640530432000000000L)
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                if (t < 640687680000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                // Last interval of the block, 10 h for [640687680000000000, 640844928000000000).
                return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);
            }
            else if (t < 642423456000000000L)
            {
                // 11 h applies for [640844928000000000, 641002176000000000). The end plus 11 h,
                // 641002572000000000, bounds one of LocalToUtc's else-if branches.
                if (t < 641002176000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                // 10 h applies for [641002176000000000, 641159424000000000). The end closes a
                // GetNextDSTChange branch.
                if (t < 641159424000000000L)
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                if (t < 641316672000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                if (t < 641473920000000000L)
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                if (t < 641631168000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                if (t < 641788416000000000L)
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                if (t < 641945664000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                // 10 h applies for [641945664000000000, 642108960000000000). The end plus 11 h,
                // 642109356000000000, bounds another LocalToUtc branch.
                if (t < 642108960000000000L)
                    return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);

                if (t < 642266208000000000L)
                    return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);

                // Last interval of the block, 10 h for [642266208000000000, 642423456000000000).
                return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);
            }
            else if (t < 642580704000000000L)
            {
                return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);
            }
            else if (t < 642737952000000000L)
            {
                return new DateTime(t + 360000000000L, DateTimeKind.Unspecified);
            }

            // Every tick from 642737952000000000 onward gets 11 h, including ticks past
            // 642814740000000000, the final UTC threshold instant, for which this method has no
            // bound.
            return new DateTime(t + 396000000000L, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Maps a zone wall-clock reading to UTC by finding its local interval and subtracting that
        /// interval's offset. Each local bound is a UTC bound plus the offset in force after it. So
        /// a reading in a skipped hour (10 h→11 h) still gets the old 10 h, and a reading in a
        /// repeated hour (11 h→10 h) gets 11 h, the earlier of its two instants. The result is
        /// tagged Utc.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Only Ticks is read, so input tagged Utc or Local is treated the same as Unspecified,
            // as this zone's wall time.
            long t = local.Ticks;

            // Top-level split at 629481132000000000, which is the 10 h→11 h change
            // 629480736000000000 plus 11 h. Nested groups lie below it and two more layers of
            // groups and branches above it. These edges differ from UtcToLocal's because each UTC
            // change adds one or two local bounds.
            if (t < 629481132000000000L)
            {
                // First group, up to 612909540000000000: the 11 h→10 h change at
                // 612909180000000000 plus 10 h. Readings from there up to that change plus 11 h
                // form its repeated hour, handled by the next group.
                if (t < 612909540000000000L)
                {
                    // The local bound for the first change is the UTC bound plus the new 10 h, not
                    // plus 35,356 s: 597898014440000000 + 360000000000 = 597898374440000000.
                    // UtcToLocal never produces the 644 s between (UTC bound + 9 h 49 m 16 s) and
                    // this value, but inputs there are still converted with −35,356 s. A result
                    // below zero ticks is clamped to DateTime.MinValue.
                    if (t < 597898374440000000L)
                        return new DateTime(Math.Max(t - 353560000000L, 0L), DateTimeKind.Utc);

                    // Subtracts 10 h up to 604551276000000000, the 10 h→11 h change at
                    // 604550880000000000 plus 11 h. Worked case in the skipped hour:
                    // 604551258000000000 returns 604550898000000000, 30 minutes after the change.
                    // UtcToLocal maps that back to 604551294000000000, one hour later than the
                    // input.
                    if (t < 604551276000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    // Subtracts 11 h up to 604657440000000000, the change at 604657044000000000
                    // plus 11 h. That change keeps 11 h on both sides, so there is no skipped or
                    // repeated hour and the split only mirrors the local threshold list.
                    if (t < 604657440000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    // Subtracts 11 h up to 604702404000000000, the 11 h→10 h change at
                    // 604702044000000000 plus 10 h. Below this value each reading has one UTC
                    // instant.
                    if (t < 604702404000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    // Repeated hour [604702404000000000, 604702440000000000). Subtracting 11 h
                    // maps it into [604702008000000000, 604702044000000000), the hour before the
                    // change, and never to the equally valid 10 h instant an hour later. The
                    // return equals the one before; the split matches the local threshold entry
                    // that lists both offsets.
                    if (t < 604702440000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    // Subtracts 10 h up to 612519948000000000, the next 10 h→11 h change plus 11
                    // h, so its skipped hour also gets 10 h.
                    if (t < 612519948000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    // Subtracts 11 h up to 612595044000000000, the 11 h→10 h change at
                    // 612594684000000000 plus 10 h.
                    if (t < 612595044000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    // Repeated hour after 612594684000000000, still 11 h. Worked case:
                    // 612595060000000000 returns 612594664000000000, which is before the change.
                    if (t < 612595080000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    // Subtracts 10 h up to 612752364000000000, the change at 612751968000000000
                    // plus 11 h.
                    if (t < 612752364000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    // Fall-through at 11 h for [612752364000000000, 612909540000000000), bounded
                    // by the group test.
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);
                }

                // Second group, [612909540000000000, 621098568000000000). Its upper value is the
                // 11 h→10 h change at 621098208000000000 plus 10 h. Edges are matched to UTC
                // bounds by value, not by their position in groups of ten.
                if (t < 621098568000000000L)
                {
                    // Repeated hour [612909540000000000, 612909576000000000) after the
                    // 612909180000000000 change, resolved with 11 h.
                    if (t < 612909576000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    // Subtracts 10 h up to 613072908000000000, the change at 613072512000000000
                    // plus 11 h.
                    if (t < 613072908000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    // Subtracts 11 h up to 613224036000000000, the 11 h→10 h change at
                    // 613223676000000000 plus 10 h.
                    if (t < 613224036000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    // Repeated hour [613224036000000000, 613224072000000000), again 11 h.
                    if (t < 613224072000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    // Subtracts 10 h up to 620409024000000000, the change at 620408664000000000
                    // plus 10 h. That change keeps 10 h, so the next test also subtracts 10 h and
                    // no reading is skipped or repeated.
                    if (t < 620409024000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    // Subtracts 10 h up to 620645004000000000, the 10 h→11 h change at
                    // 620644608000000000 plus 11 h. The skipped readings from 620644968000000000
                    // fall in this range.
                    if (t < 620645004000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    // Subtracts 11 h up to 620802216000000000, the 11 h→10 h change at
                    // 620801856000000000 plus 10 h.
                    if (t < 620802216000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    // Repeated hour [620802216000000000, 620802252000000000), resolved with 11 h.
                    if (t < 620802252000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    // Subtracts 10 h up to 620983692000000000, the change at 620983296000000000
                    // plus 11 h.
                    if (t < 620983692000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    // Fall-through at 11 h for [620983692000000000, 621098568000000000).
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);
                }

                // Third group, [621098568000000000, 622036044000000000). Its upper value is the 11
                // h→10 h change at 622035648000000000 plus 11 h, so that change's repeated hour
                // ends inside this group.
                if (t < 622036044000000000L)
                {
                    // Repeated hour after 621098208000000000: readings up to 621098604000000000
                    // subtract 11 h.
                    if (t < 621098604000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    // Subtracts 10 h up to 621298188000000000, the change at 621297792000000000
                    // plus 11 h.
                    if (t < 621298188000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 621413064000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 621413100000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 621612684000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 621733608000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 621733644000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    // Subtracts 10 h up to 621933228000000000, the 10 h→11 h change at
                    // 621932832000000000 plus 11 h, covering the skipped hour from
                    // 621933192000000000.
                    if (t < 621933228000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    // Subtracts 11 h for [621933228000000000, 622036044000000000). This one test
                    // covers both the single-instant 11 h readings and the repeated hour from
                    // 622036008000000000, since both use 11 h.
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);
                }

                // Fourth group, [622036044000000000, 623191212000000000). Its upper value is the
                // 10 h→11 h change at 623190816000000000 plus 11 h.
                if (t < 623191212000000000L)
                {
                    // Subtracts 10 h from the end of the previous repeated hour up to
                    // 622247724000000000, the next change plus 11 h.
                    if (t < 622247724000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    // Subtracts 11 h up to 622356552000000000, the 11 h→10 h change at
                    // 622356192000000000 plus 10 h.
                    if (t < 622356552000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    // Repeated hour up to 622356588000000000, resolved with 11 h.
                    if (t < 622356588000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 622562220000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 622671048000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 622671084000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 622876716000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 622985544000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 622985580000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    // Fall-through at 10 h for [622985580000000000, 623191212000000000), which
                    // also holds the skipped hour before 623191212000000000.
                    return new DateTime(t - 360000000000L, DateTimeKind.Utc);
                }

                // Fifth group, [623191212000000000, 624249576000000000), ending at the 11 h→10 h
                // change 624249216000000000 plus 10 h.
                if (t < 624249576000000000L)
                {
                    // Subtracts 11 h up to 623306088000000000, the 11 h→10 h change at
                    // 623305728000000000 plus 10 h.
                    if (t < 623306088000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    // Repeated hour up to 623306124000000000, still 11 h.
                    if (t < 623306124000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    // Subtracts 10 h up to 623511756000000000, the change at 623511360000000000
                    // plus 11 h.
                    if (t < 623511756000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 623620584000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 623620620000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 623826252000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 623935080000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 623935116000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 624140748000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    // Fall-through at 11 h for [624140748000000000, 624249576000000000).
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);
                }

                // Sixth group, [624249576000000000, 625217292000000000), ending at the change
                // 625216896000000000 plus 11 h.
                if (t < 625217292000000000L)
                {
                    // Repeated hour [624249576000000000, 624249612000000000) after
                    // 624249216000000000, resolved with 11 h.
                    if (t < 624249612000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 624455244000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 624564072000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 624564108000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 624769740000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 624878568000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 624878604000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    // Subtracts 10 h up to 625084236000000000, the change at 625083840000000000
                    // plus 11 h.
                    if (t < 625084236000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    // Subtracts 11 h for [625084236000000000, 625217292000000000), including the
                    // repeated hour from 625217256000000000 after the 625216896000000000 change.
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);
                }

                // Seventh group, [625217292000000000, 626348268000000000), ending at the 10 h→11 h
                // change 626347872000000000 plus 11 h.
                if (t < 626348268000000000L)
                {
                    // Subtracts 10 h up to 625404780000000000, the change at 625404384000000000
                    // plus 11 h.
                    if (t < 625404780000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 625531752000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 625531788000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 625719276000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 625828104000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 625828140000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 626033772000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 626142600000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 626142636000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    // Fall-through at 10 h for [626142636000000000, 626348268000000000).
                    return new DateTime(t - 360000000000L, DateTimeKind.Utc);
                }

                // Eighth group, [626348268000000000, 627418728000000000), ending at the change
                // 627418368000000000 plus 10 h.
                if (t < 627418728000000000L)
                {
                    // Subtracts 11 h up to 626457096000000000, the 11 h→10 h change at
                    // 626456736000000000 plus 10 h.
                    if (t < 626457096000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    // Repeated hour up to 626457132000000000, resolved with 11 h.
                    if (t < 626457132000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 626656716000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 626783688000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 626783724000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 626977260000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 627104232000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 627104268000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 627297804000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    // Fall-through at 11 h for [627297804000000000, 627418728000000000).
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);
                }

                // Ninth group, [627418728000000000, 628374348000000000), ending at the change
                // 628373952000000000 plus 11 h.
                if (t < 628374348000000000L)
                {
                    // Repeated hour [627418728000000000, 627418764000000000), resolved with 11 h.
                    if (t < 627418764000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 627612300000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 627733224000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 627733260000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 627926796000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 628059816000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 628059852000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 628223148000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    // Subtracts 11 h for [628223148000000000, 628374348000000000), which includes
                    // the repeated hour from 628374312000000000.
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);
                }

                // Flat tail of the first top-level branch. Subtracts 10 h up to
                // 628537644000000000, the change at 628537248000000000 plus 11 h.
                if (t < 628537644000000000L)
                    return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                if (t < 628688808000000000L)
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                if (t < 628688844000000000L)
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                if (t < 628852140000000000L)
                    return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                if (t < 629003304000000000L)
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                if (t < 629003340000000000L)
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                if (t < 629166636000000000L)
                    return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                if (t < 629317800000000000L)
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                if (t < 629317836000000000L)
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                // Fall-through at 10 h for [629317836000000000, 629481132000000000), up to the
                // top-level split.
                return new DateTime(t - 360000000000L, DateTimeKind.Utc);
            }
            else if (t < 640053000000000000L)
            {
                // Group [629481132000000000, 630581832000000000), ending at the change
                // 630581472000000000 plus 10 h.
                if (t < 630581832000000000L)
                {
                    // Subtracts 11 h up to 629638344000000000, the 11 h→10 h change at
                    // 629637984000000000 plus 10 h.
                    if (t < 629638344000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    // Repeated hour up to 629638380000000000, still 11 h.
                    if (t < 629638380000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 629801676000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 629952840000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 629952876000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 630116172000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 630267336000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 630267372000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 630430668000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    // Fall-through at 11 h for [630430668000000000, 630581832000000000).
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);
                }

                // Group [630581832000000000, 631531404000000000), ending at the change
                // 631531008000000000 plus 11 h.
                if (t < 631531404000000000L)
                {
                    // Repeated hour [630581832000000000, 630581868000000000), resolved with 11 h.
                    if (t < 630581868000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 630745164000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 630896328000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 630896364000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    // Subtracts 10 h up to 631029420000000000, the change at 631029024000000000
                    // plus 11 h.
                    if (t < 631029420000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 631210824000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 631210860000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 631380204000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    // Subtracts 11 h for [631380204000000000, 631531404000000000), including the
                    // repeated hour from 631531368000000000.
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);
                }

                // Group [631531404000000000, 632638188000000000), ending at the change
                // 632637792000000000 plus 11 h.
                if (t < 632638188000000000L)
                {
                    // Subtracts 10 h up to 631694700000000000, the change at 631694304000000000
                    // plus 11 h.
                    if (t < 631694700000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 631845864000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 631845900000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 632009196000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 632160360000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 632160396000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 632323692000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 632474856000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 632474892000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    // Fall-through at 10 h for [632474892000000000, 632638188000000000).
                    return new DateTime(t - 360000000000L, DateTimeKind.Utc);
                }

                // Group [632638188000000000, 633744936000000000), ending at the change
                // 633744576000000000 plus 10 h.
                if (t < 633744936000000000L)
                {
                    if (t < 632795400000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 632795436000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 632952684000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 633103848000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 633103884000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 633273228000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 633430440000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 633430476000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 633587724000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    // Fall-through at 11 h for [633587724000000000, 633744936000000000).
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);
                }

                // Group [633744936000000000, 634688460000000000), ending at the change
                // 634688064000000000 plus 11 h.
                if (t < 634688460000000000L)
                {
                    // Repeated hour [633744936000000000, 633744972000000000), resolved with 11 h.
                    if (t < 633744972000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 633902220000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 634059432000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 634059468000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 634216716000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 634373928000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 634373964000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 634531212000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    // Subtracts 11 h for [634531212000000000, 634688460000000000), including the
                    // repeated hour after 634688064000000000.
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);
                }

                // Group [634688460000000000, 635795244000000000), ending at the change
                // 635794848000000000 plus 11 h.
                if (t < 635795244000000000L)
                {
                    if (t < 634851756000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 635008968000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 635009004000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 635166252000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 635323464000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 635323500000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 635480748000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 635637960000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 635637996000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    // Fall-through at 10 h for [635637996000000000, 635795244000000000).
                    return new DateTime(t - 360000000000L, DateTimeKind.Utc);
                }

                // Group [635795244000000000, 636901992000000000), ending at the change
                // 636901632000000000 plus 10 h.
                if (t < 636901992000000000L)
                {
                    if (t < 635952456000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 635952492000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 636109740000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 636266952000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 636266988000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 636424236000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 636581448000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 636581484000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 636744780000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    // Fall-through at 11 h for [636744780000000000, 636901992000000000).
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);
                }

                // Group [636901992000000000, 637845516000000000), ending at the change
                // 637845120000000000 plus 11 h.
                if (t < 637845516000000000L)
                {
                    // Repeated hour [636901992000000000, 636902028000000000), resolved with 11 h.
                    if (t < 636902028000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 637059276000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 637216488000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 637216524000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 637373772000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 637530984000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 637531020000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 637688268000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    // Subtracts 11 h for [637688268000000000, 637845516000000000), including the
                    // repeated hour from 637845480000000000.
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);
                }

                // Group [637845516000000000, 638952300000000000), ending at the change
                // 638951904000000000 plus 11 h.
                if (t < 638952300000000000L)
                {
                    // Subtracts 10 h up to 638002764000000000, the change at 638002368000000000
                    // plus 11 h.
                    if (t < 638002764000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 638159976000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 638160012000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 638317260000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 638480520000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 638480556000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 638637804000000000L)
                        return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                    if (t < 638795016000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    if (t < 638795052000000000L)
                        return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                    // Fall-through at 10 h for [638795052000000000, 638952300000000000).
                    return new DateTime(t - 360000000000L, DateTimeKind.Utc);
                }

                // Flat chain for the rest of this branch, [638952300000000000,
                // 640053000000000000). It subtracts 11 h up to 639109512000000000, the change at
                // 639109152000000000 plus 10 h.
                if (t < 639109512000000000L)
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                // Repeated hour up to 639109548000000000, resolved with 11 h.
                if (t < 639109548000000000L)
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                if (t < 639266796000000000L)
                    return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                if (t < 639424008000000000L)
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                if (t < 639424044000000000L)
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                if (t < 639581292000000000L)
                    return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                if (t < 639738504000000000L)
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                if (t < 639738540000000000L)
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                if (t < 639895788000000000L)
                    return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                // Fall-through at 11 h for [639895788000000000, 640053000000000000).
                return new DateTime(t - 396000000000L, DateTimeKind.Utc);
            }
            else if (t < 641002572000000000L)
            {
                // Repeated hour [640053000000000000, 640053036000000000) after 640052640000000000,
                // resolved with 11 h.
                if (t < 640053036000000000L)
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                if (t < 640216332000000000L)
                    return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                if (t < 640373544000000000L)
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                if (t < 640373580000000000L)
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                if (t < 640530828000000000L)
                    return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                if (t < 640688040000000000L)
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                if (t < 640688076000000000L)
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                if (t < 640845324000000000L)
                    return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                // Subtracts 11 h for [640845324000000000, 641002572000000000), including the
                // repeated hour from 641002536000000000.
                return new DateTime(t - 396000000000L, DateTimeKind.Utc);
            }
            else if (t < 642109356000000000L)
            {
                // Subtracts 10 h up to 641159820000000000, the change at 641159424000000000 plus
                // 11 h.
                if (t < 641159820000000000L)
                    return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                if (t < 641317032000000000L)
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                if (t < 641317068000000000L)
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                if (t < 641474316000000000L)
                    return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                if (t < 641631528000000000L)
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                if (t < 641631564000000000L)
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                if (t < 641788812000000000L)
                    return new DateTime(t - 360000000000L, DateTimeKind.Utc);

                if (t < 641946024000000000L)
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                if (t < 641946060000000000L)
                    return new DateTime(t - 396000000000L, DateTimeKind.Utc);

                // Fall-through at 10 h for [641946060000000000, 642109356000000000).
                return new DateTime(t - 360000000000L, DateTimeKind.Utc);
            }
            else if (t < 642266568000000000L)
            {
                return new DateTime(t - 396000000000L, DateTimeKind.Utc);
            }
            else if (t < 642266604000000000L)
            {
                return new DateTime(t - 396000000000L, DateTimeKind.Utc);
            }
            else if (t < 642423852000000000L)
            {
                return new DateTime(t - 360000000000L, DateTimeKind.Utc);
            }
            else if (t < 642581064000000000L)
            {
                return new DateTime(t - 396000000000L, DateTimeKind.Utc);
            }
            else if (t < 642581100000000000L)
            {
                return new DateTime(t - 396000000000L, DateTimeKind.Utc);
            }
            else if (t < 642738348000000000L)
            {
                return new DateTime(t - 360000000000L, DateTimeKind.Utc);
            }

            // Every reading from 642738348000000000 onward subtracts 11 h. There is no further
            // local bound.
            return new DateTime(t - 396000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns the first UTC bound strictly after the input at which UtcToLocal's offset
        /// changes. The bounds 604657044000000000 and 620408664000000000, where the offset stays
        /// the same, are left out. The result is tagged Utc. Every input at or after
        /// 642737952000000000 gets the fixed value 642814740000000000, the instant of the last UTC
        /// threshold entry.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Utc input is used as is. Local and Unspecified input are both read as this zone's
            // wall time, not the machine's, and converted through LocalToUtc's rules for skipped
            // and repeated hours.
            if (current.Kind != DateTimeKind.Utc)
            {
                // Worked case: Unspecified 604551258000000000, in a skipped hour, becomes
                // 604550898000000000 and the method returns 604702044000000000. A repeated-hour
                // reading 612595060000000000 becomes 612594664000000000 and returns
                // 612594684000000000.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            // Every test below is t < bound, so an input exactly on a change returns the following
            // change, not the same one.
            long t = current.Ticks;

            // Top-level split at 634851360000000000. Group edges here do not line up with
            // UtcToLocal's, because dropping the two unchanged bounds shifts every later group of
            // ten. Edits must be matched by value.
            if (t < 634851360000000000L)
            {
                // First group, covering everything before 620644608000000000.
                if (t < 620644608000000000L)
                {
                    // Every input before the 35,356 s→10 h change, including DateTime.MinValue,
                    // returns that change. Local or Unspecified MinValue gets here too, because
                    // LocalToUtc clamps the negative result to zero ticks.
                    if (t < 597898014440000000L)
                        return new DateTime(597898014440000000L, DateTimeKind.Utc);

                    if (t < 604550880000000000L)
                        return new DateTime(604550880000000000L, DateTimeKind.Utc);

                    // For [604550880000000000, 604702044000000000) this returns
                    // 604702044000000000. Worked case: 604600000000000000 lies before the
                    // unchanged bound 604657044000000000, yet still gets 604702044000000000.
                    if (t < 604702044000000000L)
                        return new DateTime(604702044000000000L, DateTimeKind.Utc);

                    if (t < 612519552000000000L)
                        return new DateTime(612519552000000000L, DateTimeKind.Utc);

                    if (t < 612594684000000000L)
                        return new DateTime(612594684000000000L, DateTimeKind.Utc);

                    if (t < 612751968000000000L)
                        return new DateTime(612751968000000000L, DateTimeKind.Utc);

                    if (t < 612909180000000000L)
                        return new DateTime(612909180000000000L, DateTimeKind.Utc);

                    if (t < 613072512000000000L)
                        return new DateTime(613072512000000000L, DateTimeKind.Utc);

                    // Last change before the long 10 h stretch: inputs in [613072512000000000,
                    // 613223676000000000) return 613223676000000000.
                    if (t < 613223676000000000L)
                        return new DateTime(613223676000000000L, DateTimeKind.Utc);

                    // Inputs in [613223676000000000, 620644608000000000) return
                    // 620644608000000000, skipping 620408664000000000. Worked case:
                    // 620500000000000000 returns 620644608000000000.
                    return new DateTime(620644608000000000L, DateTimeKind.Utc);
                }

                // Second group, [620644608000000000, 622247328000000000). An input exactly at
                // 620644608000000000 lands here and gets 620801856000000000.
                if (t < 622247328000000000L)
                {
                    if (t < 620801856000000000L)
                        return new DateTime(620801856000000000L, DateTimeKind.Utc);

                    if (t < 620983296000000000L)
                        return new DateTime(620983296000000000L, DateTimeKind.Utc);

                    if (t < 621098208000000000L)
                        return new DateTime(621098208000000000L, DateTimeKind.Utc);

                    if (t < 621297792000000000L)
                        return new DateTime(621297792000000000L, DateTimeKind.Utc);

                    if (t < 621412704000000000L)
                        return new DateTime(621412704000000000L, DateTimeKind.Utc);

                    if (t < 621612288000000000L)
                        return new DateTime(621612288000000000L, DateTimeKind.Utc);

                    if (t < 621733248000000000L)
                        return new DateTime(621733248000000000L, DateTimeKind.Utc);

                    if (t < 621932832000000000L)
                        return new DateTime(621932832000000000L, DateTimeKind.Utc);

                    if (t < 622035648000000000L)
                        return new DateTime(622035648000000000L, DateTimeKind.Utc);

                    // Inputs in [622035648000000000, 622247328000000000) return
                    // 622247328000000000.
                    return new DateTime(622247328000000000L, DateTimeKind.Utc);
                }

                // Third group, [622247328000000000, 623825856000000000), with the same ten
                // returns, each equal to the bound it tests.
                if (t < 623825856000000000L)
                {
                    if (t < 622356192000000000L)
                        return new DateTime(622356192000000000L, DateTimeKind.Utc);

                    if (t < 622561824000000000L)
                        return new DateTime(622561824000000000L, DateTimeKind.Utc);

                    if (t < 622670688000000000L)
                        return new DateTime(622670688000000000L, DateTimeKind.Utc);

                    if (t < 622876320000000000L)
                        return new DateTime(622876320000000000L, DateTimeKind.Utc);

                    if (t < 622985184000000000L)
                        return new DateTime(622985184000000000L, DateTimeKind.Utc);

                    if (t < 623190816000000000L)
                        return new DateTime(623190816000000000L, DateTimeKind.Utc);

                    if (t < 623305728000000000L)
                        return new DateTime(623305728000000000L, DateTimeKind.Utc);

                    if (t < 623511360000000000L)
                        return new DateTime(623511360000000000L, DateTimeKind.Utc);

                    if (t < 623620224000000000L)
                        return new DateTime(623620224000000000L, DateTimeKind.Utc);

                    // Inputs in [623620224000000000, 623825856000000000) return
                    // 623825856000000000.
                    return new DateTime(623825856000000000L, DateTimeKind.Utc);
                }

                // Fourth group, [623825856000000000, 625404384000000000).
                if (t < 625404384000000000L)
                {
                    if (t < 623934720000000000L)
                        return new DateTime(623934720000000000L, DateTimeKind.Utc);

                    if (t < 624140352000000000L)
                        return new DateTime(624140352000000000L, DateTimeKind.Utc);

                    if (t < 624249216000000000L)
                        return new DateTime(624249216000000000L, DateTimeKind.Utc);

                    if (t < 624454848000000000L)
                        return new DateTime(624454848000000000L, DateTimeKind.Utc);

                    if (t < 624563712000000000L)
                        return new DateTime(624563712000000000L, DateTimeKind.Utc);

                    if (t < 624769344000000000L)
                        return new DateTime(624769344000000000L, DateTimeKind.Utc);

                    if (t < 624878208000000000L)
                        return new DateTime(624878208000000000L, DateTimeKind.Utc);

                    if (t < 625083840000000000L)
                        return new DateTime(625083840000000000L, DateTimeKind.Utc);

                    if (t < 625216896000000000L)
                        return new DateTime(625216896000000000L, DateTimeKind.Utc);

                    // Inputs in [625216896000000000, 625404384000000000) return
                    // 625404384000000000.
                    return new DateTime(625404384000000000L, DateTimeKind.Utc);
                }

                // Fifth group, [625404384000000000, 626976864000000000).
                if (t < 626976864000000000L)
                {
                    if (t < 625531392000000000L)
                        return new DateTime(625531392000000000L, DateTimeKind.Utc);

                    if (t < 625718880000000000L)
                        return new DateTime(625718880000000000L, DateTimeKind.Utc);

                    if (t < 625827744000000000L)
                        return new DateTime(625827744000000000L, DateTimeKind.Utc);

                    if (t < 626033376000000000L)
                        return new DateTime(626033376000000000L, DateTimeKind.Utc);

                    if (t < 626142240000000000L)
                        return new DateTime(626142240000000000L, DateTimeKind.Utc);

                    if (t < 626347872000000000L)
                        return new DateTime(626347872000000000L, DateTimeKind.Utc);

                    if (t < 626456736000000000L)
                        return new DateTime(626456736000000000L, DateTimeKind.Utc);

                    if (t < 626656320000000000L)
                        return new DateTime(626656320000000000L, DateTimeKind.Utc);

                    if (t < 626783328000000000L)
                        return new DateTime(626783328000000000L, DateTimeKind.Utc);

                    // Inputs in [626783328000000000, 626976864000000000) return
                    // 626976864000000000.
                    return new DateTime(626976864000000000L, DateTimeKind.Utc);
                }

                // Sixth group, [626976864000000000, 628537248000000000).
                if (t < 628537248000000000L)
                {
                    if (t < 627103872000000000L)
                        return new DateTime(627103872000000000L, DateTimeKind.Utc);

                    if (t < 627297408000000000L)
                        return new DateTime(627297408000000000L, DateTimeKind.Utc);

                    if (t < 627418368000000000L)
                        return new DateTime(627418368000000000L, DateTimeKind.Utc);

                    if (t < 627611904000000000L)
                        return new DateTime(627611904000000000L, DateTimeKind.Utc);

                    if (t < 627732864000000000L)
                        return new DateTime(627732864000000000L, DateTimeKind.Utc);

                    if (t < 627926400000000000L)
                        return new DateTime(627926400000000000L, DateTimeKind.Utc);

                    if (t < 628059456000000000L)
                        return new DateTime(628059456000000000L, DateTimeKind.Utc);

                    if (t < 628222752000000000L)
                        return new DateTime(628222752000000000L, DateTimeKind.Utc);

                    if (t < 628373952000000000L)
                        return new DateTime(628373952000000000L, DateTimeKind.Utc);

                    // Inputs in [628373952000000000, 628537248000000000) return
                    // 628537248000000000.
                    return new DateTime(628537248000000000L, DateTimeKind.Utc);
                }

                // Seventh group, [628537248000000000, 630115776000000000).
                if (t < 630115776000000000L)
                {
                    if (t < 628688448000000000L)
                        return new DateTime(628688448000000000L, DateTimeKind.Utc);

                    if (t < 628851744000000000L)
                        return new DateTime(628851744000000000L, DateTimeKind.Utc);

                    if (t < 629002944000000000L)
                        return new DateTime(629002944000000000L, DateTimeKind.Utc);

                    if (t < 629166240000000000L)
                        return new DateTime(629166240000000000L, DateTimeKind.Utc);

                    if (t < 629317440000000000L)
                        return new DateTime(629317440000000000L, DateTimeKind.Utc);

                    if (t < 629480736000000000L)
                        return new DateTime(629480736000000000L, DateTimeKind.Utc);

                    if (t < 629637984000000000L)
                        return new DateTime(629637984000000000L, DateTimeKind.Utc);

                    if (t < 629801280000000000L)
                        return new DateTime(629801280000000000L, DateTimeKind.Utc);

                    if (t < 629952480000000000L)
                        return new DateTime(629952480000000000L, DateTimeKind.Utc);

                    // Inputs in [629952480000000000, 630115776000000000) return
                    // 630115776000000000.
                    return new DateTime(630115776000000000L, DateTimeKind.Utc);
                }

                // Eighth group, [630115776000000000, 631694304000000000).
                if (t < 631694304000000000L)
                {
                    if (t < 630266976000000000L)
                        return new DateTime(630266976000000000L, DateTimeKind.Utc);

                    if (t < 630430272000000000L)
                        return new DateTime(630430272000000000L, DateTimeKind.Utc);

                    if (t < 630581472000000000L)
                        return new DateTime(630581472000000000L, DateTimeKind.Utc);

                    if (t < 630744768000000000L)
                        return new DateTime(630744768000000000L, DateTimeKind.Utc);

                    if (t < 630895968000000000L)
                        return new DateTime(630895968000000000L, DateTimeKind.Utc);

                    if (t < 631029024000000000L)
                        return new DateTime(631029024000000000L, DateTimeKind.Utc);

                    if (t < 631210464000000000L)
                        return new DateTime(631210464000000000L, DateTimeKind.Utc);

                    if (t < 631379808000000000L)
                        return new DateTime(631379808000000000L, DateTimeKind.Utc);

                    if (t < 631531008000000000L)
                        return new DateTime(631531008000000000L, DateTimeKind.Utc);

                    // Inputs in [631531008000000000, 631694304000000000) return
                    // 631694304000000000.
                    return new DateTime(631694304000000000L, DateTimeKind.Utc);
                }

                // Ninth group, [631694304000000000, 633272832000000000). It is the last nested
                // group below the top-level split.
                if (t < 633272832000000000L)
                {
                    if (t < 631845504000000000L)
                        return new DateTime(631845504000000000L, DateTimeKind.Utc);

                    if (t < 632008800000000000L)
                        return new DateTime(632008800000000000L, DateTimeKind.Utc);

                    if (t < 632160000000000000L)
                        return new DateTime(632160000000000000L, DateTimeKind.Utc);

                    if (t < 632323296000000000L)
                        return new DateTime(632323296000000000L, DateTimeKind.Utc);

                    if (t < 632474496000000000L)
                        return new DateTime(632474496000000000L, DateTimeKind.Utc);

                    if (t < 632637792000000000L)
                        return new DateTime(632637792000000000L, DateTimeKind.Utc);

                    if (t < 632795040000000000L)
                        return new DateTime(632795040000000000L, DateTimeKind.Utc);

                    if (t < 632952288000000000L)
                        return new DateTime(632952288000000000L, DateTimeKind.Utc);

                    if (t < 633103488000000000L)
                        return new DateTime(633103488000000000L, DateTimeKind.Utc);

                    // Inputs in [633103488000000000, 633272832000000000) return
                    // 633272832000000000.
                    return new DateTime(633272832000000000L, DateTimeKind.Utc);
                }

                // Flat chain for [633272832000000000, 634851360000000000), ten returns tested in
                // sequence.
                if (t < 633430080000000000L)
                    return new DateTime(633430080000000000L, DateTimeKind.Utc);

                if (t < 633587328000000000L)
                    return new DateTime(633587328000000000L, DateTimeKind.Utc);

                if (t < 633744576000000000L)
                    return new DateTime(633744576000000000L, DateTimeKind.Utc);

                if (t < 633901824000000000L)
                    return new DateTime(633901824000000000L, DateTimeKind.Utc);

                if (t < 634059072000000000L)
                    return new DateTime(634059072000000000L, DateTimeKind.Utc);

                if (t < 634216320000000000L)
                    return new DateTime(634216320000000000L, DateTimeKind.Utc);

                if (t < 634373568000000000L)
                    return new DateTime(634373568000000000L, DateTimeKind.Utc);

                if (t < 634530816000000000L)
                    return new DateTime(634530816000000000L, DateTimeKind.Utc);

                if (t < 634688064000000000L)
                    return new DateTime(634688064000000000L, DateTimeKind.Utc);

                // Inputs in [634688064000000000, 634851360000000000) return 634851360000000000,
                // the top-level split value.
                return new DateTime(634851360000000000L, DateTimeKind.Utc);
            }
            else if (t < 636423840000000000L)
            {
                if (t < 635008608000000000L)
                    return new DateTime(635008608000000000L, DateTimeKind.Utc);

                if (t < 635165856000000000L)
                    return new DateTime(635165856000000000L, DateTimeKind.Utc);

                if (t < 635323104000000000L)
                    return new DateTime(635323104000000000L, DateTimeKind.Utc);

                if (t < 635480352000000000L)
                    return new DateTime(635480352000000000L, DateTimeKind.Utc);

                if (t < 635637600000000000L)
                    return new DateTime(635637600000000000L, DateTimeKind.Utc);

                if (t < 635794848000000000L)
                    return new DateTime(635794848000000000L, DateTimeKind.Utc);

                if (t < 635952096000000000L)
                    return new DateTime(635952096000000000L, DateTimeKind.Utc);

                if (t < 636109344000000000L)
                    return new DateTime(636109344000000000L, DateTimeKind.Utc);

                if (t < 636266592000000000L)
                    return new DateTime(636266592000000000L, DateTimeKind.Utc);

                // Inputs in [636266592000000000, 636423840000000000) return 636423840000000000.
                return new DateTime(636423840000000000L, DateTimeKind.Utc);
            }
            else if (t < 638002368000000000L)
            {
                if (t < 636581088000000000L)
                    return new DateTime(636581088000000000L, DateTimeKind.Utc);

                if (t < 636744384000000000L)
                    return new DateTime(636744384000000000L, DateTimeKind.Utc);

                if (t < 636901632000000000L)
                    return new DateTime(636901632000000000L, DateTimeKind.Utc);

                if (t < 637058880000000000L)
                    return new DateTime(637058880000000000L, DateTimeKind.Utc);

                if (t < 637216128000000000L)
                    return new DateTime(637216128000000000L, DateTimeKind.Utc);

                if (t < 637373376000000000L)
                    return new DateTime(637373376000000000L, DateTimeKind.Utc);

                if (t < 637530624000000000L)
                    return new DateTime(637530624000000000L, DateTimeKind.Utc);

                if (t < 637687872000000000L)
                    return new DateTime(637687872000000000L, DateTimeKind.Utc);

                if (t < 637845120000000000L)
                    return new DateTime(637845120000000000L, DateTimeKind.Utc);

                // Inputs in [637845120000000000, 638002368000000000) return 638002368000000000.
                return new DateTime(638002368000000000L, DateTimeKind.Utc);
            }
            else if (t < 639580896000000000L)
            {
                if (t < 638159616000000000L)
                    return new DateTime(638159616000000000L, DateTimeKind.Utc);

                if (t < 638316864000000000L)
                    return new DateTime(638316864000000000L, DateTimeKind.Utc);

                if (t < 638480160000000000L)
                    return new DateTime(638480160000000000L, DateTimeKind.Utc);

                if (t < 638637408000000000L)
                    return new DateTime(638637408000000000L, DateTimeKind.Utc);

                if (t < 638794656000000000L)
                    return new DateTime(638794656000000000L, DateTimeKind.Utc);

                if (t < 638951904000000000L)
                    return new DateTime(638951904000000000L, DateTimeKind.Utc);

                if (t < 639109152000000000L)
                    return new DateTime(639109152000000000L, DateTimeKind.Utc);

                if (t < 639266400000000000L)
                    return new DateTime(639266400000000000L, DateTimeKind.Utc);

                if (t < 639423648000000000L)
                    return new DateTime(639423648000000000L, DateTimeKind.Utc);

                // Inputs in [639423648000000000, 639580896000000000) return 639580896000000000.
                return new DateTime(639580896000000000L, DateTimeKind.Utc);
            }
            else if (t < 641159424000000000L)
            {
                if (t < 639738144000000000L)
                    return new DateTime(639738144000000000L, DateTimeKind.Utc);

                if (t < 639895392000000000L)
                    return new DateTime(639895392000000000L, DateTimeKind.Utc);

                if (t < 640052640000000000L)
                    return new DateTime(640052640000000000L, DateTimeKind.Utc);

                if (t < 640215936000000000L)
                    return new DateTime(640215936000000000L, DateTimeKind.Utc);

                if (t < 640373184000000000L)
                    return new DateTime(640373184000000000L, DateTimeKind.Utc);

                if (t < 640530432000000000L)
                    return new DateTime(640530432000000000L, DateTimeKind.Utc);

                if (t < 640687680000000000L)
                    return new DateTime(640687680000000000L, DateTimeKind.Utc);

                if (t < 640844928000000000L)
                    return new DateTime(640844928000000000L, DateTimeKind.Utc);

                if (t < 641002176000000000L)
                    return new DateTime(641002176000000000L, DateTimeKind.Utc);

                // Inputs in [641002176000000000, 641159424000000000) return 641159424000000000.
                return new DateTime(641159424000000000L, DateTimeKind.Utc);
            }
            else if (t < 642737952000000000L)
            {
                if (t < 641316672000000000L)
                    return new DateTime(641316672000000000L, DateTimeKind.Utc);

                if (t < 641473920000000000L)
                    return new DateTime(641473920000000000L, DateTimeKind.Utc);

                if (t < 641631168000000000L)
                    return new DateTime(641631168000000000L, DateTimeKind.Utc);

                if (t < 641788416000000000L)
                    return new DateTime(641788416000000000L, DateTimeKind.Utc);

                if (t < 641945664000000000L)
                    return new DateTime(641945664000000000L, DateTimeKind.Utc);

                if (t < 642108960000000000L)
                    return new DateTime(642108960000000000L, DateTimeKind.Utc);

                if (t < 642266208000000000L)
                    return new DateTime(642266208000000000L, DateTimeKind.Utc);

                if (t < 642423456000000000L)
                    return new DateTime(642423456000000000L, DateTimeKind.Utc);

                if (t < 642580704000000000L)
                    return new DateTime(642580704000000000L, DateTimeKind.Utc);

                // Inputs in [642580704000000000, 642737952000000000) return 642737952000000000,
                // the last bound UtcToLocal tests.
                return new DateTime(642737952000000000L, DateTimeKind.Utc);
            }

            // Every input at or after 642737952000000000 returns 642814740000000000. That value is
            // the last UTC threshold instant (6216786000 s plus 58,064,688,000 s, times
            // 10,000,000), though UtcToLocal applies 11 h on both sides of it.
            return new DateTime(642814740000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Lock object used only while building the UTC threshold list, so it never contends with
        /// the other two caches.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Null until the first GetUtcThresholds call, then set once and not replaced.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

        /// <summary>
        /// Returns the same ReadOnlyCollection instance on every call after the first. The unlocked
        /// null test is the fast path once the field is set. The lock and second test let
        /// concurrent first callers through one at a time, so InitializeUtcThresholds runs at most
        /// once per instance.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // We're going to allow, but not require, thread safety here
            if (_utcThresholds == null)
            {
                // Only callers that saw null reach this lock. After the first caller assigns the
                // field, any waiting caller finds it set below.
                lock (_lockUtcObj)
                {
                    // Re-checked inside the lock because another thread may have filled the field
                    // between the unlocked test and acquiring the lock.
                    if (_utcThresholds == null)
                    {
                        // Built only here, inside the lock.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            // Shared instance; callers must not expect a fresh copy.
            return _utcThresholds;
        }

        /// <summary>
        /// Builds the UTC thresholds in ascending order. Each entry pairs a second count with the
        /// offset in force up to that instant, matching UtcToLocal. For example, 2390400000 AEST-10
        /// ends the 10 h stretch at tick 604550880000000000. A count s equals the tick bound when
        /// computed as (s + 58,064,688,000) × 10,000,000. The method is static, so every call
        /// produces equal data.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Filled in the same ascending order as UtcToLocal's bounds; consumers of the list may
            // rely on that order.
            var rawDataThresholds = new List<ITimeZoneThreshold>();
            {
                var offsets = new List<ITimeZoneOffset>();
                // 35,356 s labelled LMT applies up to the first instant, matching UtcToLocal's
                // first leaf.
                offsets.Add(new TimeZoneOffset(35356, "LMT"));
                // 1725113444 s corresponds to tick 597898014440000000, the first UtcToLocal bound.
                var threshold = new TimeZoneThreshold(1725113444L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 2390400000 s corresponds to tick 604550880000000000; 10 h is in force before it.
                var threshold = new TimeZoneThreshold(2390400000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 2401016400 s corresponds to 604657044000000000. This entry and the next both
                // carry AEDT-11, which is why UtcToLocal keeps a bound there with no offset
                // change.
                var threshold = new TimeZoneThreshold(2401016400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 2405516400 s corresponds to 604702044000000000, the end of the second 11 h
                // stretch.
                var threshold = new TimeZoneThreshold(2405516400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 3187267200 s corresponds to 612519552000000000, ending a long 10 h stretch.
                var threshold = new TimeZoneThreshold(3187267200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(3194780400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(3210508800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(3226230000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(3242563200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(3257679600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 3976178400 s corresponds to 620408664000000000. It is followed by another
                // AEST-10 entry, the second place where the offset does not change.
                var threshold = new TimeZoneThreshold(3976178400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 3999772800 s corresponds to 620644608000000000. From the next entry on, the
                // labels alternate AEDT-11 and AEST-10 to the end of the list.
                var threshold = new TimeZoneThreshold(3999772800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 4015497600 s corresponds to 620801856000000000, the end of the first 11 h
                // stretch after the unchanged pair.
                var threshold = new TimeZoneThreshold(4015497600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 4033641600 s corresponds to 620983296000000000.
                var threshold = new TimeZoneThreshold(4033641600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4045132800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4065091200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4076582400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4096540800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4108636800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4128595200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4138876800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4160044800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4170931200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4191494400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4202380800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4222944000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4233830400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4254393600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4265884800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4286448000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4297334400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4317897600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4328784000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4349347200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4360233600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4380796800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4391683200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4412246400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4423132800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4443696000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4457001600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4475750400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4488451200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4507200000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4518086400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4538649600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4549536000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4570099200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4580985600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4600944000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4613644800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4632998400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4645699200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4665052800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4677148800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4696502400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4708598400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4727952000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4741257600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4757587200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4772707200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4789036800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4804156800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4820486400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4835606400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4851936000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4867056000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4883385600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4899110400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4915440000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4930560000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4946889600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4962009600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4978339200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4993459200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5009788800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5024908800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5038214400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5056358400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5073292800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5088412800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5104742400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5119862400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5136192000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5151312000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5167641600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5182761600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5199091200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5214816000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5230540800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5245660800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5262595200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5278320000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5294044800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5309769600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5325494400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5341219200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5356944000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5372668800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5388393600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5404118400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5420448000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5436172800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5451897600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5467622400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5483347200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5499072000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5514796800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5530521600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5546246400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5561971200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5577696000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5593420800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5609750400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5625475200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5641200000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5656924800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5672649600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5688374400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5704099200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5719824000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5735548800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5751273600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5766998400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5783328000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5799052800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5814777600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5830502400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5846227200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5861952000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5877676800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5893401600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5909126400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5924851200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5940576000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5956905600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5972630400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5988355200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(6004080000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(6019804800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(6035529600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(6051254400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(6066979200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(6082704000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(6098428800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(6114153600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(6129878400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(6146208000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(6161932800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(6177657600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(6193382400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 6209107200 s corresponds to 642737952000000000, the last bound in UtcToLocal and
                // LocalToUtc's source for 642738348000000000.
                var threshold = new TimeZoneThreshold(6209107200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 6216786000 s corresponds to 642814740000000000, the value GetNextDSTChange
                // returns for every late input. UtcToLocal has no bound here.
                var threshold = new TimeZoneThreshold(6216786000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            // Wrapping the local List means no one can add, remove or replace entries through the
            // returned reference.
            return new ReadOnlyCollection<ITimeZoneThreshold>(rawDataThresholds);
        }

        /// <summary>
        /// Lock object for the local threshold cache, separate from the UTC one, so building one
        /// list does not block the other.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Null until the first GetLocalThresholds call, then set once.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        /// <summary>
        /// Same lazy, single-build pattern as GetUtcThresholds, over the local list.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // We're going to allow, but not require, thread safety here
            if (_localThresholds == null)
            {
                // Taken only while the field is still null.
                lock (_lockLocalObj)
                {
                    // Re-checked under the lock so a second caller does not rebuild the list.
                    if (_localThresholds == null)
                    {
                        // Built only here, inside the lock.
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            // Shared instance, returned unchanged on every later call.
            return _localThresholds;
        }

        /// <summary>
        /// Builds thresholds on the local timeline, each marking the end of a local interval and
        /// listing the offsets valid in it. Each UTC threshold s becomes s plus the offset in force
        /// after it. For an 11 h→10 h change, one more entry at s plus 39,600 lists both AEDT-11
        /// and AEST-10 for the repeated hour. Adding 58,064,688,000 s and scaling by 10,000,000
        /// gives LocalToUtc's bounds.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            // Kept in ascending order, as in the UTC list.
            var rawDataThresholds = new List<ITimeZoneThreshold>();
            {
                var offsets = new List<ITimeZoneOffset>();
                // The 35,356 s offset runs up to the first local threshold.
                offsets.Add(new TimeZoneOffset(35356, "LMT"));
                // 1725149444 is 1725113444 plus 36,000, not plus 35,356. The 644 s of readings
                // from 1725148800 to 1725149444, never produced by UtcToLocal, therefore still
                // fall in the LMT interval, matching LocalToUtc's first leaf.
                var threshold = new TimeZoneThreshold(1725149444L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 2390439600 is 2390400000 plus 39,600, so the skipped hour before it is still
                // listed as AEST-10. LocalToUtc likewise subtracts 10 h there.
                var threshold = new TimeZoneThreshold(2390439600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 2401056000 is 2401016400 plus 39,600. Both sides are AEDT-11, so no local
                // reading is skipped or repeated.
                var threshold = new TimeZoneThreshold(2401056000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 2405552400 is 2405516400 plus 36,000: the last local second count with only
                // AEDT-11 before the repeated hour.
                var threshold = new TimeZoneThreshold(2405552400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                // Two offsets, with AEDT-11 listed first. LocalToUtc applies that first one, 11 h,
                // to every reading in this window.
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 2405556000 is 2405516400 plus 39,600, one hour after the previous entry: the end
                // of the repeated hour, tick 604702440000000000 in LocalToUtc.
                var threshold = new TimeZoneThreshold(2405556000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 3187306800 is 3187267200 plus 39,600, so the following skipped hour stays
                // AEST-10.
                var threshold = new TimeZoneThreshold(3187306800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(3194816400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(3194820000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(3210548400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(3226266000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(3226269600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(3242602800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(3257715600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(3257719200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 3976214400 is 3976178400 plus 36,000. The next entry is also AEST-10, so this
                // split only mirrors the unchanged UTC entry.
                var threshold = new TimeZoneThreshold(3976214400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 3999812400 is 3999772800 plus 39,600, tick 620645004000000000 in LocalToUtc.
                var threshold = new TimeZoneThreshold(3999812400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 4015533600 is 4015497600 plus 36,000, the end of the single-instant AEDT-11
                // readings.
                var threshold = new TimeZoneThreshold(4015533600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 4015537200 ends the repeated hour after 4015497600, listed with both offsets.
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4015537200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4033681200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4045168800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4045172400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4065130800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4076618400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4076622000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4096580400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4108672800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4108676400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4128634800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4138912800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4138916400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4160084400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4170967200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4170970800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4191534000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4202416800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4202420400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4222983600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4233866400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4233870000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4254433200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4265920800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4265924400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4286487600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4297370400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4297374000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4317937200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4328820000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4328823600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4349386800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4360269600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4360273200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4380836400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4391719200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4391722800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4412286000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4423168800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4423172400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4443735600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4457037600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4457041200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4475790000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4488487200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4488490800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4507239600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4518122400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4518126000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4538689200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4549572000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4549575600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4570138800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4581021600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4581025200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4600983600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4613680800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4613684400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4633038000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4645735200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4645738800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4665092400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4677184800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4677188400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4696542000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4708634400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4708638000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4727991600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4741293600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4741297200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4757626800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4772743200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4772746800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4789076400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4804192800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4804196400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4820526000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4835642400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4835646000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4851975600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4867092000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4867095600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4883425200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4899146400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4899150000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4915479600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4930596000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4930599600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4946929200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4962045600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4962049200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4978378800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(4993495200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(4993498800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5009828400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5024944800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5024948400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5038254000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5056394400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5056398000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5073332400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5088448800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5088452400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5104782000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5119898400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5119902000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5136231600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5151348000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5151351600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5167681200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5182797600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5182801200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5199130800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5214852000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5214855600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5230580400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5245696800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5245700400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5262634800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5278356000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5278359600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5294084400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5309805600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5309809200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5325534000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5341255200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5341258800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5356983600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5372704800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5372708400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5388433200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5404154400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5404158000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5420487600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5436208800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5436212400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5451937200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5467658400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5467662000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5483386800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5499108000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5499111600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5514836400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5530557600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5530561200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5546286000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5562007200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5562010800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5577735600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5593456800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5593460400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5609790000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5625511200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5625514800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5641239600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5656960800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5656964400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5672689200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5688410400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5688414000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5704138800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5719860000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5719863600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5735588400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5751309600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5751313200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5767038000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5783364000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5783367600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5799092400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5814813600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5814817200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5830542000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5846263200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5846266800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5861991600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5877712800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5877716400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5893441200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5909162400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5909166000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5924890800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5940612000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5940615600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5956945200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(5972666400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5972670000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(5988394800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(6004116000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(6004119600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(6019844400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(6035565600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(6035569200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(6051294000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(6067015200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(6067018800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(6082743600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(6098464800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(6098468400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(6114193200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(6129914400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(6129918000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(6146247600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(6161968800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(6161972400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(6177697200L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var threshold = new TimeZoneThreshold(6193418400L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var threshold = new TimeZoneThreshold(6193422000L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 6209146800 is 6209107200 plus 39,600, tick 642738348000000000, LocalToUtc's last
                // bound.
                var threshold = new TimeZoneThreshold(6209146800L, offsets);
                rawDataThresholds.Add(threshold);
            }
            {
                var offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 6216825600 is 6216786000 plus 39,600. LocalToUtc has no bound at this value.
                var threshold = new TimeZoneThreshold(6216825600L, offsets);
                rawDataThresholds.Add(threshold);
            }
            // Read-only wrapper; the List itself is held only by that wrapper.
            return new ReadOnlyCollection<ITimeZoneThreshold>(rawDataThresholds);
        }

        /// <summary>
        /// Lock object for the info cache, independent of the two list locks.
        /// </summary>
        private readonly object _lockInfoObj = new object();
        /// <summary>
        /// Null until ThresholdInfo is first read, then set once.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Creates one TimeZoneThresholdInfo per converter instance on first read and returns that
        /// same object afterwards.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // We're going to allow, but not require, thread safety here
                if (_infoObj == null)
                {
                    // Serialises only the first readers that found the field null.
                    lock (_lockInfoObj)
                    {
                        // Re-checked under the lock so only one object is created even if two
                        // readers arrive together.
                        if (_infoObj == null)
                        {
                            // The new object is given this provider.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                // Returns the cached object.
                return _infoObj;
            }
        }
    }
}
