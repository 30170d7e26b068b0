/*
 * Builds the fixed table of thresholds for this converter: 359 TimeZoneThreshold objects, each
 * pairing a long value with a new list of TimeZoneOffset entries, appended one block at a time
 * into a single list. The long values rise strictly from 1353240000 to 6216825600, so the order of
 * the blocks is the order of the returned collection. 242 thresholds carry one offset. The other
 * 117 each sit exactly 3600 after the entry before them and carry two offsets: that earlier
 * entry's offset first and -21600 "CST" second. The method reads no fields or outside state, so
 * every call builds a new set of objects from the same literals and wraps them in a
 * ReadOnlyCollection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using DorroRio;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Provides time zone information for the exact time frame described by this identifier.
    /// </summary>
    internal sealed partial class Converter5 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Initializes the list of time zone thresholds in this converter.
        /// </summary>
        /// <returns>A list of TimeZoneThreshold that contains offsets and dates for when in time a certain offset applies.</returns>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            // Collects the thresholds in the order they are written. Nothing sorts this list
            // later, so a threshold added by hand must go at the place its long value belongs, or
            // the strictly increasing run of values from 1353240000 upward breaks. With the 359
            // blocks below, the list ends with 359 elements.
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();

            // Every block creates a List of its own. No two thresholds are ever handed the same
            // list instance, and once a list is passed to its TimeZoneThreshold constructor,
            // nothing later in this method adds to it.
            List<ITimeZoneOffset> offsetsThreshold1 = new List<ITimeZoneOffset>();
            // -21036 is the only offset here that is not a whole multiple of 3600; it lies 564
            // away from the -21600 used in the next entry. "LMT" appears nowhere else in the
            // table.
            offsetsThreshold1.Add(new TimeZoneOffset(-21036, "LMT"));
            // 1353240000 is the smallest value in the table. The next value, 2429913600, lies
            // 1076673600 beyond it, which is by far the widest gap between neighbouring entries.
            ITimeZoneThreshold threshold1 = new TimeZoneThreshold(1353240000L, offsetsThreshold1);
            // Adds the first entry, making it element 0 of the returned collection. Every later
            // block follows the same build, construct and Add sequence.
            thresholds.Add(threshold1);

            List<ITimeZoneOffset> offsetsThreshold2 = new List<ITimeZoneOffset>();
            offsetsThreshold2.Add(new TimeZoneOffset(-21600, "CST"));
            // First -21600 "CST" entry. threshold3 repeats the same offset and name 7700400 later,
            // so two neighbouring thresholds carry identical offsets.
            ITimeZoneThreshold threshold2 = new TimeZoneThreshold(2429913600L, offsetsThreshold2);
            thresholds.Add(threshold2);

            List<ITimeZoneOffset> offsetsThreshold3 = new List<ITimeZoneOffset>();
            offsetsThreshold3.Add(new TimeZoneOffset(-21600, "CST"));
            // 2437614000 − 2429913600 = 7700400. The following -18000 entry comes 18136800 after
            // this one, at 2455750800.
            ITimeZoneThreshold threshold3 = new TimeZoneThreshold(2437614000L, offsetsThreshold3);
            thresholds.Add(threshold3);

            List<ITimeZoneOffset> offsetsThreshold4 = new List<ITimeZoneOffset>();
            // First use of -18000 "CDT". Its gap from -21600 is 3600, the same distance that
            // separates each single-offset entry from the two-offset entry right after it.
            offsetsThreshold4.Add(new TimeZoneOffset(-18000, "CDT"));
            // 2455750800 − 2437614000 = 18136800. The next single -21600 entry, threshold6, comes
            // 13312800 after this value.
            ITimeZoneThreshold threshold4 = new TimeZoneThreshold(2455750800L, offsetsThreshold4);
            thresholds.Add(threshold4);

            List<ITimeZoneOffset> offsetsThreshold5 = new List<ITimeZoneOffset>();
            offsetsThreshold5.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset thresholds list the preceding entry's offset at index 0 and -21600 "CST"
            // at index 1. Swapping these two Add calls would change which offset sits first in the
            // list. The value 2455754400 is 2455750800 + 3600.
            offsetsThreshold5.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold5 = new TimeZoneThreshold(2455754400L, offsetsThreshold5);
            thresholds.Add(threshold5);

            List<ITimeZoneOffset> offsetsThreshold6 = new List<ITimeZoneOffset>();
            offsetsThreshold6.Add(new TimeZoneOffset(-21600, "CST"));
            // 2469063600 − 2455754400 = 13309200 from the two-offset entry, or 13312800 from
            // threshold4.
            ITimeZoneThreshold threshold6 = new TimeZoneThreshold(2469063600L, offsetsThreshold6);
            thresholds.Add(threshold6);

            List<ITimeZoneOffset> offsetsThreshold7 = new List<ITimeZoneOffset>();
            offsetsThreshold7.Add(new TimeZoneOffset(-18000, "CDT"));
            // 18136800 after threshold6, the same gap that preceded threshold4. 18136800 +
            // 13312800 = 31449600, which is exactly the distance from threshold4 to this entry.
            ITimeZoneThreshold threshold7 = new TimeZoneThreshold(2487200400L, offsetsThreshold7);
            thresholds.Add(threshold7);

            List<ITimeZoneOffset> offsetsThreshold8 = new List<ITimeZoneOffset>();
            offsetsThreshold8.Add(new TimeZoneOffset(-18000, "CDT"));
            // Same layout as threshold5: -18000 "CDT" first, then -21600 "CST". The value is
            // 2487200400 + 3600 = 2487204000.
            offsetsThreshold8.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold8 = new TimeZoneThreshold(2487204000L, offsetsThreshold8);
            thresholds.Add(threshold8);

            List<ITimeZoneOffset> offsetsThreshold9 = new List<ITimeZoneOffset>();
            offsetsThreshold9.Add(new TimeZoneOffset(-21600, "CST"));
            // Only 5785200 after threshold7, far shorter than the 13312800 that followed
            // threshold4. Measured from the two-offset threshold8, the gap is 5781600.
            ITimeZoneThreshold threshold9 = new TimeZoneThreshold(2492985600L, offsetsThreshold9);
            thresholds.Add(threshold9);

            List<ITimeZoneOffset> offsetsThreshold10 = new List<ITimeZoneOffset>();
            offsetsThreshold10.Add(new TimeZoneOffset(-21600, "CST"));
            // Second of two consecutive -21600 "CST" entries, 14180400 after threshold9. The next
            // -18000 entry follows 12088800 later.
            ITimeZoneThreshold threshold10 = new TimeZoneThreshold(2507166000L, offsetsThreshold10);
            thresholds.Add(threshold10);

            List<ITimeZoneOffset> offsetsThreshold11 = new List<ITimeZoneOffset>();
            offsetsThreshold11.Add(new TimeZoneOffset(-18000, "CDT"));
            // 2519254800 − 2507166000 = 12088800. The matching two-offset entry follows at +3600,
            // as everywhere in the table.
            ITimeZoneThreshold threshold11 = new TimeZoneThreshold(2519254800L, offsetsThreshold11);
            thresholds.Add(threshold11);

            List<ITimeZoneOffset> offsetsThreshold12 = new List<ITimeZoneOffset>();
            offsetsThreshold12.Add(new TimeZoneOffset(-18000, "CDT"));
            // The -21600 second element is added after -18000, keeping the earlier-offset-first
            // order.
            offsetsThreshold12.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold12 = new TimeZoneThreshold(2519258400L, offsetsThreshold12);
            thresholds.Add(threshold12);

            List<ITimeZoneOffset> offsetsThreshold13 = new List<ITimeZoneOffset>();
            offsetsThreshold13.Add(new TimeZoneOffset(-21600, "CST"));
            // 12708000 after threshold11. The gap onward to the next -18000 entry, threshold14, is
            // 18741600.
            ITimeZoneThreshold threshold13 = new TimeZoneThreshold(2531962800L, offsetsThreshold13);
            thresholds.Add(threshold13);

            List<ITimeZoneOffset> offsetsThreshold14 = new List<ITimeZoneOffset>();
            offsetsThreshold14.Add(new TimeZoneOffset(-18000, "CDT"));
            // 2550704400 − 2531962800 = 18741600. threshold16 follows 15732000 later.
            ITimeZoneThreshold threshold14 = new TimeZoneThreshold(2550704400L, offsetsThreshold14);
            thresholds.Add(threshold14);

            List<ITimeZoneOffset> offsetsThreshold15 = new List<ITimeZoneOffset>();
            offsetsThreshold15.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 2550704400 + 3600.
            offsetsThreshold15.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold15 = new TimeZoneThreshold(2550708000L, offsetsThreshold15);
            thresholds.Add(threshold15);

            List<ITimeZoneOffset> offsetsThreshold16 = new List<ITimeZoneOffset>();
            offsetsThreshold16.Add(new TimeZoneOffset(-21600, "CST"));
            // 2566436400 − 2550704400 = 15732000, or 15728400 when measured from the two-offset
            // threshold15.
            ITimeZoneThreshold threshold16 = new TimeZoneThreshold(2566436400L, offsetsThreshold16);
            thresholds.Add(threshold16);

            List<ITimeZoneOffset> offsetsThreshold17 = new List<ITimeZoneOffset>();
            offsetsThreshold17.Add(new TimeZoneOffset(-18000, "CDT"));
            // 12693600 after threshold16. From threshold14 to here is 15732000 + 12693600 =
            // 28425600.
            ITimeZoneThreshold threshold17 = new TimeZoneThreshold(2579130000L, offsetsThreshold17);
            thresholds.Add(threshold17);

            List<ITimeZoneOffset> offsetsThreshold18 = new List<ITimeZoneOffset>();
            offsetsThreshold18.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 2579130000 + 3600, again listing -18000 "CDT" before -21600
            // "CST".
            offsetsThreshold18.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold18 = new TimeZoneThreshold(2579133600L, offsetsThreshold18);
            thresholds.Add(threshold18);

            List<ITimeZoneOffset> offsetsThreshold19 = new List<ITimeZoneOffset>();
            offsetsThreshold19.Add(new TimeZoneOffset(-21600, "CST"));
            // 18756000 after threshold17. The same gap appears again later, for example before
            // threshold34, threshold49 and threshold52.
            ITimeZoneThreshold threshold19 = new TimeZoneThreshold(2597886000L, offsetsThreshold19);
            thresholds.Add(threshold19);

            List<ITimeZoneOffset> offsetsThreshold20 = new List<ITimeZoneOffset>();
            offsetsThreshold20.Add(new TimeZoneOffset(-18000, "CDT"));
            // 13298400 after threshold19. From here up to threshold32, gaps of 18151200 and
            // 13298400 alternate, and each such pair of gaps sums to 31449600.
            ITimeZoneThreshold threshold20 = new TimeZoneThreshold(2611184400L, offsetsThreshold20);
            thresholds.Add(threshold20);

            List<ITimeZoneOffset> offsetsThreshold21 = new List<ITimeZoneOffset>();
            offsetsThreshold21.Add(new TimeZoneOffset(-18000, "CDT"));
            // Value 2611184400 + 3600.
            offsetsThreshold21.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold21 = new TimeZoneThreshold(2611188000L, offsetsThreshold21);
            thresholds.Add(threshold21);

            List<ITimeZoneOffset> offsetsThreshold22 = new List<ITimeZoneOffset>();
            offsetsThreshold22.Add(new TimeZoneOffset(-21600, "CST"));
            // 18151200 after threshold20, or 18147600 after the two-offset threshold21.
            ITimeZoneThreshold threshold22 = new TimeZoneThreshold(2629335600L, offsetsThreshold22);
            thresholds.Add(threshold22);

            List<ITimeZoneOffset> offsetsThreshold23 = new List<ITimeZoneOffset>();
            offsetsThreshold23.Add(new TimeZoneOffset(-18000, "CDT"));
            // 2642634000 − 2629335600 = 13298400, the same gap that preceded threshold20.
            ITimeZoneThreshold threshold23 = new TimeZoneThreshold(2642634000L, offsetsThreshold23);
            thresholds.Add(threshold23);

            List<ITimeZoneOffset> offsetsThreshold24 = new List<ITimeZoneOffset>();
            offsetsThreshold24.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold23.
            offsetsThreshold24.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold24 = new TimeZoneThreshold(2642637600L, offsetsThreshold24);
            thresholds.Add(threshold24);

            List<ITimeZoneOffset> offsetsThreshold25 = new List<ITimeZoneOffset>();
            offsetsThreshold25.Add(new TimeZoneOffset(-21600, "CST"));
            // 18151200 after threshold23, or 2660785200 − 2642637600 = 18147600 from the
            // two-offset entry.
            ITimeZoneThreshold threshold25 = new TimeZoneThreshold(2660785200L, offsetsThreshold25);
            thresholds.Add(threshold25);

            List<ITimeZoneOffset> offsetsThreshold26 = new List<ITimeZoneOffset>();
            offsetsThreshold26.Add(new TimeZoneOffset(-18000, "CDT"));
            // 2674083600 − 2660785200 = 13298400, so the span from threshold23 to here is
            // 31449600.
            ITimeZoneThreshold threshold26 = new TimeZoneThreshold(2674083600L, offsetsThreshold26);
            thresholds.Add(threshold26);

            List<ITimeZoneOffset> offsetsThreshold27 = new List<ITimeZoneOffset>();
            offsetsThreshold27.Add(new TimeZoneOffset(-18000, "CDT"));
            // Same two-offset layout as threshold24: index 0 is -18000 "CDT", index 1 is -21600
            // "CST", and the value is 3600 past threshold26.
            offsetsThreshold27.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold27 = new TimeZoneThreshold(2674087200L, offsetsThreshold27);
            thresholds.Add(threshold27);

            List<ITimeZoneOffset> offsetsThreshold28 = new List<ITimeZoneOffset>();
            offsetsThreshold28.Add(new TimeZoneOffset(-21600, "CST"));
            // 2692234800 − 2674083600 = 18151200.
            ITimeZoneThreshold threshold28 = new TimeZoneThreshold(2692234800L, offsetsThreshold28);
            thresholds.Add(threshold28);

            List<ITimeZoneOffset> offsetsThreshold29 = new List<ITimeZoneOffset>();
            offsetsThreshold29.Add(new TimeZoneOffset(-18000, "CDT"));
            // 13298400 after threshold28. From threshold26 to here is again 31449600.
            ITimeZoneThreshold threshold29 = new TimeZoneThreshold(2705533200L, offsetsThreshold29);
            thresholds.Add(threshold29);

            List<ITimeZoneOffset> offsetsThreshold30 = new List<ITimeZoneOffset>();
            offsetsThreshold30.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 2705533200 + 3600.
            offsetsThreshold30.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold30 = new TimeZoneThreshold(2705536800L, offsetsThreshold30);
            thresholds.Add(threshold30);

            List<ITimeZoneOffset> offsetsThreshold31 = new List<ITimeZoneOffset>();
            offsetsThreshold31.Add(new TimeZoneOffset(-21600, "CST"));
            // 18151200 after threshold29. This is the last gap of that length before the longer
            // 18756000 gap that ends at threshold34.
            ITimeZoneThreshold threshold31 = new TimeZoneThreshold(2723684400L, offsetsThreshold31);
            thresholds.Add(threshold31);

            List<ITimeZoneOffset> offsetsThreshold32 = new List<ITimeZoneOffset>();
            offsetsThreshold32.Add(new TimeZoneOffset(-18000, "CDT"));
            // 2736982800 − 2723684400 = 13298400.
            ITimeZoneThreshold threshold32 = new TimeZoneThreshold(2736982800L, offsetsThreshold32);
            thresholds.Add(threshold32);

            List<ITimeZoneOffset> offsetsThreshold33 = new List<ITimeZoneOffset>();
            offsetsThreshold33.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 2736982800 + 3600.
            offsetsThreshold33.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold33 = new TimeZoneThreshold(2736986400L, offsetsThreshold33);
            thresholds.Add(threshold33);

            List<ITimeZoneOffset> offsetsThreshold34 = new List<ITimeZoneOffset>();
            offsetsThreshold34.Add(new TimeZoneOffset(-21600, "CST"));
            // 18756000 after threshold32, which is 604800 longer than the 18151200 gaps before it.
            ITimeZoneThreshold threshold34 = new TimeZoneThreshold(2755738800L, offsetsThreshold34);
            thresholds.Add(threshold34);

            List<ITimeZoneOffset> offsetsThreshold35 = new List<ITimeZoneOffset>();
            offsetsThreshold35.Add(new TimeZoneOffset(-18000, "CDT"));
            // 13298400 after threshold34. The span from threshold32 to here is 18756000 + 13298400
            // = 32054400, not the 31449600 seen around it.
            ITimeZoneThreshold threshold35 = new TimeZoneThreshold(2769037200L, offsetsThreshold35);
            thresholds.Add(threshold35);

            List<ITimeZoneOffset> offsetsThreshold36 = new List<ITimeZoneOffset>();
            offsetsThreshold36.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold35.
            offsetsThreshold36.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold36 = new TimeZoneThreshold(2769040800L, offsetsThreshold36);
            thresholds.Add(threshold36);

            List<ITimeZoneOffset> offsetsThreshold37 = new List<ITimeZoneOffset>();
            offsetsThreshold37.Add(new TimeZoneOffset(-21600, "CST"));
            // 2787188400 − 2769037200 = 18151200.
            ITimeZoneThreshold threshold37 = new TimeZoneThreshold(2787188400L, offsetsThreshold37);
            thresholds.Add(threshold37);

            List<ITimeZoneOffset> offsetsThreshold38 = new List<ITimeZoneOffset>();
            offsetsThreshold38.Add(new TimeZoneOffset(-18000, "CDT"));
            // 13298400 after threshold37. From threshold35 to here is 31449600.
            ITimeZoneThreshold threshold38 = new TimeZoneThreshold(2800486800L, offsetsThreshold38);
            thresholds.Add(threshold38);

            List<ITimeZoneOffset> offsetsThreshold39 = new List<ITimeZoneOffset>();
            offsetsThreshold39.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 2800486800 + 3600.
            offsetsThreshold39.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold39 = new TimeZoneThreshold(2800490400L, offsetsThreshold39);
            thresholds.Add(threshold39);

            List<ITimeZoneOffset> offsetsThreshold40 = new List<ITimeZoneOffset>();
            offsetsThreshold40.Add(new TimeZoneOffset(-21600, "CST"));
            // 18151200 after threshold38.
            ITimeZoneThreshold threshold40 = new TimeZoneThreshold(2818638000L, offsetsThreshold40);
            thresholds.Add(threshold40);

            List<ITimeZoneOffset> offsetsThreshold41 = new List<ITimeZoneOffset>();
            offsetsThreshold41.Add(new TimeZoneOffset(-18000, "CDT"));
            // 2831936400 − 2818638000 = 13298400.
            ITimeZoneThreshold threshold41 = new TimeZoneThreshold(2831936400L, offsetsThreshold41);
            thresholds.Add(threshold41);

            List<ITimeZoneOffset> offsetsThreshold42 = new List<ITimeZoneOffset>();
            offsetsThreshold42.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 2831936400 + 3600.
            offsetsThreshold42.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold42 = new TimeZoneThreshold(2831940000L, offsetsThreshold42);
            thresholds.Add(threshold42);

            List<ITimeZoneOffset> offsetsThreshold43 = new List<ITimeZoneOffset>();
            offsetsThreshold43.Add(new TimeZoneOffset(-21600, "CST"));
            // 18151200 after threshold41, or 18147600 from the two-offset threshold42.
            ITimeZoneThreshold threshold43 = new TimeZoneThreshold(2850087600L, offsetsThreshold43);
            thresholds.Add(threshold43);

            List<ITimeZoneOffset> offsetsThreshold44 = new List<ITimeZoneOffset>();
            offsetsThreshold44.Add(new TimeZoneOffset(-18000, "CDT"));
            // 13298400 after threshold43. The span from threshold41 to here is 31449600.
            ITimeZoneThreshold threshold44 = new TimeZoneThreshold(2863386000L, offsetsThreshold44);
            thresholds.Add(threshold44);

            List<ITimeZoneOffset> offsetsThreshold45 = new List<ITimeZoneOffset>();
            offsetsThreshold45.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 past threshold44.
            offsetsThreshold45.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold45 = new TimeZoneThreshold(2863389600L, offsetsThreshold45);
            thresholds.Add(threshold45);

            List<ITimeZoneOffset> offsetsThreshold46 = new List<ITimeZoneOffset>();
            offsetsThreshold46.Add(new TimeZoneOffset(-21600, "CST"));
            // 2881537200 − 2863386000 = 18151200.
            ITimeZoneThreshold threshold46 = new TimeZoneThreshold(2881537200L, offsetsThreshold46);
            thresholds.Add(threshold46);

            List<ITimeZoneOffset> offsetsThreshold47 = new List<ITimeZoneOffset>();
            offsetsThreshold47.Add(new TimeZoneOffset(-18000, "CDT"));
            // 13298400 after threshold46.
            ITimeZoneThreshold threshold47 = new TimeZoneThreshold(2894835600L, offsetsThreshold47);
            thresholds.Add(threshold47);

            List<ITimeZoneOffset> offsetsThreshold48 = new List<ITimeZoneOffset>();
            offsetsThreshold48.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 2894835600 + 3600.
            offsetsThreshold48.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold48 = new TimeZoneThreshold(2894839200L, offsetsThreshold48);
            thresholds.Add(threshold48);

            List<ITimeZoneOffset> offsetsThreshold49 = new List<ITimeZoneOffset>();
            offsetsThreshold49.Add(new TimeZoneOffset(-21600, "CST"));
            // 18756000 after threshold47, the longer gap first seen before threshold19.
            ITimeZoneThreshold threshold49 = new TimeZoneThreshold(2913591600L, offsetsThreshold49);
            thresholds.Add(threshold49);

            List<ITimeZoneOffset> offsetsThreshold50 = new List<ITimeZoneOffset>();
            offsetsThreshold50.Add(new TimeZoneOffset(-18000, "CDT"));
            // 12693600 after threshold49. 18756000 + 12693600 = 31449600, so threshold47 to here
            // spans the same total as the alternating 18151200/13298400 cycles.
            ITimeZoneThreshold threshold50 = new TimeZoneThreshold(2926285200L, offsetsThreshold50);
            thresholds.Add(threshold50);

            List<ITimeZoneOffset> offsetsThreshold51 = new List<ITimeZoneOffset>();
            offsetsThreshold51.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 2926285200 + 3600.
            offsetsThreshold51.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold51 = new TimeZoneThreshold(2926288800L, offsetsThreshold51);
            thresholds.Add(threshold51);

            List<ITimeZoneOffset> offsetsThreshold52 = new List<ITimeZoneOffset>();
            offsetsThreshold52.Add(new TimeZoneOffset(-21600, "CST"));
            // 2945041200 − 2926285200 = 18756000, the second 18756000 gap in a row.
            ITimeZoneThreshold threshold52 = new TimeZoneThreshold(2945041200L, offsetsThreshold52);
            thresholds.Add(threshold52);

            List<ITimeZoneOffset> offsetsThreshold53 = new List<ITimeZoneOffset>();
            offsetsThreshold53.Add(new TimeZoneOffset(-18000, "CDT"));
            // 13298400 after threshold52. From threshold50 to here is 32054400.
            ITimeZoneThreshold threshold53 = new TimeZoneThreshold(2958339600L, offsetsThreshold53);
            thresholds.Add(threshold53);

            List<ITimeZoneOffset> offsetsThreshold54 = new List<ITimeZoneOffset>();
            offsetsThreshold54.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold53.
            offsetsThreshold54.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold54 = new TimeZoneThreshold(2958343200L, offsetsThreshold54);
            thresholds.Add(threshold54);

            List<ITimeZoneOffset> offsetsThreshold55 = new List<ITimeZoneOffset>();
            offsetsThreshold55.Add(new TimeZoneOffset(-21600, "CST"));
            // 18151200 after threshold53.
            ITimeZoneThreshold threshold55 = new TimeZoneThreshold(2976490800L, offsetsThreshold55);
            thresholds.Add(threshold55);

            List<ITimeZoneOffset> offsetsThreshold56 = new List<ITimeZoneOffset>();
            offsetsThreshold56.Add(new TimeZoneOffset(-18000, "CDT"));
            // 2989789200 − 2976490800 = 13298400.
            ITimeZoneThreshold threshold56 = new TimeZoneThreshold(2989789200L, offsetsThreshold56);
            thresholds.Add(threshold56);

            List<ITimeZoneOffset> offsetsThreshold57 = new List<ITimeZoneOffset>();
            offsetsThreshold57.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 2989789200 + 3600.
            offsetsThreshold57.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold57 = new TimeZoneThreshold(2989792800L, offsetsThreshold57);
            thresholds.Add(threshold57);

            List<ITimeZoneOffset> offsetsThreshold58 = new List<ITimeZoneOffset>();
            offsetsThreshold58.Add(new TimeZoneOffset(-21600, "CST"));
            // 13312800 after threshold56 (13309200 from threshold57). This gap is shorter than the
            // 18151200 that usually follows a two-offset entry in this stretch.
            ITimeZoneThreshold threshold58 = new TimeZoneThreshold(3003102000L, offsetsThreshold58);
            thresholds.Add(threshold58);

            List<ITimeZoneOffset> offsetsThreshold59 = new List<ITimeZoneOffset>();
            // Uses the same -18000 value as the "CDT" entries but with the label "EST". Only
            // threshold59 and threshold60 carry this label.
            offsetsThreshold59.Add(new TimeZoneOffset(-18000, "EST"));
            // 3025472400 − 3003102000 = 22370400, the longest gap between a single -21600 entry
            // and the next single entry in this part of the table.
            ITimeZoneThreshold threshold59 = new TimeZoneThreshold(3025472400L, offsetsThreshold59);
            thresholds.Add(threshold59);

            List<ITimeZoneOffset> offsetsThreshold60 = new List<ITimeZoneOffset>();
            offsetsThreshold60.Add(new TimeZoneOffset(-18000, "EST"));
            // The two-offset entry after the "EST" threshold keeps "EST" at index 0, following the
            // same earlier-offset-first order as the "CDT" pairs.
            offsetsThreshold60.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold60 = new TimeZoneThreshold(3025476000L, offsetsThreshold60);
            thresholds.Add(threshold60);

            List<ITimeZoneOffset> offsetsThreshold61 = new List<ITimeZoneOffset>();
            offsetsThreshold61.Add(new TimeZoneOffset(-21600, "CST"));
            // 13917600 after threshold59. The next -18000 entry follows 13298400 later.
            ITimeZoneThreshold threshold61 = new TimeZoneThreshold(3039390000L, offsetsThreshold61);
            thresholds.Add(threshold61);

            List<ITimeZoneOffset> offsetsThreshold62 = new List<ITimeZoneOffset>();
            offsetsThreshold62.Add(new TimeZoneOffset(-18000, "CDT"));
            // 3052688400 − 3039390000 = 13298400. The span from threshold59 to here is 27216000.
            ITimeZoneThreshold threshold62 = new TimeZoneThreshold(3052688400L, offsetsThreshold62);
            thresholds.Add(threshold62);

            List<ITimeZoneOffset> offsetsThreshold63 = new List<ITimeZoneOffset>();
            offsetsThreshold63.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold62.
            offsetsThreshold63.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold63 = new TimeZoneThreshold(3052692000L, offsetsThreshold63);
            thresholds.Add(threshold63);

            List<ITimeZoneOffset> offsetsThreshold64 = new List<ITimeZoneOffset>();
            offsetsThreshold64.Add(new TimeZoneOffset(-21600, "CST"));
            // 18151200 after threshold62.
            ITimeZoneThreshold threshold64 = new TimeZoneThreshold(3070839600L, offsetsThreshold64);
            thresholds.Add(threshold64);

            List<ITimeZoneOffset> offsetsThreshold65 = new List<ITimeZoneOffset>();
            offsetsThreshold65.Add(new TimeZoneOffset(-18000, "CDT"));
            // 13298400 after threshold64. From threshold62 to here is 31449600.
            ITimeZoneThreshold threshold65 = new TimeZoneThreshold(3084138000L, offsetsThreshold65);
            thresholds.Add(threshold65);

            List<ITimeZoneOffset> offsetsThreshold66 = new List<ITimeZoneOffset>();
            offsetsThreshold66.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 3084138000 + 3600.
            offsetsThreshold66.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold66 = new TimeZoneThreshold(3084141600L, offsetsThreshold66);
            thresholds.Add(threshold66);

            List<ITimeZoneOffset> offsetsThreshold67 = new List<ITimeZoneOffset>();
            offsetsThreshold67.Add(new TimeZoneOffset(-21600, "CST"));
            // 3102894000 − 3084138000 = 18756000.
            ITimeZoneThreshold threshold67 = new TimeZoneThreshold(3102894000L, offsetsThreshold67);
            thresholds.Add(threshold67);

            List<ITimeZoneOffset> offsetsThreshold68 = new List<ITimeZoneOffset>();
            offsetsThreshold68.Add(new TimeZoneOffset(-18000, "CDT"));
            // 12693600 after threshold67. From threshold65 to here is 31449600.
            ITimeZoneThreshold threshold68 = new TimeZoneThreshold(3115587600L, offsetsThreshold68);
            thresholds.Add(threshold68);

            List<ITimeZoneOffset> offsetsThreshold69 = new List<ITimeZoneOffset>();
            offsetsThreshold69.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 3115587600 + 3600.
            offsetsThreshold69.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold69 = new TimeZoneThreshold(3115591200L, offsetsThreshold69);
            thresholds.Add(threshold69);

            List<ITimeZoneOffset> offsetsThreshold70 = new List<ITimeZoneOffset>();
            offsetsThreshold70.Add(new TimeZoneOffset(-21600, "CST"));
            // 18756000 after threshold68.
            ITimeZoneThreshold threshold70 = new TimeZoneThreshold(3134343600L, offsetsThreshold70);
            thresholds.Add(threshold70);

            List<ITimeZoneOffset> offsetsThreshold71 = new List<ITimeZoneOffset>();
            offsetsThreshold71.Add(new TimeZoneOffset(-18000, "CDT"));
            // 3147642000 − 3134343600 = 13298400. From threshold68 to here is 32054400.
            ITimeZoneThreshold threshold71 = new TimeZoneThreshold(3147642000L, offsetsThreshold71);
            thresholds.Add(threshold71);

            List<ITimeZoneOffset> offsetsThreshold72 = new List<ITimeZoneOffset>();
            offsetsThreshold72.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 past threshold71.
            offsetsThreshold72.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold72 = new TimeZoneThreshold(3147645600L, offsetsThreshold72);
            thresholds.Add(threshold72);

            List<ITimeZoneOffset> offsetsThreshold73 = new List<ITimeZoneOffset>();
            offsetsThreshold73.Add(new TimeZoneOffset(-21600, "CST"));
            // 18151200 after threshold71.
            ITimeZoneThreshold threshold73 = new TimeZoneThreshold(3165793200L, offsetsThreshold73);
            thresholds.Add(threshold73);

            List<ITimeZoneOffset> offsetsThreshold74 = new List<ITimeZoneOffset>();
            offsetsThreshold74.Add(new TimeZoneOffset(-18000, "CDT"));
            // 13298400 after threshold73.
            ITimeZoneThreshold threshold74 = new TimeZoneThreshold(3179091600L, offsetsThreshold74);
            thresholds.Add(threshold74);

            List<ITimeZoneOffset> offsetsThreshold75 = new List<ITimeZoneOffset>();
            offsetsThreshold75.Add(new TimeZoneOffset(-18000, "CDT"));
            // Last two-offset entry before a run of -21600 and -18000 entries with no pair between
            // them. Value: 3179091600 + 3600.
            offsetsThreshold75.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold75 = new TimeZoneThreshold(3179095200L, offsetsThreshold75);
            thresholds.Add(threshold75);

            List<ITimeZoneOffset> offsetsThreshold76 = new List<ITimeZoneOffset>();
            offsetsThreshold76.Add(new TimeZoneOffset(-21600, "CST"));
            // 8204400 after threshold74, or 8200800 after the two-offset threshold75.
            ITimeZoneThreshold threshold76 = new TimeZoneThreshold(3187296000L, offsetsThreshold76);
            thresholds.Add(threshold76);

            List<ITimeZoneOffset> offsetsThreshold77 = new List<ITimeZoneOffset>();
            offsetsThreshold77.Add(new TimeZoneOffset(-21600, "CST"));
            // 3380400 after threshold76 and carries the same -21600 "CST" offset again, so two
            // neighbouring thresholds are identical apart from their values.
            ITimeZoneThreshold threshold77 = new TimeZoneThreshold(3190676400L, offsetsThreshold77);
            thresholds.Add(threshold77);

            List<ITimeZoneOffset> offsetsThreshold78 = new List<ITimeZoneOffset>();
            // The label "CWT5" is used only here. Its offset value is the same -18000 as the "CDT"
            // entries.
            offsetsThreshold78.Add(new TimeZoneOffset(-18000, "CWT5"));
            // 3301495200 − 3190676400 = 110818800, the second-widest gap in the table. Unlike the
            // "CDT" entries, this entry is not followed by a two-offset entry.
            ITimeZoneThreshold threshold78 = new TimeZoneThreshold(3301495200L, offsetsThreshold78);
            thresholds.Add(threshold78);

            List<ITimeZoneOffset> offsetsThreshold79 = new List<ITimeZoneOffset>();
            // The offset stays -18000 while the label changes from "CWT5" to "CPT5".
            offsetsThreshold79.Add(new TimeZoneOffset(-18000, "CPT5"));
            // 3305494800 − 3301495200 = 3999600.
            ITimeZoneThreshold threshold79 = new TimeZoneThreshold(3305494800L, offsetsThreshold79);
            thresholds.Add(threshold79);

            List<ITimeZoneOffset> offsetsThreshold80 = new List<ITimeZoneOffset>();
            // The only two-offset entry whose index-0 element is labelled "CPT5". It still follows
            // the earlier-offset-first rule.
            offsetsThreshold80.Add(new TimeZoneOffset(-18000, "CPT5"));
            offsetsThreshold80.Add(new TimeZoneOffset(-21600, "CST"));
            // Value 3305494800 + 3600.
            ITimeZoneThreshold threshold80 = new TimeZoneThreshold(3305498400L, offsetsThreshold80);
            thresholds.Add(threshold80);

            List<ITimeZoneOffset> offsetsThreshold81 = new List<ITimeZoneOffset>();
            offsetsThreshold81.Add(new TimeZoneOffset(-21600, "CST"));
            // 8031600 after threshold79, or 8028000 after the two-offset threshold80.
            ITimeZoneThreshold threshold81 = new TimeZoneThreshold(3313526400L, offsetsThreshold81);
            thresholds.Add(threshold81);

            List<ITimeZoneOffset> offsetsThreshold82 = new List<ITimeZoneOffset>();
            offsetsThreshold82.Add(new TimeZoneOffset(-21600, "CST"));
            // 10119600 after threshold81, repeating the same -21600 "CST" offset.
            ITimeZoneThreshold threshold82 = new TimeZoneThreshold(3323646000L, offsetsThreshold82);
            thresholds.Add(threshold82);

            List<ITimeZoneOffset> offsetsThreshold83 = new List<ITimeZoneOffset>();
            offsetsThreshold83.Add(new TimeZoneOffset(-18000, "CDT"));
            // 3336944400 − 3323646000 = 13298400. From here to threshold109, gaps of 18151200 and
            // 13298400 alternate, broken twice by the 18756000/12693600 pair.
            ITimeZoneThreshold threshold83 = new TimeZoneThreshold(3336944400L, offsetsThreshold83);
            thresholds.Add(threshold83);

            List<ITimeZoneOffset> offsetsThreshold84 = new List<ITimeZoneOffset>();
            offsetsThreshold84.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 3336944400 + 3600.
            offsetsThreshold84.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold84 = new TimeZoneThreshold(3336948000L, offsetsThreshold84);
            thresholds.Add(threshold84);

            List<ITimeZoneOffset> offsetsThreshold85 = new List<ITimeZoneOffset>();
            offsetsThreshold85.Add(new TimeZoneOffset(-21600, "CST"));
            // 18151200 after threshold83.
            ITimeZoneThreshold threshold85 = new TimeZoneThreshold(3355095600L, offsetsThreshold85);
            thresholds.Add(threshold85);

            List<ITimeZoneOffset> offsetsThreshold86 = new List<ITimeZoneOffset>();
            offsetsThreshold86.Add(new TimeZoneOffset(-18000, "CDT"));
            // 3368394000 − 3355095600 = 13298400.
            ITimeZoneThreshold threshold86 = new TimeZoneThreshold(3368394000L, offsetsThreshold86);
            thresholds.Add(threshold86);

            List<ITimeZoneOffset> offsetsThreshold87 = new List<ITimeZoneOffset>();
            offsetsThreshold87.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold86.
            offsetsThreshold87.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold87 = new TimeZoneThreshold(3368397600L, offsetsThreshold87);
            thresholds.Add(threshold87);

            List<ITimeZoneOffset> offsetsThreshold88 = new List<ITimeZoneOffset>();
            offsetsThreshold88.Add(new TimeZoneOffset(-21600, "CST"));
            // 18151200 after threshold86.
            ITimeZoneThreshold threshold88 = new TimeZoneThreshold(3386545200L, offsetsThreshold88);
            thresholds.Add(threshold88);

            List<ITimeZoneOffset> offsetsThreshold89 = new List<ITimeZoneOffset>();
            offsetsThreshold89.Add(new TimeZoneOffset(-18000, "CDT"));
            // 13298400 after threshold88. From threshold86 to here is 31449600.
            ITimeZoneThreshold threshold89 = new TimeZoneThreshold(3399843600L, offsetsThreshold89);
            thresholds.Add(threshold89);

            List<ITimeZoneOffset> offsetsThreshold90 = new List<ITimeZoneOffset>();
            offsetsThreshold90.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 3399843600 + 3600.
            offsetsThreshold90.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold90 = new TimeZoneThreshold(3399847200L, offsetsThreshold90);
            thresholds.Add(threshold90);

            List<ITimeZoneOffset> offsetsThreshold91 = new List<ITimeZoneOffset>();
            offsetsThreshold91.Add(new TimeZoneOffset(-21600, "CST"));
            // 3417994800 − 3399843600 = 18151200.
            ITimeZoneThreshold threshold91 = new TimeZoneThreshold(3417994800L, offsetsThreshold91);
            thresholds.Add(threshold91);

            List<ITimeZoneOffset> offsetsThreshold92 = new List<ITimeZoneOffset>();
            offsetsThreshold92.Add(new TimeZoneOffset(-18000, "CDT"));
            // 13298400 after threshold91.
            ITimeZoneThreshold threshold92 = new TimeZoneThreshold(3431293200L, offsetsThreshold92);
            thresholds.Add(threshold92);

            List<ITimeZoneOffset> offsetsThreshold93 = new List<ITimeZoneOffset>();
            offsetsThreshold93.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 3431293200 + 3600.
            offsetsThreshold93.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold93 = new TimeZoneThreshold(3431296800L, offsetsThreshold93);
            thresholds.Add(threshold93);

            List<ITimeZoneOffset> offsetsThreshold94 = new List<ITimeZoneOffset>();
            offsetsThreshold94.Add(new TimeZoneOffset(-21600, "CST"));
            // 18756000 after threshold92.
            ITimeZoneThreshold threshold94 = new TimeZoneThreshold(3450049200L, offsetsThreshold94);
            thresholds.Add(threshold94);

            List<ITimeZoneOffset> offsetsThreshold95 = new List<ITimeZoneOffset>();
            offsetsThreshold95.Add(new TimeZoneOffset(-18000, "CDT"));
            // 12693600 after threshold94. From threshold92 to here is 31449600.
            ITimeZoneThreshold threshold95 = new TimeZoneThreshold(3462742800L, offsetsThreshold95);
            thresholds.Add(threshold95);

            List<ITimeZoneOffset> offsetsThreshold96 = new List<ITimeZoneOffset>();
            offsetsThreshold96.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold95.
            offsetsThreshold96.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold96 = new TimeZoneThreshold(3462746400L, offsetsThreshold96);
            thresholds.Add(threshold96);

            List<ITimeZoneOffset> offsetsThreshold97 = new List<ITimeZoneOffset>();
            offsetsThreshold97.Add(new TimeZoneOffset(-21600, "CST"));
            // 3481498800 − 3462742800 = 18756000.
            ITimeZoneThreshold threshold97 = new TimeZoneThreshold(3481498800L, offsetsThreshold97);
            thresholds.Add(threshold97);

            List<ITimeZoneOffset> offsetsThreshold98 = new List<ITimeZoneOffset>();
            offsetsThreshold98.Add(new TimeZoneOffset(-18000, "CDT"));
            // 13298400 after threshold97. From threshold95 to here is 32054400.
            ITimeZoneThreshold threshold98 = new TimeZoneThreshold(3494797200L, offsetsThreshold98);
            thresholds.Add(threshold98);

            List<ITimeZoneOffset> offsetsThreshold99 = new List<ITimeZoneOffset>();
            offsetsThreshold99.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 3494797200 + 3600.
            offsetsThreshold99.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold99 = new TimeZoneThreshold(3494800800L, offsetsThreshold99);
            thresholds.Add(threshold99);

            List<ITimeZoneOffset> offsetsThreshold100 = new List<ITimeZoneOffset>();
            offsetsThreshold100.Add(new TimeZoneOffset(-21600, "CST"));
            // 18151200 after threshold98.
            ITimeZoneThreshold threshold100 = new TimeZoneThreshold(3512948400L, offsetsThreshold100);
            thresholds.Add(threshold100);

            List<ITimeZoneOffset> offsetsThreshold101 = new List<ITimeZoneOffset>();
            offsetsThreshold101.Add(new TimeZoneOffset(-18000, "CDT"));
            // 3526246800 − 3512948400 = 13298400.
            ITimeZoneThreshold threshold101 = new TimeZoneThreshold(3526246800L, offsetsThreshold101);
            thresholds.Add(threshold101);

            List<ITimeZoneOffset> offsetsThreshold102 = new List<ITimeZoneOffset>();
            offsetsThreshold102.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold101.
            offsetsThreshold102.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold102 = new TimeZoneThreshold(3526250400L, offsetsThreshold102);
            thresholds.Add(threshold102);

            List<ITimeZoneOffset> offsetsThreshold103 = new List<ITimeZoneOffset>();
            offsetsThreshold103.Add(new TimeZoneOffset(-21600, "CST"));
            // 18151200 after threshold101.
            ITimeZoneThreshold threshold103 = new TimeZoneThreshold(3544398000L, offsetsThreshold103);
            thresholds.Add(threshold103);

            List<ITimeZoneOffset> offsetsThreshold104 = new List<ITimeZoneOffset>();
            offsetsThreshold104.Add(new TimeZoneOffset(-18000, "CDT"));
            // 13298400 after threshold103.
            ITimeZoneThreshold threshold104 = new TimeZoneThreshold(3557696400L, offsetsThreshold104);
            thresholds.Add(threshold104);

            List<ITimeZoneOffset> offsetsThreshold105 = new List<ITimeZoneOffset>();
            offsetsThreshold105.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 3557696400 + 3600.
            offsetsThreshold105.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold105 = new TimeZoneThreshold(3557700000L, offsetsThreshold105);
            thresholds.Add(threshold105);

            List<ITimeZoneOffset> offsetsThreshold106 = new List<ITimeZoneOffset>();
            offsetsThreshold106.Add(new TimeZoneOffset(-21600, "CST"));
            // 3575847600 − 3557696400 = 18151200.
            ITimeZoneThreshold threshold106 = new TimeZoneThreshold(3575847600L, offsetsThreshold106);
            thresholds.Add(threshold106);

            List<ITimeZoneOffset> offsetsThreshold107 = new List<ITimeZoneOffset>();
            offsetsThreshold107.Add(new TimeZoneOffset(-18000, "CDT"));
            // 13298400 after threshold106.
            ITimeZoneThreshold threshold107 = new TimeZoneThreshold(3589146000L, offsetsThreshold107);
            thresholds.Add(threshold107);

            List<ITimeZoneOffset> offsetsThreshold108 = new List<ITimeZoneOffset>();
            offsetsThreshold108.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 3589146000 + 3600.
            offsetsThreshold108.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold108 = new TimeZoneThreshold(3589149600L, offsetsThreshold108);
            thresholds.Add(threshold108);

            List<ITimeZoneOffset> offsetsThreshold109 = new List<ITimeZoneOffset>();
            offsetsThreshold109.Add(new TimeZoneOffset(-21600, "CST"));
            // 18151200 after threshold107.
            ITimeZoneThreshold threshold109 = new TimeZoneThreshold(3607297200L, offsetsThreshold109);
            thresholds.Add(threshold109);

            List<ITimeZoneOffset> offsetsThreshold110 = new List<ITimeZoneOffset>();
            offsetsThreshold110.Add(new TimeZoneOffset(-18000, "CDT"));
            // 16322400 after threshold109. This starts a stretch of gaps of 15732000 and 15717600
            // that begins with threshold112.
            ITimeZoneThreshold threshold110 = new TimeZoneThreshold(3623619600L, offsetsThreshold110);
            thresholds.Add(threshold110);

            List<ITimeZoneOffset> offsetsThreshold111 = new List<ITimeZoneOffset>();
            offsetsThreshold111.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold110.
            offsetsThreshold111.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold111 = new TimeZoneThreshold(3623623200L, offsetsThreshold111);
            thresholds.Add(threshold111);

            List<ITimeZoneOffset> offsetsThreshold112 = new List<ITimeZoneOffset>();
            offsetsThreshold112.Add(new TimeZoneOffset(-21600, "CST"));
            // 3639351600 − 3623619600 = 15732000.
            ITimeZoneThreshold threshold112 = new TimeZoneThreshold(3639351600L, offsetsThreshold112);
            thresholds.Add(threshold112);

            List<ITimeZoneOffset> offsetsThreshold113 = new List<ITimeZoneOffset>();
            offsetsThreshold113.Add(new TimeZoneOffset(-18000, "CDT"));
            // 15717600 after threshold112. 15732000 + 15717600 = 31449600, the same total as the
            // earlier 18151200/13298400 cycles.
            ITimeZoneThreshold threshold113 = new TimeZoneThreshold(3655069200L, offsetsThreshold113);
            thresholds.Add(threshold113);

            List<ITimeZoneOffset> offsetsThreshold114 = new List<ITimeZoneOffset>();
            offsetsThreshold114.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 3655069200 + 3600.
            offsetsThreshold114.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold114 = new TimeZoneThreshold(3655072800L, offsetsThreshold114);
            thresholds.Add(threshold114);

            List<ITimeZoneOffset> offsetsThreshold115 = new List<ITimeZoneOffset>();
            offsetsThreshold115.Add(new TimeZoneOffset(-21600, "CST"));
            // 15732000 after threshold113.
            ITimeZoneThreshold threshold115 = new TimeZoneThreshold(3670801200L, offsetsThreshold115);
            thresholds.Add(threshold115);

            List<ITimeZoneOffset> offsetsThreshold116 = new List<ITimeZoneOffset>();
            offsetsThreshold116.Add(new TimeZoneOffset(-18000, "CDT"));
            // 3686518800 − 3670801200 = 15717600.
            ITimeZoneThreshold threshold116 = new TimeZoneThreshold(3686518800L, offsetsThreshold116);
            thresholds.Add(threshold116);

            List<ITimeZoneOffset> offsetsThreshold117 = new List<ITimeZoneOffset>();
            offsetsThreshold117.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 3686518800 + 3600.
            offsetsThreshold117.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold117 = new TimeZoneThreshold(3686522400L, offsetsThreshold117);
            thresholds.Add(threshold117);

            List<ITimeZoneOffset> offsetsThreshold118 = new List<ITimeZoneOffset>();
            offsetsThreshold118.Add(new TimeZoneOffset(-21600, "CST"));
            // 15732000 after threshold116.
            ITimeZoneThreshold threshold118 = new TimeZoneThreshold(3702250800L, offsetsThreshold118);
            thresholds.Add(threshold118);

            List<ITimeZoneOffset> offsetsThreshold119 = new List<ITimeZoneOffset>();
            offsetsThreshold119.Add(new TimeZoneOffset(-18000, "CDT"));
            // 15717600 after threshold118.
            ITimeZoneThreshold threshold119 = new TimeZoneThreshold(3717968400L, offsetsThreshold119);
            thresholds.Add(threshold119);

            List<ITimeZoneOffset> offsetsThreshold120 = new List<ITimeZoneOffset>();
            offsetsThreshold120.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold119.
            offsetsThreshold120.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold120 = new TimeZoneThreshold(3717972000L, offsetsThreshold120);
            thresholds.Add(threshold120);

            List<ITimeZoneOffset> offsetsThreshold121 = new List<ITimeZoneOffset>();
            offsetsThreshold121.Add(new TimeZoneOffset(-21600, "CST"));
            // 3733700400 − 3717968400 = 15732000.
            ITimeZoneThreshold threshold121 = new TimeZoneThreshold(3733700400L, offsetsThreshold121);
            thresholds.Add(threshold121);

            List<ITimeZoneOffset> offsetsThreshold122 = new List<ITimeZoneOffset>();
            offsetsThreshold122.Add(new TimeZoneOffset(-18000, "CDT"));
            // 15717600 after threshold121.
            ITimeZoneThreshold threshold122 = new TimeZoneThreshold(3749418000L, offsetsThreshold122);
            thresholds.Add(threshold122);

            List<ITimeZoneOffset> offsetsThreshold123 = new List<ITimeZoneOffset>();
            offsetsThreshold123.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 3749418000 + 3600.
            offsetsThreshold123.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold123 = new TimeZoneThreshold(3749421600L, offsetsThreshold123);
            thresholds.Add(threshold123);

            List<ITimeZoneOffset> offsetsThreshold124 = new List<ITimeZoneOffset>();
            offsetsThreshold124.Add(new TimeZoneOffset(-21600, "CST"));
            // 15732000 after threshold122.
            ITimeZoneThreshold threshold124 = new TimeZoneThreshold(3765150000L, offsetsThreshold124);
            thresholds.Add(threshold124);

            List<ITimeZoneOffset> offsetsThreshold125 = new List<ITimeZoneOffset>();
            offsetsThreshold125.Add(new TimeZoneOffset(-18000, "CDT"));
            // 16322400 after threshold124, the longer gap also seen before threshold110.
            ITimeZoneThreshold threshold125 = new TimeZoneThreshold(3781472400L, offsetsThreshold125);
            thresholds.Add(threshold125);

            List<ITimeZoneOffset> offsetsThreshold126 = new List<ITimeZoneOffset>();
            offsetsThreshold126.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 3781472400 + 3600.
            offsetsThreshold126.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold126 = new TimeZoneThreshold(3781476000L, offsetsThreshold126);
            thresholds.Add(threshold126);

            List<ITimeZoneOffset> offsetsThreshold127 = new List<ITimeZoneOffset>();
            offsetsThreshold127.Add(new TimeZoneOffset(-21600, "CST"));
            // 3797204400 − 3781472400 = 15732000. From threshold124 to here is 32054400.
            ITimeZoneThreshold threshold127 = new TimeZoneThreshold(3797204400L, offsetsThreshold127);
            thresholds.Add(threshold127);

            List<ITimeZoneOffset> offsetsThreshold128 = new List<ITimeZoneOffset>();
            offsetsThreshold128.Add(new TimeZoneOffset(-18000, "CDT"));
            // 15717600 after threshold127.
            ITimeZoneThreshold threshold128 = new TimeZoneThreshold(3812922000L, offsetsThreshold128);
            thresholds.Add(threshold128);

            List<ITimeZoneOffset> offsetsThreshold129 = new List<ITimeZoneOffset>();
            offsetsThreshold129.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold128.
            offsetsThreshold129.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold129 = new TimeZoneThreshold(3812925600L, offsetsThreshold129);
            thresholds.Add(threshold129);

            List<ITimeZoneOffset> offsetsThreshold130 = new List<ITimeZoneOffset>();
            offsetsThreshold130.Add(new TimeZoneOffset(-21600, "CST"));
            // 15732000 after threshold128.
            ITimeZoneThreshold threshold130 = new TimeZoneThreshold(3828654000L, offsetsThreshold130);
            thresholds.Add(threshold130);

            List<ITimeZoneOffset> offsetsThreshold131 = new List<ITimeZoneOffset>();
            offsetsThreshold131.Add(new TimeZoneOffset(-18000, "CDT"));
            // 3844371600 − 3828654000 = 15717600.
            ITimeZoneThreshold threshold131 = new TimeZoneThreshold(3844371600L, offsetsThreshold131);
            thresholds.Add(threshold131);

            List<ITimeZoneOffset> offsetsThreshold132 = new List<ITimeZoneOffset>();
            offsetsThreshold132.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 3844371600 + 3600.
            offsetsThreshold132.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold132 = new TimeZoneThreshold(3844375200L, offsetsThreshold132);
            thresholds.Add(threshold132);

            List<ITimeZoneOffset> offsetsThreshold133 = new List<ITimeZoneOffset>();
            offsetsThreshold133.Add(new TimeZoneOffset(-21600, "CST"));
            // 15732000 after threshold131.
            ITimeZoneThreshold threshold133 = new TimeZoneThreshold(3860103600L, offsetsThreshold133);
            thresholds.Add(threshold133);

            List<ITimeZoneOffset> offsetsThreshold134 = new List<ITimeZoneOffset>();
            offsetsThreshold134.Add(new TimeZoneOffset(-18000, "CDT"));
            // 15717600 after threshold133.
            ITimeZoneThreshold threshold134 = new TimeZoneThreshold(3875821200L, offsetsThreshold134);
            thresholds.Add(threshold134);

            List<ITimeZoneOffset> offsetsThreshold135 = new List<ITimeZoneOffset>();
            offsetsThreshold135.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold134.
            offsetsThreshold135.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold135 = new TimeZoneThreshold(3875824800L, offsetsThreshold135);
            thresholds.Add(threshold135);

            List<ITimeZoneOffset> offsetsThreshold136 = new List<ITimeZoneOffset>();
            offsetsThreshold136.Add(new TimeZoneOffset(-21600, "CST"));
            // 3891553200 − 3875821200 = 15732000.
            ITimeZoneThreshold threshold136 = new TimeZoneThreshold(3891553200L, offsetsThreshold136);
            thresholds.Add(threshold136);

            List<ITimeZoneOffset> offsetsThreshold137 = new List<ITimeZoneOffset>();
            offsetsThreshold137.Add(new TimeZoneOffset(-18000, "CDT"));
            // 15717600 after threshold136.
            ITimeZoneThreshold threshold137 = new TimeZoneThreshold(3907270800L, offsetsThreshold137);
            thresholds.Add(threshold137);

            List<ITimeZoneOffset> offsetsThreshold138 = new List<ITimeZoneOffset>();
            offsetsThreshold138.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 3907270800 + 3600.
            offsetsThreshold138.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold138 = new TimeZoneThreshold(3907274400L, offsetsThreshold138);
            thresholds.Add(threshold138);

            List<ITimeZoneOffset> offsetsThreshold139 = new List<ITimeZoneOffset>();
            offsetsThreshold139.Add(new TimeZoneOffset(-21600, "CST"));
            // 15732000 after threshold137.
            ITimeZoneThreshold threshold139 = new TimeZoneThreshold(3923002800L, offsetsThreshold139);
            thresholds.Add(threshold139);

            List<ITimeZoneOffset> offsetsThreshold140 = new List<ITimeZoneOffset>();
            offsetsThreshold140.Add(new TimeZoneOffset(-18000, "CDT"));
            // 16322400 after threshold139.
            ITimeZoneThreshold threshold140 = new TimeZoneThreshold(3939325200L, offsetsThreshold140);
            thresholds.Add(threshold140);

            List<ITimeZoneOffset> offsetsThreshold141 = new List<ITimeZoneOffset>();
            offsetsThreshold141.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 3939325200 + 3600.
            offsetsThreshold141.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold141 = new TimeZoneThreshold(3939328800L, offsetsThreshold141);
            thresholds.Add(threshold141);

            List<ITimeZoneOffset> offsetsThreshold142 = new List<ITimeZoneOffset>();
            offsetsThreshold142.Add(new TimeZoneOffset(-21600, "CST"));
            // 3954452400 − 3939325200 = 15127200, shorter than the 15732000 gaps around it.
            // Together with the 16322400 before it, the total is again 31449600.
            ITimeZoneThreshold threshold142 = new TimeZoneThreshold(3954452400L, offsetsThreshold142);
            thresholds.Add(threshold142);

            List<ITimeZoneOffset> offsetsThreshold143 = new List<ITimeZoneOffset>();
            offsetsThreshold143.Add(new TimeZoneOffset(-18000, "CDT"));
            // 16322400 after threshold142.
            ITimeZoneThreshold threshold143 = new TimeZoneThreshold(3970774800L, offsetsThreshold143);
            thresholds.Add(threshold143);

            List<ITimeZoneOffset> offsetsThreshold144 = new List<ITimeZoneOffset>();
            offsetsThreshold144.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold143.
            offsetsThreshold144.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold144 = new TimeZoneThreshold(3970778400L, offsetsThreshold144);
            thresholds.Add(threshold144);

            List<ITimeZoneOffset> offsetsThreshold145 = new List<ITimeZoneOffset>();
            offsetsThreshold145.Add(new TimeZoneOffset(-21600, "CST"));
            // 5439600 after threshold143, or 5436000 after the two-offset threshold144.
            ITimeZoneThreshold threshold145 = new TimeZoneThreshold(3976214400L, offsetsThreshold145);
            thresholds.Add(threshold145);

            List<ITimeZoneOffset> offsetsThreshold146 = new List<ITimeZoneOffset>();
            offsetsThreshold146.Add(new TimeZoneOffset(-21600, "CST"));
            // 10292400 after threshold145, repeating -21600 "CST" in two neighbouring entries.
            ITimeZoneThreshold threshold146 = new TimeZoneThreshold(3986506800L, offsetsThreshold146);
            thresholds.Add(threshold146);

            List<ITimeZoneOffset> offsetsThreshold147 = new List<ITimeZoneOffset>();
            offsetsThreshold147.Add(new TimeZoneOffset(-18000, "CDT"));
            // 4002224400 − 3986506800 = 15717600.
            ITimeZoneThreshold threshold147 = new TimeZoneThreshold(4002224400L, offsetsThreshold147);
            thresholds.Add(threshold147);

            List<ITimeZoneOffset> offsetsThreshold148 = new List<ITimeZoneOffset>();
            offsetsThreshold148.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 4002224400 + 3600.
            offsetsThreshold148.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold148 = new TimeZoneThreshold(4002228000L, offsetsThreshold148);
            thresholds.Add(threshold148);

            List<ITimeZoneOffset> offsetsThreshold149 = new List<ITimeZoneOffset>();
            offsetsThreshold149.Add(new TimeZoneOffset(-21600, "CST"));
            // 15732000 after threshold147.
            ITimeZoneThreshold threshold149 = new TimeZoneThreshold(4017956400L, offsetsThreshold149);
            thresholds.Add(threshold149);

            List<ITimeZoneOffset> offsetsThreshold150 = new List<ITimeZoneOffset>();
            offsetsThreshold150.Add(new TimeZoneOffset(-18000, "CDT"));
            // 15717600 after threshold149.
            ITimeZoneThreshold threshold150 = new TimeZoneThreshold(4033674000L, offsetsThreshold150);
            thresholds.Add(threshold150);

            List<ITimeZoneOffset> offsetsThreshold151 = new List<ITimeZoneOffset>();
            offsetsThreshold151.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold150.
            offsetsThreshold151.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold151 = new TimeZoneThreshold(4033677600L, offsetsThreshold151);
            thresholds.Add(threshold151);

            List<ITimeZoneOffset> offsetsThreshold152 = new List<ITimeZoneOffset>();
            offsetsThreshold152.Add(new TimeZoneOffset(-21600, "CST"));
            // 4049406000 − 4033674000 = 15732000.
            ITimeZoneThreshold threshold152 = new TimeZoneThreshold(4049406000L, offsetsThreshold152);
            thresholds.Add(threshold152);

            List<ITimeZoneOffset> offsetsThreshold153 = new List<ITimeZoneOffset>();
            offsetsThreshold153.Add(new TimeZoneOffset(-18000, "CDT"));
            // 15717600 after threshold152.
            ITimeZoneThreshold threshold153 = new TimeZoneThreshold(4065123600L, offsetsThreshold153);
            thresholds.Add(threshold153);

            List<ITimeZoneOffset> offsetsThreshold154 = new List<ITimeZoneOffset>();
            offsetsThreshold154.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 4065123600 + 3600.
            offsetsThreshold154.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold154 = new TimeZoneThreshold(4065127200L, offsetsThreshold154);
            thresholds.Add(threshold154);

            List<ITimeZoneOffset> offsetsThreshold155 = new List<ITimeZoneOffset>();
            offsetsThreshold155.Add(new TimeZoneOffset(-21600, "CST"));
            // 15732000 after threshold153.
            ITimeZoneThreshold threshold155 = new TimeZoneThreshold(4080855600L, offsetsThreshold155);
            thresholds.Add(threshold155);

            List<ITimeZoneOffset> offsetsThreshold156 = new List<ITimeZoneOffset>();
            offsetsThreshold156.Add(new TimeZoneOffset(-18000, "CDT"));
            // 4096573200 − 4080855600 = 15717600.
            ITimeZoneThreshold threshold156 = new TimeZoneThreshold(4096573200L, offsetsThreshold156);
            thresholds.Add(threshold156);

            List<ITimeZoneOffset> offsetsThreshold157 = new List<ITimeZoneOffset>();
            offsetsThreshold157.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 4096573200 + 3600.
            offsetsThreshold157.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold157 = new TimeZoneThreshold(4096576800L, offsetsThreshold157);
            thresholds.Add(threshold157);

            List<ITimeZoneOffset> offsetsThreshold158 = new List<ITimeZoneOffset>();
            offsetsThreshold158.Add(new TimeZoneOffset(-21600, "CST"));
            // 15732000 after threshold156.
            ITimeZoneThreshold threshold158 = new TimeZoneThreshold(4112305200L, offsetsThreshold158);
            thresholds.Add(threshold158);

            List<ITimeZoneOffset> offsetsThreshold159 = new List<ITimeZoneOffset>();
            offsetsThreshold159.Add(new TimeZoneOffset(-18000, "CDT"));
            // 16322400 after threshold158.
            ITimeZoneThreshold threshold159 = new TimeZoneThreshold(4128627600L, offsetsThreshold159);
            thresholds.Add(threshold159);

            List<ITimeZoneOffset> offsetsThreshold160 = new List<ITimeZoneOffset>();
            offsetsThreshold160.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold159.
            offsetsThreshold160.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold160 = new TimeZoneThreshold(4128631200L, offsetsThreshold160);
            thresholds.Add(threshold160);

            List<ITimeZoneOffset> offsetsThreshold161 = new List<ITimeZoneOffset>();
            offsetsThreshold161.Add(new TimeZoneOffset(-21600, "CST"));
            // 4144359600 − 4128627600 = 15732000.
            ITimeZoneThreshold threshold161 = new TimeZoneThreshold(4144359600L, offsetsThreshold161);
            thresholds.Add(threshold161);

            List<ITimeZoneOffset> offsetsThreshold162 = new List<ITimeZoneOffset>();
            offsetsThreshold162.Add(new TimeZoneOffset(-18000, "CDT"));
            // 15717600 after threshold161.
            ITimeZoneThreshold threshold162 = new TimeZoneThreshold(4160077200L, offsetsThreshold162);
            thresholds.Add(threshold162);

            List<ITimeZoneOffset> offsetsThreshold163 = new List<ITimeZoneOffset>();
            offsetsThreshold163.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 4160077200 + 3600.
            offsetsThreshold163.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold163 = new TimeZoneThreshold(4160080800L, offsetsThreshold163);
            thresholds.Add(threshold163);

            List<ITimeZoneOffset> offsetsThreshold164 = new List<ITimeZoneOffset>();
            offsetsThreshold164.Add(new TimeZoneOffset(-21600, "CST"));
            // 15732000 after threshold162.
            ITimeZoneThreshold threshold164 = new TimeZoneThreshold(4175809200L, offsetsThreshold164);
            thresholds.Add(threshold164);

            List<ITimeZoneOffset> offsetsThreshold165 = new List<ITimeZoneOffset>();
            offsetsThreshold165.Add(new TimeZoneOffset(-18000, "CDT"));
            // 4191526800 − 4175809200 = 15717600.
            ITimeZoneThreshold threshold165 = new TimeZoneThreshold(4191526800L, offsetsThreshold165);
            thresholds.Add(threshold165);

            List<ITimeZoneOffset> offsetsThreshold166 = new List<ITimeZoneOffset>();
            offsetsThreshold166.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 4191526800 + 3600.
            offsetsThreshold166.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold166 = new TimeZoneThreshold(4191530400L, offsetsThreshold166);
            thresholds.Add(threshold166);

            List<ITimeZoneOffset> offsetsThreshold167 = new List<ITimeZoneOffset>();
            offsetsThreshold167.Add(new TimeZoneOffset(-21600, "CST"));
            // Only 6055200 after threshold165 (6051600 after threshold166).
            ITimeZoneThreshold threshold167 = new TimeZoneThreshold(4197582000L, offsetsThreshold167);
            thresholds.Add(threshold167);

            List<ITimeZoneOffset> offsetsThreshold168 = new List<ITimeZoneOffset>();
            offsetsThreshold168.Add(new TimeZoneOffset(-18000, "CDT"));
            // 4222976400 − 4197582000 = 25394400. This is the widest gap in the table after the
            // gaps before threshold2 and threshold78.
            ITimeZoneThreshold threshold168 = new TimeZoneThreshold(4222976400L, offsetsThreshold168);
            thresholds.Add(threshold168);

            List<ITimeZoneOffset> offsetsThreshold169 = new List<ITimeZoneOffset>();
            offsetsThreshold169.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold168.
            offsetsThreshold169.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold169 = new TimeZoneThreshold(4222980000L, offsetsThreshold169);
            thresholds.Add(threshold169);

            List<ITimeZoneOffset> offsetsThreshold170 = new List<ITimeZoneOffset>();
            offsetsThreshold170.Add(new TimeZoneOffset(-21600, "CST"));
            // 10288800 after threshold168.
            ITimeZoneThreshold threshold170 = new TimeZoneThreshold(4233265200L, offsetsThreshold170);
            thresholds.Add(threshold170);

            List<ITimeZoneOffset> offsetsThreshold171 = new List<ITimeZoneOffset>();
            offsetsThreshold171.Add(new TimeZoneOffset(-18000, "CDT"));
            // 21160800 after threshold170.
            ITimeZoneThreshold threshold171 = new TimeZoneThreshold(4254426000L, offsetsThreshold171);
            thresholds.Add(threshold171);

            List<ITimeZoneOffset> offsetsThreshold172 = new List<ITimeZoneOffset>();
            offsetsThreshold172.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 4254426000 + 3600.
            offsetsThreshold172.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold172 = new TimeZoneThreshold(4254429600L, offsetsThreshold172);
            thresholds.Add(threshold172);

            List<ITimeZoneOffset> offsetsThreshold173 = new List<ITimeZoneOffset>();
            offsetsThreshold173.Add(new TimeZoneOffset(-21600, "CST"));
            // 4270158000 − 4254426000 = 15732000.
            ITimeZoneThreshold threshold173 = new TimeZoneThreshold(4270158000L, offsetsThreshold173);
            thresholds.Add(threshold173);

            List<ITimeZoneOffset> offsetsThreshold174 = new List<ITimeZoneOffset>();
            offsetsThreshold174.Add(new TimeZoneOffset(-18000, "CDT"));
            // 16322400 after threshold173.
            ITimeZoneThreshold threshold174 = new TimeZoneThreshold(4286480400L, offsetsThreshold174);
            thresholds.Add(threshold174);

            List<ITimeZoneOffset> offsetsThreshold175 = new List<ITimeZoneOffset>();
            offsetsThreshold175.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 4286480400 + 3600.
            offsetsThreshold175.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold175 = new TimeZoneThreshold(4286484000L, offsetsThreshold175);
            thresholds.Add(threshold175);

            List<ITimeZoneOffset> offsetsThreshold176 = new List<ITimeZoneOffset>();
            offsetsThreshold176.Add(new TimeZoneOffset(-21600, "CST"));
            // 15127200 after threshold174. 16322400 + 15127200 = 31449600.
            ITimeZoneThreshold threshold176 = new TimeZoneThreshold(4301607600L, offsetsThreshold176);
            thresholds.Add(threshold176);

            List<ITimeZoneOffset> offsetsThreshold177 = new List<ITimeZoneOffset>();
            offsetsThreshold177.Add(new TimeZoneOffset(-18000, "CDT"));
            // 4317930000 − 4301607600 = 16322400.
            ITimeZoneThreshold threshold177 = new TimeZoneThreshold(4317930000L, offsetsThreshold177);
            thresholds.Add(threshold177);

            List<ITimeZoneOffset> offsetsThreshold178 = new List<ITimeZoneOffset>();
            offsetsThreshold178.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold177.
            offsetsThreshold178.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold178 = new TimeZoneThreshold(4317933600L, offsetsThreshold178);
            thresholds.Add(threshold178);

            List<ITimeZoneOffset> offsetsThreshold179 = new List<ITimeZoneOffset>();
            offsetsThreshold179.Add(new TimeZoneOffset(-21600, "CST"));
            // 15732000 after threshold177.
            ITimeZoneThreshold threshold179 = new TimeZoneThreshold(4333662000L, offsetsThreshold179);
            thresholds.Add(threshold179);

            List<ITimeZoneOffset> offsetsThreshold180 = new List<ITimeZoneOffset>();
            offsetsThreshold180.Add(new TimeZoneOffset(-18000, "CDT"));
            // 15717600 after threshold179.
            ITimeZoneThreshold threshold180 = new TimeZoneThreshold(4349379600L, offsetsThreshold180);
            thresholds.Add(threshold180);

            List<ITimeZoneOffset> offsetsThreshold181 = new List<ITimeZoneOffset>();
            offsetsThreshold181.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 4349379600 + 3600.
            offsetsThreshold181.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold181 = new TimeZoneThreshold(4349383200L, offsetsThreshold181);
            thresholds.Add(threshold181);

            List<ITimeZoneOffset> offsetsThreshold182 = new List<ITimeZoneOffset>();
            offsetsThreshold182.Add(new TimeZoneOffset(-21600, "CST"));
            // 4365111600 − 4349379600 = 15732000.
            ITimeZoneThreshold threshold182 = new TimeZoneThreshold(4365111600L, offsetsThreshold182);
            thresholds.Add(threshold182);

            List<ITimeZoneOffset> offsetsThreshold183 = new List<ITimeZoneOffset>();
            offsetsThreshold183.Add(new TimeZoneOffset(-18000, "CDT"));
            // 15717600 after threshold182.
            ITimeZoneThreshold threshold183 = new TimeZoneThreshold(4380829200L, offsetsThreshold183);
            thresholds.Add(threshold183);

            List<ITimeZoneOffset> offsetsThreshold184 = new List<ITimeZoneOffset>();
            offsetsThreshold184.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 4380829200 + 3600.
            offsetsThreshold184.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold184 = new TimeZoneThreshold(4380832800L, offsetsThreshold184);
            thresholds.Add(threshold184);

            List<ITimeZoneOffset> offsetsThreshold185 = new List<ITimeZoneOffset>();
            offsetsThreshold185.Add(new TimeZoneOffset(-21600, "CST"));
            // 15732000 after threshold183.
            ITimeZoneThreshold threshold185 = new TimeZoneThreshold(4396561200L, offsetsThreshold185);
            thresholds.Add(threshold185);

            List<ITimeZoneOffset> offsetsThreshold186 = new List<ITimeZoneOffset>();
            offsetsThreshold186.Add(new TimeZoneOffset(-18000, "CDT"));
            // 4412278800 − 4396561200 = 15717600.
            ITimeZoneThreshold threshold186 = new TimeZoneThreshold(4412278800L, offsetsThreshold186);
            thresholds.Add(threshold186);

            List<ITimeZoneOffset> offsetsThreshold187 = new List<ITimeZoneOffset>();
            offsetsThreshold187.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold186.
            offsetsThreshold187.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold187 = new TimeZoneThreshold(4412282400L, offsetsThreshold187);
            thresholds.Add(threshold187);

            List<ITimeZoneOffset> offsetsThreshold188 = new List<ITimeZoneOffset>();
            offsetsThreshold188.Add(new TimeZoneOffset(-21600, "CST"));
            // 15732000 after threshold186.
            ITimeZoneThreshold threshold188 = new TimeZoneThreshold(4428010800L, offsetsThreshold188);
            thresholds.Add(threshold188);

            List<ITimeZoneOffset> offsetsThreshold189 = new List<ITimeZoneOffset>();
            offsetsThreshold189.Add(new TimeZoneOffset(-18000, "CDT"));
            // 15717600 after threshold188.
            ITimeZoneThreshold threshold189 = new TimeZoneThreshold(4443728400L, offsetsThreshold189);
            thresholds.Add(threshold189);

            List<ITimeZoneOffset> offsetsThreshold190 = new List<ITimeZoneOffset>();
            offsetsThreshold190.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 4443728400 + 3600.
            offsetsThreshold190.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold190 = new TimeZoneThreshold(4443732000L, offsetsThreshold190);
            thresholds.Add(threshold190);

            List<ITimeZoneOffset> offsetsThreshold191 = new List<ITimeZoneOffset>();
            offsetsThreshold191.Add(new TimeZoneOffset(-21600, "CST"));
            // 4459460400 − 4443728400 = 15732000.
            ITimeZoneThreshold threshold191 = new TimeZoneThreshold(4459460400L, offsetsThreshold191);
            thresholds.Add(threshold191);

            List<ITimeZoneOffset> offsetsThreshold192 = new List<ITimeZoneOffset>();
            offsetsThreshold192.Add(new TimeZoneOffset(-18000, "CDT"));
            // 16322400 after threshold191.
            ITimeZoneThreshold threshold192 = new TimeZoneThreshold(4475782800L, offsetsThreshold192);
            thresholds.Add(threshold192);

            List<ITimeZoneOffset> offsetsThreshold193 = new List<ITimeZoneOffset>();
            offsetsThreshold193.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 4475782800 + 3600.
            offsetsThreshold193.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold193 = new TimeZoneThreshold(4475786400L, offsetsThreshold193);
            thresholds.Add(threshold193);

            List<ITimeZoneOffset> offsetsThreshold194 = new List<ITimeZoneOffset>();
            offsetsThreshold194.Add(new TimeZoneOffset(-21600, "CST"));
            // 15127200 after threshold192.
            ITimeZoneThreshold threshold194 = new TimeZoneThreshold(4490910000L, offsetsThreshold194);
            thresholds.Add(threshold194);

            List<ITimeZoneOffset> offsetsThreshold195 = new List<ITimeZoneOffset>();
            offsetsThreshold195.Add(new TimeZoneOffset(-18000, "CDT"));
            // 4507232400 − 4490910000 = 16322400.
            ITimeZoneThreshold threshold195 = new TimeZoneThreshold(4507232400L, offsetsThreshold195);
            thresholds.Add(threshold195);

            List<ITimeZoneOffset> offsetsThreshold196 = new List<ITimeZoneOffset>();
            offsetsThreshold196.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold195.
            offsetsThreshold196.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold196 = new TimeZoneThreshold(4507236000L, offsetsThreshold196);
            thresholds.Add(threshold196);

            List<ITimeZoneOffset> offsetsThreshold197 = new List<ITimeZoneOffset>();
            offsetsThreshold197.Add(new TimeZoneOffset(-21600, "CST"));
            // 15732000 after threshold195.
            ITimeZoneThreshold threshold197 = new TimeZoneThreshold(4522964400L, offsetsThreshold197);
            thresholds.Add(threshold197);

            List<ITimeZoneOffset> offsetsThreshold198 = new List<ITimeZoneOffset>();
            offsetsThreshold198.Add(new TimeZoneOffset(-18000, "CDT"));
            // 15717600 after threshold197.
            ITimeZoneThreshold threshold198 = new TimeZoneThreshold(4538682000L, offsetsThreshold198);
            thresholds.Add(threshold198);

            List<ITimeZoneOffset> offsetsThreshold199 = new List<ITimeZoneOffset>();
            offsetsThreshold199.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 4538682000 + 3600.
            offsetsThreshold199.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold199 = new TimeZoneThreshold(4538685600L, offsetsThreshold199);
            thresholds.Add(threshold199);

            List<ITimeZoneOffset> offsetsThreshold200 = new List<ITimeZoneOffset>();
            offsetsThreshold200.Add(new TimeZoneOffset(-21600, "CST"));
            // 4554414000 − 4538682000 = 15732000.
            ITimeZoneThreshold threshold200 = new TimeZoneThreshold(4554414000L, offsetsThreshold200);
            thresholds.Add(threshold200);

            List<ITimeZoneOffset> offsetsThreshold201 = new List<ITimeZoneOffset>();
            offsetsThreshold201.Add(new TimeZoneOffset(-18000, "CDT"));
            // 15717600 after threshold200.
            ITimeZoneThreshold threshold201 = new TimeZoneThreshold(4570131600L, offsetsThreshold201);
            thresholds.Add(threshold201);

            List<ITimeZoneOffset> offsetsThreshold202 = new List<ITimeZoneOffset>();
            offsetsThreshold202.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 4570131600 + 3600.
            offsetsThreshold202.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold202 = new TimeZoneThreshold(4570135200L, offsetsThreshold202);
            thresholds.Add(threshold202);

            List<ITimeZoneOffset> offsetsThreshold203 = new List<ITimeZoneOffset>();
            offsetsThreshold203.Add(new TimeZoneOffset(-21600, "CST"));
            // 15732000 after threshold201.
            ITimeZoneThreshold threshold203 = new TimeZoneThreshold(4585863600L, offsetsThreshold203);
            thresholds.Add(threshold203);

            List<ITimeZoneOffset> offsetsThreshold204 = new List<ITimeZoneOffset>();
            offsetsThreshold204.Add(new TimeZoneOffset(-18000, "CDT"));
            // 4601581200 − 4585863600 = 15717600.
            ITimeZoneThreshold threshold204 = new TimeZoneThreshold(4601581200L, offsetsThreshold204);
            thresholds.Add(threshold204);

            List<ITimeZoneOffset> offsetsThreshold205 = new List<ITimeZoneOffset>();
            offsetsThreshold205.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold204.
            offsetsThreshold205.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold205 = new TimeZoneThreshold(4601584800L, offsetsThreshold205);
            thresholds.Add(threshold205);

            List<ITimeZoneOffset> offsetsThreshold206 = new List<ITimeZoneOffset>();
            offsetsThreshold206.Add(new TimeZoneOffset(-21600, "CST"));
            // 13917600 after threshold204. From here onward, gaps of 17532000 and 18136800 for the
            // -18000 entries mix with 13917600 and 13312800 for the -21600 entries.
            ITimeZoneThreshold threshold206 = new TimeZoneThreshold(4615498800L, offsetsThreshold206);
            thresholds.Add(threshold206);

            List<ITimeZoneOffset> offsetsThreshold207 = new List<ITimeZoneOffset>();
            offsetsThreshold207.Add(new TimeZoneOffset(-18000, "CDT"));
            // 4633030800 − 4615498800 = 17532000. 17532000 + 13917600 = 31449600.
            ITimeZoneThreshold threshold207 = new TimeZoneThreshold(4633030800L, offsetsThreshold207);
            thresholds.Add(threshold207);

            List<ITimeZoneOffset> offsetsThreshold208 = new List<ITimeZoneOffset>();
            offsetsThreshold208.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 4633030800 + 3600.
            offsetsThreshold208.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold208 = new TimeZoneThreshold(4633034400L, offsetsThreshold208);
            thresholds.Add(threshold208);

            List<ITimeZoneOffset> offsetsThreshold209 = new List<ITimeZoneOffset>();
            offsetsThreshold209.Add(new TimeZoneOffset(-21600, "CST"));
            // 13917600 after threshold207.
            ITimeZoneThreshold threshold209 = new TimeZoneThreshold(4646948400L, offsetsThreshold209);
            thresholds.Add(threshold209);

            List<ITimeZoneOffset> offsetsThreshold210 = new List<ITimeZoneOffset>();
            offsetsThreshold210.Add(new TimeZoneOffset(-18000, "CDT"));
            // 18136800 after threshold209.
            ITimeZoneThreshold threshold210 = new TimeZoneThreshold(4665085200L, offsetsThreshold210);
            thresholds.Add(threshold210);

            List<ITimeZoneOffset> offsetsThreshold211 = new List<ITimeZoneOffset>();
            offsetsThreshold211.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold210.
            offsetsThreshold211.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold211 = new TimeZoneThreshold(4665088800L, offsetsThreshold211);
            thresholds.Add(threshold211);

            List<ITimeZoneOffset> offsetsThreshold212 = new List<ITimeZoneOffset>();
            offsetsThreshold212.Add(new TimeZoneOffset(-21600, "CST"));
            // 4678398000 − 4665085200 = 13312800. 18136800 + 13312800 = 31449600.
            ITimeZoneThreshold threshold212 = new TimeZoneThreshold(4678398000L, offsetsThreshold212);
            thresholds.Add(threshold212);

            List<ITimeZoneOffset> offsetsThreshold213 = new List<ITimeZoneOffset>();
            offsetsThreshold213.Add(new TimeZoneOffset(-18000, "CDT"));
            // 18136800 after threshold212.
            ITimeZoneThreshold threshold213 = new TimeZoneThreshold(4696534800L, offsetsThreshold213);
            thresholds.Add(threshold213);

            List<ITimeZoneOffset> offsetsThreshold214 = new List<ITimeZoneOffset>();
            offsetsThreshold214.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 4696534800 + 3600.
            offsetsThreshold214.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold214 = new TimeZoneThreshold(4696538400L, offsetsThreshold214);
            thresholds.Add(threshold214);

            List<ITimeZoneOffset> offsetsThreshold215 = new List<ITimeZoneOffset>();
            offsetsThreshold215.Add(new TimeZoneOffset(-21600, "CST"));
            // 13312800 after threshold213.
            ITimeZoneThreshold threshold215 = new TimeZoneThreshold(4709847600L, offsetsThreshold215);
            thresholds.Add(threshold215);

            List<ITimeZoneOffset> offsetsThreshold216 = new List<ITimeZoneOffset>();
            offsetsThreshold216.Add(new TimeZoneOffset(-18000, "CDT"));
            // 4727984400 − 4709847600 = 18136800.
            ITimeZoneThreshold threshold216 = new TimeZoneThreshold(4727984400L, offsetsThreshold216);
            thresholds.Add(threshold216);

            List<ITimeZoneOffset> offsetsThreshold217 = new List<ITimeZoneOffset>();
            offsetsThreshold217.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 4727984400 + 3600.
            offsetsThreshold217.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold217 = new TimeZoneThreshold(4727988000L, offsetsThreshold217);
            thresholds.Add(threshold217);

            List<ITimeZoneOffset> offsetsThreshold218 = new List<ITimeZoneOffset>();
            offsetsThreshold218.Add(new TimeZoneOffset(-21600, "CST"));
            // 13917600 after threshold216. From threshold215 to here is 32054400.
            ITimeZoneThreshold threshold218 = new TimeZoneThreshold(4741902000L, offsetsThreshold218);
            thresholds.Add(threshold218);

            List<ITimeZoneOffset> offsetsThreshold219 = new List<ITimeZoneOffset>();
            offsetsThreshold219.Add(new TimeZoneOffset(-18000, "CDT"));
            // 17532000 after threshold218.
            ITimeZoneThreshold threshold219 = new TimeZoneThreshold(4759434000L, offsetsThreshold219);
            thresholds.Add(threshold219);

            List<ITimeZoneOffset> offsetsThreshold220 = new List<ITimeZoneOffset>();
            offsetsThreshold220.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold219.
            offsetsThreshold220.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold220 = new TimeZoneThreshold(4759437600L, offsetsThreshold220);
            thresholds.Add(threshold220);

            List<ITimeZoneOffset> offsetsThreshold221 = new List<ITimeZoneOffset>();
            offsetsThreshold221.Add(new TimeZoneOffset(-21600, "CST"));
            // 4773351600 − 4759434000 = 13917600.
            ITimeZoneThreshold threshold221 = new TimeZoneThreshold(4773351600L, offsetsThreshold221);
            thresholds.Add(threshold221);

            List<ITimeZoneOffset> offsetsThreshold222 = new List<ITimeZoneOffset>();
            offsetsThreshold222.Add(new TimeZoneOffset(-18000, "CDT"));
            // 17532000 after threshold221.
            ITimeZoneThreshold threshold222 = new TimeZoneThreshold(4790883600L, offsetsThreshold222);
            thresholds.Add(threshold222);

            List<ITimeZoneOffset> offsetsThreshold223 = new List<ITimeZoneOffset>();
            offsetsThreshold223.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 4790883600 + 3600.
            offsetsThreshold223.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold223 = new TimeZoneThreshold(4790887200L, offsetsThreshold223);
            thresholds.Add(threshold223);

            List<ITimeZoneOffset> offsetsThreshold224 = new List<ITimeZoneOffset>();
            offsetsThreshold224.Add(new TimeZoneOffset(-21600, "CST"));
            // 13917600 after threshold222.
            ITimeZoneThreshold threshold224 = new TimeZoneThreshold(4804801200L, offsetsThreshold224);
            thresholds.Add(threshold224);

            List<ITimeZoneOffset> offsetsThreshold225 = new List<ITimeZoneOffset>();
            offsetsThreshold225.Add(new TimeZoneOffset(-18000, "CDT"));
            // 4822938000 − 4804801200 = 18136800.
            ITimeZoneThreshold threshold225 = new TimeZoneThreshold(4822938000L, offsetsThreshold225);
            thresholds.Add(threshold225);

            List<ITimeZoneOffset> offsetsThreshold226 = new List<ITimeZoneOffset>();
            offsetsThreshold226.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 4822938000 + 3600.
            offsetsThreshold226.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold226 = new TimeZoneThreshold(4822941600L, offsetsThreshold226);
            thresholds.Add(threshold226);

            List<ITimeZoneOffset> offsetsThreshold227 = new List<ITimeZoneOffset>();
            offsetsThreshold227.Add(new TimeZoneOffset(-21600, "CST"));
            // 13312800 after threshold225.
            ITimeZoneThreshold threshold227 = new TimeZoneThreshold(4836250800L, offsetsThreshold227);
            thresholds.Add(threshold227);

            List<ITimeZoneOffset> offsetsThreshold228 = new List<ITimeZoneOffset>();
            offsetsThreshold228.Add(new TimeZoneOffset(-18000, "CDT"));
            // 18136800 after threshold227.
            ITimeZoneThreshold threshold228 = new TimeZoneThreshold(4854387600L, offsetsThreshold228);
            thresholds.Add(threshold228);

            List<ITimeZoneOffset> offsetsThreshold229 = new List<ITimeZoneOffset>();
            offsetsThreshold229.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold228.
            offsetsThreshold229.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold229 = new TimeZoneThreshold(4854391200L, offsetsThreshold229);
            thresholds.Add(threshold229);

            List<ITimeZoneOffset> offsetsThreshold230 = new List<ITimeZoneOffset>();
            offsetsThreshold230.Add(new TimeZoneOffset(-21600, "CST"));
            // 4867700400 − 4854387600 = 13312800.
            ITimeZoneThreshold threshold230 = new TimeZoneThreshold(4867700400L, offsetsThreshold230);
            thresholds.Add(threshold230);

            List<ITimeZoneOffset> offsetsThreshold231 = new List<ITimeZoneOffset>();
            offsetsThreshold231.Add(new TimeZoneOffset(-18000, "CDT"));
            // 18136800 after threshold230.
            ITimeZoneThreshold threshold231 = new TimeZoneThreshold(4885837200L, offsetsThreshold231);
            thresholds.Add(threshold231);

            List<ITimeZoneOffset> offsetsThreshold232 = new List<ITimeZoneOffset>();
            offsetsThreshold232.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 4885837200 + 3600.
            offsetsThreshold232.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold232 = new TimeZoneThreshold(4885840800L, offsetsThreshold232);
            thresholds.Add(threshold232);

            List<ITimeZoneOffset> offsetsThreshold233 = new List<ITimeZoneOffset>();
            offsetsThreshold233.Add(new TimeZoneOffset(-21600, "CST"));
            // 13917600 after threshold231.
            ITimeZoneThreshold threshold233 = new TimeZoneThreshold(4899754800L, offsetsThreshold233);
            thresholds.Add(threshold233);

            List<ITimeZoneOffset> offsetsThreshold234 = new List<ITimeZoneOffset>();
            offsetsThreshold234.Add(new TimeZoneOffset(-18000, "CDT"));
            // 4917286800 − 4899754800 = 17532000.
            ITimeZoneThreshold threshold234 = new TimeZoneThreshold(4917286800L, offsetsThreshold234);
            thresholds.Add(threshold234);

            List<ITimeZoneOffset> offsetsThreshold235 = new List<ITimeZoneOffset>();
            offsetsThreshold235.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 4917286800 + 3600.
            offsetsThreshold235.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold235 = new TimeZoneThreshold(4917290400L, offsetsThreshold235);
            thresholds.Add(threshold235);

            List<ITimeZoneOffset> offsetsThreshold236 = new List<ITimeZoneOffset>();
            offsetsThreshold236.Add(new TimeZoneOffset(-21600, "CST"));
            // 13917600 after threshold234.
            ITimeZoneThreshold threshold236 = new TimeZoneThreshold(4931204400L, offsetsThreshold236);
            thresholds.Add(threshold236);

            List<ITimeZoneOffset> offsetsThreshold237 = new List<ITimeZoneOffset>();
            offsetsThreshold237.Add(new TimeZoneOffset(-18000, "CDT"));
            // 17532000 after threshold236.
            ITimeZoneThreshold threshold237 = new TimeZoneThreshold(4948736400L, offsetsThreshold237);
            thresholds.Add(threshold237);

            List<ITimeZoneOffset> offsetsThreshold238 = new List<ITimeZoneOffset>();
            offsetsThreshold238.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold237.
            offsetsThreshold238.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold238 = new TimeZoneThreshold(4948740000L, offsetsThreshold238);
            thresholds.Add(threshold238);

            List<ITimeZoneOffset> offsetsThreshold239 = new List<ITimeZoneOffset>();
            offsetsThreshold239.Add(new TimeZoneOffset(-21600, "CST"));
            // 4962654000 − 4948736400 = 13917600.
            ITimeZoneThreshold threshold239 = new TimeZoneThreshold(4962654000L, offsetsThreshold239);
            thresholds.Add(threshold239);

            List<ITimeZoneOffset> offsetsThreshold240 = new List<ITimeZoneOffset>();
            offsetsThreshold240.Add(new TimeZoneOffset(-18000, "CDT"));
            // 17532000 after threshold239.
            ITimeZoneThreshold threshold240 = new TimeZoneThreshold(4980186000L, offsetsThreshold240);
            thresholds.Add(threshold240);

            List<ITimeZoneOffset> offsetsThreshold241 = new List<ITimeZoneOffset>();
            offsetsThreshold241.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 4980186000 + 3600.
            offsetsThreshold241.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold241 = new TimeZoneThreshold(4980189600L, offsetsThreshold241);
            thresholds.Add(threshold241);

            List<ITimeZoneOffset> offsetsThreshold242 = new List<ITimeZoneOffset>();
            offsetsThreshold242.Add(new TimeZoneOffset(-21600, "CST"));
            // 13917600 after threshold240.
            ITimeZoneThreshold threshold242 = new TimeZoneThreshold(4994103600L, offsetsThreshold242);
            thresholds.Add(threshold242);

            List<ITimeZoneOffset> offsetsThreshold243 = new List<ITimeZoneOffset>();
            offsetsThreshold243.Add(new TimeZoneOffset(-18000, "CDT"));
            // 5012240400 − 4994103600 = 18136800.
            ITimeZoneThreshold threshold243 = new TimeZoneThreshold(5012240400L, offsetsThreshold243);
            thresholds.Add(threshold243);

            List<ITimeZoneOffset> offsetsThreshold244 = new List<ITimeZoneOffset>();
            offsetsThreshold244.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 5012240400 + 3600.
            offsetsThreshold244.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold244 = new TimeZoneThreshold(5012244000L, offsetsThreshold244);
            thresholds.Add(threshold244);

            List<ITimeZoneOffset> offsetsThreshold245 = new List<ITimeZoneOffset>();
            offsetsThreshold245.Add(new TimeZoneOffset(-21600, "CST"));
            // 13312800 after threshold243.
            ITimeZoneThreshold threshold245 = new TimeZoneThreshold(5025553200L, offsetsThreshold245);
            thresholds.Add(threshold245);

            List<ITimeZoneOffset> offsetsThreshold246 = new List<ITimeZoneOffset>();
            offsetsThreshold246.Add(new TimeZoneOffset(-18000, "CDT"));
            // 18136800 after threshold245.
            ITimeZoneThreshold threshold246 = new TimeZoneThreshold(5043690000L, offsetsThreshold246);
            thresholds.Add(threshold246);

            List<ITimeZoneOffset> offsetsThreshold247 = new List<ITimeZoneOffset>();
            offsetsThreshold247.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold246.
            offsetsThreshold247.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold247 = new TimeZoneThreshold(5043693600L, offsetsThreshold247);
            thresholds.Add(threshold247);

            List<ITimeZoneOffset> offsetsThreshold248 = new List<ITimeZoneOffset>();
            offsetsThreshold248.Add(new TimeZoneOffset(-21600, "CST"));
            // 5057002800 − 5043690000 = 13312800.
            ITimeZoneThreshold threshold248 = new TimeZoneThreshold(5057002800L, offsetsThreshold248);
            thresholds.Add(threshold248);

            List<ITimeZoneOffset> offsetsThreshold249 = new List<ITimeZoneOffset>();
            offsetsThreshold249.Add(new TimeZoneOffset(-18000, "CDT"));
            // 18136800 after threshold248.
            ITimeZoneThreshold threshold249 = new TimeZoneThreshold(5075139600L, offsetsThreshold249);
            thresholds.Add(threshold249);

            List<ITimeZoneOffset> offsetsThreshold250 = new List<ITimeZoneOffset>();
            offsetsThreshold250.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 5075139600 + 3600.
            offsetsThreshold250.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold250 = new TimeZoneThreshold(5075143200L, offsetsThreshold250);
            thresholds.Add(threshold250);

            List<ITimeZoneOffset> offsetsThreshold251 = new List<ITimeZoneOffset>();
            offsetsThreshold251.Add(new TimeZoneOffset(-21600, "CST"));
            // 13917600 after threshold249.
            ITimeZoneThreshold threshold251 = new TimeZoneThreshold(5089057200L, offsetsThreshold251);
            thresholds.Add(threshold251);

            List<ITimeZoneOffset> offsetsThreshold252 = new List<ITimeZoneOffset>();
            offsetsThreshold252.Add(new TimeZoneOffset(-18000, "CDT"));
            // 5106589200 − 5089057200 = 17532000.
            ITimeZoneThreshold threshold252 = new TimeZoneThreshold(5106589200L, offsetsThreshold252);
            thresholds.Add(threshold252);

            List<ITimeZoneOffset> offsetsThreshold253 = new List<ITimeZoneOffset>();
            offsetsThreshold253.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 5106589200 + 3600.
            offsetsThreshold253.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold253 = new TimeZoneThreshold(5106592800L, offsetsThreshold253);
            thresholds.Add(threshold253);

            List<ITimeZoneOffset> offsetsThreshold254 = new List<ITimeZoneOffset>();
            offsetsThreshold254.Add(new TimeZoneOffset(-21600, "CST"));
            // 13917600 after threshold252.
            ITimeZoneThreshold threshold254 = new TimeZoneThreshold(5120506800L, offsetsThreshold254);
            thresholds.Add(threshold254);

            List<ITimeZoneOffset> offsetsThreshold255 = new List<ITimeZoneOffset>();
            offsetsThreshold255.Add(new TimeZoneOffset(-18000, "CDT"));
            // 17532000 after threshold254.
            ITimeZoneThreshold threshold255 = new TimeZoneThreshold(5138038800L, offsetsThreshold255);
            thresholds.Add(threshold255);

            List<ITimeZoneOffset> offsetsThreshold256 = new List<ITimeZoneOffset>();
            offsetsThreshold256.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold255.
            offsetsThreshold256.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold256 = new TimeZoneThreshold(5138042400L, offsetsThreshold256);
            thresholds.Add(threshold256);

            List<ITimeZoneOffset> offsetsThreshold257 = new List<ITimeZoneOffset>();
            offsetsThreshold257.Add(new TimeZoneOffset(-21600, "CST"));
            // 5151956400 − 5138038800 = 13917600.
            ITimeZoneThreshold threshold257 = new TimeZoneThreshold(5151956400L, offsetsThreshold257);
            thresholds.Add(threshold257);

            List<ITimeZoneOffset> offsetsThreshold258 = new List<ITimeZoneOffset>();
            offsetsThreshold258.Add(new TimeZoneOffset(-18000, "CDT"));
            // 18136800 after threshold257.
            ITimeZoneThreshold threshold258 = new TimeZoneThreshold(5170093200L, offsetsThreshold258);
            thresholds.Add(threshold258);

            List<ITimeZoneOffset> offsetsThreshold259 = new List<ITimeZoneOffset>();
            offsetsThreshold259.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 5170093200 + 3600.
            offsetsThreshold259.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold259 = new TimeZoneThreshold(5170096800L, offsetsThreshold259);
            thresholds.Add(threshold259);

            List<ITimeZoneOffset> offsetsThreshold260 = new List<ITimeZoneOffset>();
            offsetsThreshold260.Add(new TimeZoneOffset(-21600, "CST"));
            // 13312800 after threshold258.
            ITimeZoneThreshold threshold260 = new TimeZoneThreshold(5183406000L, offsetsThreshold260);
            thresholds.Add(threshold260);

            List<ITimeZoneOffset> offsetsThreshold261 = new List<ITimeZoneOffset>();
            offsetsThreshold261.Add(new TimeZoneOffset(-18000, "CDT"));
            // 5201542800 − 5183406000 = 18136800.
            ITimeZoneThreshold threshold261 = new TimeZoneThreshold(5201542800L, offsetsThreshold261);
            thresholds.Add(threshold261);

            List<ITimeZoneOffset> offsetsThreshold262 = new List<ITimeZoneOffset>();
            offsetsThreshold262.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 5201542800 + 3600.
            offsetsThreshold262.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold262 = new TimeZoneThreshold(5201546400L, offsetsThreshold262);
            thresholds.Add(threshold262);

            List<ITimeZoneOffset> offsetsThreshold263 = new List<ITimeZoneOffset>();
            offsetsThreshold263.Add(new TimeZoneOffset(-21600, "CST"));
            // 13312800 after threshold261.
            ITimeZoneThreshold threshold263 = new TimeZoneThreshold(5214855600L, offsetsThreshold263);
            thresholds.Add(threshold263);

            List<ITimeZoneOffset> offsetsThreshold264 = new List<ITimeZoneOffset>();
            offsetsThreshold264.Add(new TimeZoneOffset(-18000, "CDT"));
            // 18136800 after threshold263.
            ITimeZoneThreshold threshold264 = new TimeZoneThreshold(5232992400L, offsetsThreshold264);
            thresholds.Add(threshold264);

            List<ITimeZoneOffset> offsetsThreshold265 = new List<ITimeZoneOffset>();
            offsetsThreshold265.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold264.
            offsetsThreshold265.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold265 = new TimeZoneThreshold(5232996000L, offsetsThreshold265);
            thresholds.Add(threshold265);

            List<ITimeZoneOffset> offsetsThreshold266 = new List<ITimeZoneOffset>();
            offsetsThreshold266.Add(new TimeZoneOffset(-21600, "CST"));
            // 5244490800 − 5232992400 = 11498400. This starts the final stretch, where the -18000
            // gaps become 20556000 and the -21600 gaps are mostly 10893600.
            ITimeZoneThreshold threshold266 = new TimeZoneThreshold(5244490800L, offsetsThreshold266);
            thresholds.Add(threshold266);

            List<ITimeZoneOffset> offsetsThreshold267 = new List<ITimeZoneOffset>();
            offsetsThreshold267.Add(new TimeZoneOffset(-18000, "CDT"));
            // 20556000 after threshold266. 11498400 + 20556000 = 32054400.
            ITimeZoneThreshold threshold267 = new TimeZoneThreshold(5265046800L, offsetsThreshold267);
            thresholds.Add(threshold267);

            List<ITimeZoneOffset> offsetsThreshold268 = new List<ITimeZoneOffset>();
            offsetsThreshold268.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 5265046800 + 3600.
            offsetsThreshold268.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold268 = new TimeZoneThreshold(5265050400L, offsetsThreshold268);
            thresholds.Add(threshold268);

            List<ITimeZoneOffset> offsetsThreshold269 = new List<ITimeZoneOffset>();
            offsetsThreshold269.Add(new TimeZoneOffset(-21600, "CST"));
            // 10893600 after threshold267. 20556000 + 10893600 = 31449600.
            ITimeZoneThreshold threshold269 = new TimeZoneThreshold(5275940400L, offsetsThreshold269);
            thresholds.Add(threshold269);

            List<ITimeZoneOffset> offsetsThreshold270 = new List<ITimeZoneOffset>();
            offsetsThreshold270.Add(new TimeZoneOffset(-18000, "CDT"));
            // 5296496400 − 5275940400 = 20556000.
            ITimeZoneThreshold threshold270 = new TimeZoneThreshold(5296496400L, offsetsThreshold270);
            thresholds.Add(threshold270);

            List<ITimeZoneOffset> offsetsThreshold271 = new List<ITimeZoneOffset>();
            offsetsThreshold271.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 5296496400 + 3600.
            offsetsThreshold271.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold271 = new TimeZoneThreshold(5296500000L, offsetsThreshold271);
            thresholds.Add(threshold271);

            List<ITimeZoneOffset> offsetsThreshold272 = new List<ITimeZoneOffset>();
            offsetsThreshold272.Add(new TimeZoneOffset(-21600, "CST"));
            // 10893600 after threshold270.
            ITimeZoneThreshold threshold272 = new TimeZoneThreshold(5307390000L, offsetsThreshold272);
            thresholds.Add(threshold272);

            List<ITimeZoneOffset> offsetsThreshold273 = new List<ITimeZoneOffset>();
            offsetsThreshold273.Add(new TimeZoneOffset(-18000, "CDT"));
            // 20556000 after threshold272.
            ITimeZoneThreshold threshold273 = new TimeZoneThreshold(5327946000L, offsetsThreshold273);
            thresholds.Add(threshold273);

            List<ITimeZoneOffset> offsetsThreshold274 = new List<ITimeZoneOffset>();
            offsetsThreshold274.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold273.
            offsetsThreshold274.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold274 = new TimeZoneThreshold(5327949600L, offsetsThreshold274);
            thresholds.Add(threshold274);

            List<ITimeZoneOffset> offsetsThreshold275 = new List<ITimeZoneOffset>();
            offsetsThreshold275.Add(new TimeZoneOffset(-21600, "CST"));
            // 5339444400 − 5327946000 = 11498400, the longer of the two -21600 gap lengths in this
            // stretch.
            ITimeZoneThreshold threshold275 = new TimeZoneThreshold(5339444400L, offsetsThreshold275);
            thresholds.Add(threshold275);

            List<ITimeZoneOffset> offsetsThreshold276 = new List<ITimeZoneOffset>();
            offsetsThreshold276.Add(new TimeZoneOffset(-18000, "CDT"));
            // 20556000 after threshold275.
            ITimeZoneThreshold threshold276 = new TimeZoneThreshold(5360000400L, offsetsThreshold276);
            thresholds.Add(threshold276);

            List<ITimeZoneOffset> offsetsThreshold277 = new List<ITimeZoneOffset>();
            offsetsThreshold277.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 5360000400 + 3600.
            offsetsThreshold277.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold277 = new TimeZoneThreshold(5360004000L, offsetsThreshold277);
            thresholds.Add(threshold277);

            List<ITimeZoneOffset> offsetsThreshold278 = new List<ITimeZoneOffset>();
            offsetsThreshold278.Add(new TimeZoneOffset(-21600, "CST"));
            // 10893600 after threshold276.
            ITimeZoneThreshold threshold278 = new TimeZoneThreshold(5370894000L, offsetsThreshold278);
            thresholds.Add(threshold278);

            List<ITimeZoneOffset> offsetsThreshold279 = new List<ITimeZoneOffset>();
            offsetsThreshold279.Add(new TimeZoneOffset(-18000, "CDT"));
            // 5391450000 − 5370894000 = 20556000.
            ITimeZoneThreshold threshold279 = new TimeZoneThreshold(5391450000L, offsetsThreshold279);
            thresholds.Add(threshold279);

            List<ITimeZoneOffset> offsetsThreshold280 = new List<ITimeZoneOffset>();
            offsetsThreshold280.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 5391450000 + 3600.
            offsetsThreshold280.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold280 = new TimeZoneThreshold(5391453600L, offsetsThreshold280);
            thresholds.Add(threshold280);

            List<ITimeZoneOffset> offsetsThreshold281 = new List<ITimeZoneOffset>();
            offsetsThreshold281.Add(new TimeZoneOffset(-21600, "CST"));
            // 10893600 after threshold279.
            ITimeZoneThreshold threshold281 = new TimeZoneThreshold(5402343600L, offsetsThreshold281);
            thresholds.Add(threshold281);

            List<ITimeZoneOffset> offsetsThreshold282 = new List<ITimeZoneOffset>();
            offsetsThreshold282.Add(new TimeZoneOffset(-18000, "CDT"));
            // 20556000 after threshold281.
            ITimeZoneThreshold threshold282 = new TimeZoneThreshold(5422899600L, offsetsThreshold282);
            thresholds.Add(threshold282);

            List<ITimeZoneOffset> offsetsThreshold283 = new List<ITimeZoneOffset>();
            offsetsThreshold283.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold282.
            offsetsThreshold283.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold283 = new TimeZoneThreshold(5422903200L, offsetsThreshold283);
            thresholds.Add(threshold283);

            List<ITimeZoneOffset> offsetsThreshold284 = new List<ITimeZoneOffset>();
            offsetsThreshold284.Add(new TimeZoneOffset(-21600, "CST"));
            // 5433793200 − 5422899600 = 10893600.
            ITimeZoneThreshold threshold284 = new TimeZoneThreshold(5433793200L, offsetsThreshold284);
            thresholds.Add(threshold284);

            List<ITimeZoneOffset> offsetsThreshold285 = new List<ITimeZoneOffset>();
            offsetsThreshold285.Add(new TimeZoneOffset(-18000, "CDT"));
            // 20556000 after threshold284.
            ITimeZoneThreshold threshold285 = new TimeZoneThreshold(5454349200L, offsetsThreshold285);
            thresholds.Add(threshold285);

            List<ITimeZoneOffset> offsetsThreshold286 = new List<ITimeZoneOffset>();
            offsetsThreshold286.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 5454349200 + 3600.
            offsetsThreshold286.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold286 = new TimeZoneThreshold(5454352800L, offsetsThreshold286);
            thresholds.Add(threshold286);

            List<ITimeZoneOffset> offsetsThreshold287 = new List<ITimeZoneOffset>();
            offsetsThreshold287.Add(new TimeZoneOffset(-21600, "CST"));
            // 10893600 after threshold285.
            ITimeZoneThreshold threshold287 = new TimeZoneThreshold(5465242800L, offsetsThreshold287);
            thresholds.Add(threshold287);

            List<ITimeZoneOffset> offsetsThreshold288 = new List<ITimeZoneOffset>();
            offsetsThreshold288.Add(new TimeZoneOffset(-18000, "CDT"));
            // 5485798800 − 5465242800 = 20556000.
            ITimeZoneThreshold threshold288 = new TimeZoneThreshold(5485798800L, offsetsThreshold288);
            thresholds.Add(threshold288);

            List<ITimeZoneOffset> offsetsThreshold289 = new List<ITimeZoneOffset>();
            offsetsThreshold289.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 5485798800 + 3600.
            offsetsThreshold289.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold289 = new TimeZoneThreshold(5485802400L, offsetsThreshold289);
            thresholds.Add(threshold289);

            List<ITimeZoneOffset> offsetsThreshold290 = new List<ITimeZoneOffset>();
            offsetsThreshold290.Add(new TimeZoneOffset(-21600, "CST"));
            // 10893600 after threshold288.
            ITimeZoneThreshold threshold290 = new TimeZoneThreshold(5496692400L, offsetsThreshold290);
            thresholds.Add(threshold290);

            List<ITimeZoneOffset> offsetsThreshold291 = new List<ITimeZoneOffset>();
            offsetsThreshold291.Add(new TimeZoneOffset(-18000, "CDT"));
            // 20556000 after threshold290.
            ITimeZoneThreshold threshold291 = new TimeZoneThreshold(5517248400L, offsetsThreshold291);
            thresholds.Add(threshold291);

            List<ITimeZoneOffset> offsetsThreshold292 = new List<ITimeZoneOffset>();
            offsetsThreshold292.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold291.
            offsetsThreshold292.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold292 = new TimeZoneThreshold(5517252000L, offsetsThreshold292);
            thresholds.Add(threshold292);

            List<ITimeZoneOffset> offsetsThreshold293 = new List<ITimeZoneOffset>();
            offsetsThreshold293.Add(new TimeZoneOffset(-21600, "CST"));
            // 5528746800 − 5517248400 = 11498400.
            ITimeZoneThreshold threshold293 = new TimeZoneThreshold(5528746800L, offsetsThreshold293);
            thresholds.Add(threshold293);

            List<ITimeZoneOffset> offsetsThreshold294 = new List<ITimeZoneOffset>();
            offsetsThreshold294.Add(new TimeZoneOffset(-18000, "CDT"));
            // 20556000 after threshold293.
            ITimeZoneThreshold threshold294 = new TimeZoneThreshold(5549302800L, offsetsThreshold294);
            thresholds.Add(threshold294);

            List<ITimeZoneOffset> offsetsThreshold295 = new List<ITimeZoneOffset>();
            offsetsThreshold295.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 5549302800 + 3600.
            offsetsThreshold295.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold295 = new TimeZoneThreshold(5549306400L, offsetsThreshold295);
            thresholds.Add(threshold295);

            List<ITimeZoneOffset> offsetsThreshold296 = new List<ITimeZoneOffset>();
            offsetsThreshold296.Add(new TimeZoneOffset(-21600, "CST"));
            // 10893600 after threshold294.
            ITimeZoneThreshold threshold296 = new TimeZoneThreshold(5560196400L, offsetsThreshold296);
            thresholds.Add(threshold296);

            List<ITimeZoneOffset> offsetsThreshold297 = new List<ITimeZoneOffset>();
            offsetsThreshold297.Add(new TimeZoneOffset(-18000, "CDT"));
            // 5580752400 − 5560196400 = 20556000.
            ITimeZoneThreshold threshold297 = new TimeZoneThreshold(5580752400L, offsetsThreshold297);
            thresholds.Add(threshold297);

            List<ITimeZoneOffset> offsetsThreshold298 = new List<ITimeZoneOffset>();
            offsetsThreshold298.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 5580752400 + 3600.
            offsetsThreshold298.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold298 = new TimeZoneThreshold(5580756000L, offsetsThreshold298);
            thresholds.Add(threshold298);

            List<ITimeZoneOffset> offsetsThreshold299 = new List<ITimeZoneOffset>();
            offsetsThreshold299.Add(new TimeZoneOffset(-21600, "CST"));
            // 10893600 after threshold297.
            ITimeZoneThreshold threshold299 = new TimeZoneThreshold(5591646000L, offsetsThreshold299);
            thresholds.Add(threshold299);

            List<ITimeZoneOffset> offsetsThreshold300 = new List<ITimeZoneOffset>();
            offsetsThreshold300.Add(new TimeZoneOffset(-18000, "CDT"));
            // 20556000 after threshold299.
            ITimeZoneThreshold threshold300 = new TimeZoneThreshold(5612202000L, offsetsThreshold300);
            thresholds.Add(threshold300);

            List<ITimeZoneOffset> offsetsThreshold301 = new List<ITimeZoneOffset>();
            offsetsThreshold301.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold300.
            offsetsThreshold301.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold301 = new TimeZoneThreshold(5612205600L, offsetsThreshold301);
            thresholds.Add(threshold301);

            List<ITimeZoneOffset> offsetsThreshold302 = new List<ITimeZoneOffset>();
            offsetsThreshold302.Add(new TimeZoneOffset(-21600, "CST"));
            // 5623095600 − 5612202000 = 10893600.
            ITimeZoneThreshold threshold302 = new TimeZoneThreshold(5623095600L, offsetsThreshold302);
            thresholds.Add(threshold302);

            List<ITimeZoneOffset> offsetsThreshold303 = new List<ITimeZoneOffset>();
            offsetsThreshold303.Add(new TimeZoneOffset(-18000, "CDT"));
            // 20556000 after threshold302.
            ITimeZoneThreshold threshold303 = new TimeZoneThreshold(5643651600L, offsetsThreshold303);
            thresholds.Add(threshold303);

            List<ITimeZoneOffset> offsetsThreshold304 = new List<ITimeZoneOffset>();
            offsetsThreshold304.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 5643651600 + 3600.
            offsetsThreshold304.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold304 = new TimeZoneThreshold(5643655200L, offsetsThreshold304);
            thresholds.Add(threshold304);

            List<ITimeZoneOffset> offsetsThreshold305 = new List<ITimeZoneOffset>();
            offsetsThreshold305.Add(new TimeZoneOffset(-21600, "CST"));
            // 10893600 after threshold303.
            ITimeZoneThreshold threshold305 = new TimeZoneThreshold(5654545200L, offsetsThreshold305);
            thresholds.Add(threshold305);

            List<ITimeZoneOffset> offsetsThreshold306 = new List<ITimeZoneOffset>();
            offsetsThreshold306.Add(new TimeZoneOffset(-18000, "CDT"));
            // 5675101200 − 5654545200 = 20556000.
            ITimeZoneThreshold threshold306 = new TimeZoneThreshold(5675101200L, offsetsThreshold306);
            thresholds.Add(threshold306);

            List<ITimeZoneOffset> offsetsThreshold307 = new List<ITimeZoneOffset>();
            offsetsThreshold307.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 5675101200 + 3600.
            offsetsThreshold307.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold307 = new TimeZoneThreshold(5675104800L, offsetsThreshold307);
            thresholds.Add(threshold307);

            List<ITimeZoneOffset> offsetsThreshold308 = new List<ITimeZoneOffset>();
            offsetsThreshold308.Add(new TimeZoneOffset(-21600, "CST"));
            // 11498400 after threshold306.
            ITimeZoneThreshold threshold308 = new TimeZoneThreshold(5686599600L, offsetsThreshold308);
            thresholds.Add(threshold308);

            List<ITimeZoneOffset> offsetsThreshold309 = new List<ITimeZoneOffset>();
            offsetsThreshold309.Add(new TimeZoneOffset(-18000, "CDT"));
            // 20556000 after threshold308.
            ITimeZoneThreshold threshold309 = new TimeZoneThreshold(5707155600L, offsetsThreshold309);
            thresholds.Add(threshold309);

            List<ITimeZoneOffset> offsetsThreshold310 = new List<ITimeZoneOffset>();
            offsetsThreshold310.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold309.
            offsetsThreshold310.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold310 = new TimeZoneThreshold(5707159200L, offsetsThreshold310);
            thresholds.Add(threshold310);

            List<ITimeZoneOffset> offsetsThreshold311 = new List<ITimeZoneOffset>();
            offsetsThreshold311.Add(new TimeZoneOffset(-21600, "CST"));
            // 5718049200 − 5707155600 = 10893600.
            ITimeZoneThreshold threshold311 = new TimeZoneThreshold(5718049200L, offsetsThreshold311);
            thresholds.Add(threshold311);

            List<ITimeZoneOffset> offsetsThreshold312 = new List<ITimeZoneOffset>();
            offsetsThreshold312.Add(new TimeZoneOffset(-18000, "CDT"));
            // 20556000 after threshold311.
            ITimeZoneThreshold threshold312 = new TimeZoneThreshold(5738605200L, offsetsThreshold312);
            thresholds.Add(threshold312);

            List<ITimeZoneOffset> offsetsThreshold313 = new List<ITimeZoneOffset>();
            offsetsThreshold313.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 5738605200 + 3600.
            offsetsThreshold313.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold313 = new TimeZoneThreshold(5738608800L, offsetsThreshold313);
            thresholds.Add(threshold313);

            List<ITimeZoneOffset> offsetsThreshold314 = new List<ITimeZoneOffset>();
            offsetsThreshold314.Add(new TimeZoneOffset(-21600, "CST"));
            // 10893600 after threshold312.
            ITimeZoneThreshold threshold314 = new TimeZoneThreshold(5749498800L, offsetsThreshold314);
            thresholds.Add(threshold314);

            List<ITimeZoneOffset> offsetsThreshold315 = new List<ITimeZoneOffset>();
            offsetsThreshold315.Add(new TimeZoneOffset(-18000, "CDT"));
            // 5770054800 − 5749498800 = 20556000.
            ITimeZoneThreshold threshold315 = new TimeZoneThreshold(5770054800L, offsetsThreshold315);
            thresholds.Add(threshold315);

            List<ITimeZoneOffset> offsetsThreshold316 = new List<ITimeZoneOffset>();
            offsetsThreshold316.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 5770054800 + 3600.
            offsetsThreshold316.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold316 = new TimeZoneThreshold(5770058400L, offsetsThreshold316);
            thresholds.Add(threshold316);

            List<ITimeZoneOffset> offsetsThreshold317 = new List<ITimeZoneOffset>();
            offsetsThreshold317.Add(new TimeZoneOffset(-21600, "CST"));
            // 10893600 after threshold315.
            ITimeZoneThreshold threshold317 = new TimeZoneThreshold(5780948400L, offsetsThreshold317);
            thresholds.Add(threshold317);

            List<ITimeZoneOffset> offsetsThreshold318 = new List<ITimeZoneOffset>();
            offsetsThreshold318.Add(new TimeZoneOffset(-18000, "CDT"));
            // 20556000 after threshold317.
            ITimeZoneThreshold threshold318 = new TimeZoneThreshold(5801504400L, offsetsThreshold318);
            thresholds.Add(threshold318);

            List<ITimeZoneOffset> offsetsThreshold319 = new List<ITimeZoneOffset>();
            offsetsThreshold319.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold318.
            offsetsThreshold319.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold319 = new TimeZoneThreshold(5801508000L, offsetsThreshold319);
            thresholds.Add(threshold319);

            List<ITimeZoneOffset> offsetsThreshold320 = new List<ITimeZoneOffset>();
            offsetsThreshold320.Add(new TimeZoneOffset(-21600, "CST"));
            // 5812398000 − 5801504400 = 10893600.
            ITimeZoneThreshold threshold320 = new TimeZoneThreshold(5812398000L, offsetsThreshold320);
            thresholds.Add(threshold320);

            List<ITimeZoneOffset> offsetsThreshold321 = new List<ITimeZoneOffset>();
            offsetsThreshold321.Add(new TimeZoneOffset(-18000, "CDT"));
            // 20556000 after threshold320.
            ITimeZoneThreshold threshold321 = new TimeZoneThreshold(5832954000L, offsetsThreshold321);
            thresholds.Add(threshold321);

            List<ITimeZoneOffset> offsetsThreshold322 = new List<ITimeZoneOffset>();
            offsetsThreshold322.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 5832954000 + 3600.
            offsetsThreshold322.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold322 = new TimeZoneThreshold(5832957600L, offsetsThreshold322);
            thresholds.Add(threshold322);

            List<ITimeZoneOffset> offsetsThreshold323 = new List<ITimeZoneOffset>();
            offsetsThreshold323.Add(new TimeZoneOffset(-21600, "CST"));
            // 10893600 after threshold321.
            ITimeZoneThreshold threshold323 = new TimeZoneThreshold(5843847600L, offsetsThreshold323);
            thresholds.Add(threshold323);

            List<ITimeZoneOffset> offsetsThreshold324 = new List<ITimeZoneOffset>();
            offsetsThreshold324.Add(new TimeZoneOffset(-18000, "CDT"));
            // 5864403600 − 5843847600 = 20556000.
            ITimeZoneThreshold threshold324 = new TimeZoneThreshold(5864403600L, offsetsThreshold324);
            thresholds.Add(threshold324);

            List<ITimeZoneOffset> offsetsThreshold325 = new List<ITimeZoneOffset>();
            offsetsThreshold325.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 5864403600 + 3600.
            offsetsThreshold325.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold325 = new TimeZoneThreshold(5864407200L, offsetsThreshold325);
            thresholds.Add(threshold325);

            List<ITimeZoneOffset> offsetsThreshold326 = new List<ITimeZoneOffset>();
            offsetsThreshold326.Add(new TimeZoneOffset(-21600, "CST"));
            // 11498400 after threshold324.
            ITimeZoneThreshold threshold326 = new TimeZoneThreshold(5875902000L, offsetsThreshold326);
            thresholds.Add(threshold326);

            List<ITimeZoneOffset> offsetsThreshold327 = new List<ITimeZoneOffset>();
            offsetsThreshold327.Add(new TimeZoneOffset(-18000, "CDT"));
            // 20556000 after threshold326.
            ITimeZoneThreshold threshold327 = new TimeZoneThreshold(5896458000L, offsetsThreshold327);
            thresholds.Add(threshold327);

            List<ITimeZoneOffset> offsetsThreshold328 = new List<ITimeZoneOffset>();
            offsetsThreshold328.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold327.
            offsetsThreshold328.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold328 = new TimeZoneThreshold(5896461600L, offsetsThreshold328);
            thresholds.Add(threshold328);

            List<ITimeZoneOffset> offsetsThreshold329 = new List<ITimeZoneOffset>();
            offsetsThreshold329.Add(new TimeZoneOffset(-21600, "CST"));
            // 5907351600 − 5896458000 = 10893600.
            ITimeZoneThreshold threshold329 = new TimeZoneThreshold(5907351600L, offsetsThreshold329);
            thresholds.Add(threshold329);

            List<ITimeZoneOffset> offsetsThreshold330 = new List<ITimeZoneOffset>();
            offsetsThreshold330.Add(new TimeZoneOffset(-18000, "CDT"));
            // 20556000 after threshold329.
            ITimeZoneThreshold threshold330 = new TimeZoneThreshold(5927907600L, offsetsThreshold330);
            thresholds.Add(threshold330);

            List<ITimeZoneOffset> offsetsThreshold331 = new List<ITimeZoneOffset>();
            offsetsThreshold331.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 5927907600 + 3600.
            offsetsThreshold331.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold331 = new TimeZoneThreshold(5927911200L, offsetsThreshold331);
            thresholds.Add(threshold331);

            List<ITimeZoneOffset> offsetsThreshold332 = new List<ITimeZoneOffset>();
            offsetsThreshold332.Add(new TimeZoneOffset(-21600, "CST"));
            // 10893600 after threshold330.
            ITimeZoneThreshold threshold332 = new TimeZoneThreshold(5938801200L, offsetsThreshold332);
            thresholds.Add(threshold332);

            List<ITimeZoneOffset> offsetsThreshold333 = new List<ITimeZoneOffset>();
            offsetsThreshold333.Add(new TimeZoneOffset(-18000, "CDT"));
            // 5959357200 − 5938801200 = 20556000.
            ITimeZoneThreshold threshold333 = new TimeZoneThreshold(5959357200L, offsetsThreshold333);
            thresholds.Add(threshold333);

            List<ITimeZoneOffset> offsetsThreshold334 = new List<ITimeZoneOffset>();
            offsetsThreshold334.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 5959357200 + 3600.
            offsetsThreshold334.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold334 = new TimeZoneThreshold(5959360800L, offsetsThreshold334);
            thresholds.Add(threshold334);

            List<ITimeZoneOffset> offsetsThreshold335 = new List<ITimeZoneOffset>();
            offsetsThreshold335.Add(new TimeZoneOffset(-21600, "CST"));
            // 10893600 after threshold333.
            ITimeZoneThreshold threshold335 = new TimeZoneThreshold(5970250800L, offsetsThreshold335);
            thresholds.Add(threshold335);

            List<ITimeZoneOffset> offsetsThreshold336 = new List<ITimeZoneOffset>();
            offsetsThreshold336.Add(new TimeZoneOffset(-18000, "CDT"));
            // 20556000 after threshold335.
            ITimeZoneThreshold threshold336 = new TimeZoneThreshold(5990806800L, offsetsThreshold336);
            thresholds.Add(threshold336);

            List<ITimeZoneOffset> offsetsThreshold337 = new List<ITimeZoneOffset>();
            offsetsThreshold337.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold336.
            offsetsThreshold337.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold337 = new TimeZoneThreshold(5990810400L, offsetsThreshold337);
            thresholds.Add(threshold337);

            List<ITimeZoneOffset> offsetsThreshold338 = new List<ITimeZoneOffset>();
            offsetsThreshold338.Add(new TimeZoneOffset(-21600, "CST"));
            // 6001700400 − 5990806800 = 10893600.
            ITimeZoneThreshold threshold338 = new TimeZoneThreshold(6001700400L, offsetsThreshold338);
            thresholds.Add(threshold338);

            List<ITimeZoneOffset> offsetsThreshold339 = new List<ITimeZoneOffset>();
            offsetsThreshold339.Add(new TimeZoneOffset(-18000, "CDT"));
            // 20556000 after threshold338.
            ITimeZoneThreshold threshold339 = new TimeZoneThreshold(6022256400L, offsetsThreshold339);
            thresholds.Add(threshold339);

            List<ITimeZoneOffset> offsetsThreshold340 = new List<ITimeZoneOffset>();
            offsetsThreshold340.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 6022256400 + 3600.
            offsetsThreshold340.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold340 = new TimeZoneThreshold(6022260000L, offsetsThreshold340);
            thresholds.Add(threshold340);

            List<ITimeZoneOffset> offsetsThreshold341 = new List<ITimeZoneOffset>();
            offsetsThreshold341.Add(new TimeZoneOffset(-21600, "CST"));
            // 11498400 after threshold339.
            ITimeZoneThreshold threshold341 = new TimeZoneThreshold(6033754800L, offsetsThreshold341);
            thresholds.Add(threshold341);

            List<ITimeZoneOffset> offsetsThreshold342 = new List<ITimeZoneOffset>();
            offsetsThreshold342.Add(new TimeZoneOffset(-18000, "CDT"));
            // 6054310800 − 6033754800 = 20556000.
            ITimeZoneThreshold threshold342 = new TimeZoneThreshold(6054310800L, offsetsThreshold342);
            thresholds.Add(threshold342);

            List<ITimeZoneOffset> offsetsThreshold343 = new List<ITimeZoneOffset>();
            offsetsThreshold343.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 6054310800 + 3600.
            offsetsThreshold343.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold343 = new TimeZoneThreshold(6054314400L, offsetsThreshold343);
            thresholds.Add(threshold343);

            List<ITimeZoneOffset> offsetsThreshold344 = new List<ITimeZoneOffset>();
            offsetsThreshold344.Add(new TimeZoneOffset(-21600, "CST"));
            // 10893600 after threshold342.
            ITimeZoneThreshold threshold344 = new TimeZoneThreshold(6065204400L, offsetsThreshold344);
            thresholds.Add(threshold344);

            List<ITimeZoneOffset> offsetsThreshold345 = new List<ITimeZoneOffset>();
            offsetsThreshold345.Add(new TimeZoneOffset(-18000, "CDT"));
            // 20556000 after threshold344.
            ITimeZoneThreshold threshold345 = new TimeZoneThreshold(6085760400L, offsetsThreshold345);
            thresholds.Add(threshold345);

            List<ITimeZoneOffset> offsetsThreshold346 = new List<ITimeZoneOffset>();
            offsetsThreshold346.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold345.
            offsetsThreshold346.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold346 = new TimeZoneThreshold(6085764000L, offsetsThreshold346);
            thresholds.Add(threshold346);

            List<ITimeZoneOffset> offsetsThreshold347 = new List<ITimeZoneOffset>();
            offsetsThreshold347.Add(new TimeZoneOffset(-21600, "CST"));
            // 6096654000 − 6085760400 = 10893600.
            ITimeZoneThreshold threshold347 = new TimeZoneThreshold(6096654000L, offsetsThreshold347);
            thresholds.Add(threshold347);

            List<ITimeZoneOffset> offsetsThreshold348 = new List<ITimeZoneOffset>();
            offsetsThreshold348.Add(new TimeZoneOffset(-18000, "CDT"));
            // 20556000 after threshold347.
            ITimeZoneThreshold threshold348 = new TimeZoneThreshold(6117210000L, offsetsThreshold348);
            thresholds.Add(threshold348);

            List<ITimeZoneOffset> offsetsThreshold349 = new List<ITimeZoneOffset>();
            offsetsThreshold349.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 6117210000 + 3600.
            offsetsThreshold349.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold349 = new TimeZoneThreshold(6117213600L, offsetsThreshold349);
            thresholds.Add(threshold349);

            List<ITimeZoneOffset> offsetsThreshold350 = new List<ITimeZoneOffset>();
            offsetsThreshold350.Add(new TimeZoneOffset(-21600, "CST"));
            // 10893600 after threshold348.
            ITimeZoneThreshold threshold350 = new TimeZoneThreshold(6128103600L, offsetsThreshold350);
            thresholds.Add(threshold350);

            List<ITimeZoneOffset> offsetsThreshold351 = new List<ITimeZoneOffset>();
            offsetsThreshold351.Add(new TimeZoneOffset(-18000, "CDT"));
            // 6148659600 − 6128103600 = 20556000.
            ITimeZoneThreshold threshold351 = new TimeZoneThreshold(6148659600L, offsetsThreshold351);
            thresholds.Add(threshold351);

            List<ITimeZoneOffset> offsetsThreshold352 = new List<ITimeZoneOffset>();
            offsetsThreshold352.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry at 6148659600 + 3600.
            offsetsThreshold352.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold352 = new TimeZoneThreshold(6148663200L, offsetsThreshold352);
            thresholds.Add(threshold352);

            List<ITimeZoneOffset> offsetsThreshold353 = new List<ITimeZoneOffset>();
            offsetsThreshold353.Add(new TimeZoneOffset(-21600, "CST"));
            // 10893600 after threshold351.
            ITimeZoneThreshold threshold353 = new TimeZoneThreshold(6159553200L, offsetsThreshold353);
            thresholds.Add(threshold353);

            List<ITimeZoneOffset> offsetsThreshold354 = new List<ITimeZoneOffset>();
            offsetsThreshold354.Add(new TimeZoneOffset(-18000, "CDT"));
            // 20556000 after threshold353.
            ITimeZoneThreshold threshold354 = new TimeZoneThreshold(6180109200L, offsetsThreshold354);
            thresholds.Add(threshold354);

            List<ITimeZoneOffset> offsetsThreshold355 = new List<ITimeZoneOffset>();
            offsetsThreshold355.Add(new TimeZoneOffset(-18000, "CDT"));
            // Two-offset entry, 3600 after threshold354.
            offsetsThreshold355.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold355 = new TimeZoneThreshold(6180112800L, offsetsThreshold355);
            thresholds.Add(threshold355);

            List<ITimeZoneOffset> offsetsThreshold356 = new List<ITimeZoneOffset>();
            offsetsThreshold356.Add(new TimeZoneOffset(-21600, "CST"));
            // 6191002800 − 6180109200 = 10893600.
            ITimeZoneThreshold threshold356 = new TimeZoneThreshold(6191002800L, offsetsThreshold356);
            thresholds.Add(threshold356);

            List<ITimeZoneOffset> offsetsThreshold357 = new List<ITimeZoneOffset>();
            offsetsThreshold357.Add(new TimeZoneOffset(-18000, "CDT"));
            // 20556000 after threshold356, the last -18000 "CDT" entry in the table.
            ITimeZoneThreshold threshold357 = new TimeZoneThreshold(6211558800L, offsetsThreshold357);
            thresholds.Add(threshold357);

            List<ITimeZoneOffset> offsetsThreshold358 = new List<ITimeZoneOffset>();
            offsetsThreshold358.Add(new TimeZoneOffset(-18000, "CDT"));
            // The last two-offset entry, at 6211558800 + 3600, with the same -18000 then -21600
            // order as every earlier pair.
            offsetsThreshold358.Add(new TimeZoneOffset(-21600, "CST"));
            ITimeZoneThreshold threshold358 = new TimeZoneThreshold(6211562400L, offsetsThreshold358);
            thresholds.Add(threshold358);

            List<ITimeZoneOffset> offsetsThreshold359 = new List<ITimeZoneOffset>();
            offsetsThreshold359.Add(new TimeZoneOffset(-21600, "CST"));
            // The final and largest value: 5266800 after threshold357, or 5263200 after the
            // two-offset threshold358. The table ends on a single -21600 "CST" entry; no entry is
            // defined past 6216825600.
            ITimeZoneThreshold threshold359 = new TimeZoneThreshold(6216825600L, offsetsThreshold359);
            thresholds.Add(threshold359);

            // ReadOnlyCollection wraps the list without copying it. Since the method never exposes
            // thresholds itself, nothing can add, remove or replace entries once this returns, and
            // each call returns its own wrapper over a newly built list of 359 thresholds.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }
    }
}
