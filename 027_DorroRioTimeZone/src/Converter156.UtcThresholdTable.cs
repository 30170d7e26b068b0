/*
 * Builds a fixed, read-only table of 176 ITimeZoneThreshold entries. Each entry pairs one numeric
 * threshold with a one-element list holding a TimeZoneOffset made of a number and a label.
 * InitializeUtcThresholds fills a local List entry by entry, gives every threshold its own newly
 * created offset list, and adds the entries in strictly ascending threshold order. The list is
 * then wrapped in a ReadOnlyCollection, so receivers can index or enumerate the entries but cannot
 * add, remove or replace any. The method is static, reads no fields and shares no state, so every
 * call builds an equal table from scratch.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using DorroRio;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Converts between DateTime and Time objects based on time zone 156 rules.
    /// </summary>
    internal sealed partial class Converter156: ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Takes no input and uses no instance state, so it can be static. Each call allocates a
        /// new table, so two calls return distinct collections with equal contents, and code
        /// comparing the results by reference would see them as different objects.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Collects the thresholds in the order of the Add calls below, and that order is what
            // readers see by index in the returned view. The variable leaves the method only
            // through the read-only wrapper, so nothing outside can reach the mutable list.
            var __retVal = new List<ITimeZoneThreshold>();
            
            // Created anew for every entry rather than cleared and refilled. Whether or not the
            // TimeZoneThreshold constructor copies the list it receives, no two thresholds ever
            // share one list, so adding the next entry's offset cannot alter an earlier entry.
            var __offsets = new List<ITimeZoneOffset>();
            // TimeZoneOffset takes a number and then a label. Here it is 6952 with LMT, and the
            // next entry has 7016 with IMT, 64 apart. Neither is a whole multiple of 3600, whereas
            // every later number is 7200, 10800 or 14400, which are 2, 3 and 4 times 3600.
            __offsets.Add(new TimeZoneOffset(6952, "LMT"));
            // 1230761048 is the smallest threshold in the table and the only one that C# types as
            // an int literal. It and the next threshold are also the only two values that do not
            // end in 00.
            var __threshold = new TimeZoneThreshold(1230761048, __offsets);
            // Every threshold added after this one is larger than the one before it, so the
            // collection is sorted ascending purely by the order of the Add calls. An edited or
            // new value must go in its sorted place, strictly between its neighbours, or that
            // order is lost.
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            // IMT is the last label without a dash and digit. From the next entry on, every label
            // is one of EET-2, EEST-3, TRST-4 or TRT-3.
            __offsets.Add(new TimeZoneOffset(7016, "IMT"));
            // 2201032984 exceeds int.MaxValue (2147483647), so C# types this literal as uint. Its
            // distance from the first threshold, 2201032984 - 1230761048 = 970271936, is the
            // largest step between any two neighbouring entries.
            __threshold = new TimeZoneThreshold(2201032984, __offsets);
            // __threshold, like __offsets, is simply reassigned for each entry. Add has already
            // stored the reference, so overwriting the variable afterwards leaves the entry in
            // __retVal unchanged.
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            // From here on the number always matches the digit after the dash in the label: 7200
            // appears only with EET-2, 10800 only with EEST-3 or TRT-3, and 14400 only with
            // TRST-4. Editing one half of a pair without the other would break that match.
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 2377202400 - 2201032984 = 176169416. Any edit to this value must keep it between
            // 2201032984 and 2390418000 to preserve the ascending order.
            __threshold = new TimeZoneThreshold(2377202400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            // Entries now alternate strictly between the 10800 EEST-3 pair and the 7200 EET-2
            // pair, with no two equal labels in a row, up to the EEST-3 entry at 4348155600.
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 2390418000 - 2377202400 = 13215600. The same step recurs from 2661199200 to
            // 2674414800, but the steps in this stretch otherwise vary, so each threshold is
            // written out in full.
            __threshold = new TimeZoneThreshold(2390418000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 2500495200 - 2390418000 = 110077200, far longer than the steps around it. The
            // alternation of labels still carries straight across this gap.
            __threshold = new TimeZoneThreshold(2500495200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 2518722000 - 2500495200 = 18226800, and the following step into EET-2 is 13827600,
            // so these two neighbouring steps total 32054400.
            __threshold = new TimeZoneThreshold(2518722000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(2532549600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(2548357200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 2563394400 - 2548357200 = 15037200, followed by 16930800 to the next threshold. That
            // 16930800 step appears again from 4299775200 to 4316706000 and from 4331224800 to
            // 4348155600.
            __threshold = new TimeZoneThreshold(2563394400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(2580325200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 2630700000 - 2580325200 = 50374800, followed by a much shorter 12178800 step to
            // 2642878800.
            __threshold = new TimeZoneThreshold(2630700000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(2642878800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(2661199200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(2674414800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 3139768800 - 2674414800 = 465354000, the second largest step in the table after the
            // very first one. The EET-2 label still follows the EEST-3 entry at 2674414800, so the
            // alternation is unbroken across the gap.
            __threshold = new TimeZoneThreshold(3139768800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(3148146000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 3153074400 - 3148146000 = 4928400. This is the shortest step between entries with
            // different offsets; only the two 86400 steps between doubled EET-2 entries further
            // down are shorter.
            __threshold = new TimeZoneThreshold(3153074400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(3178472400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(3195064800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(3213550800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 3289845600 - 3213550800 = 76294800, the longest step among the entries from
            // 3139768800 to 3495474000.
            __threshold = new TimeZoneThreshold(3289845600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(3306171600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(3326565600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(3337102800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(3354472800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 3368984400 - 3354472800 = 14511600, and the step into 3400434000 is the same
            // 14511600. The steps into the EET-2 entries at 3385922400 and 3480876000 are both
            // 16938000.
            __threshold = new TimeZoneThreshold(3368984400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(3385922400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(3400434000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(3416767200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(3431883600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(3449080800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(3463938000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(3480876000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 3495474000 - 3480876000 = 14598000. This EEST-3 entry is followed by a 339814800
            // step to 3835288800, the third largest step in the table.
            __threshold = new TimeZoneThreshold(3495474000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(3835288800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 3842629200 - 3835288800 = 7340400, then 50547600 to 3893176800 and 12006000 to
            // 3905182800. After that, a 176259600 step leads to 4081442400.
            __threshold = new TimeZoneThreshold(3842629200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(3893176800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(3905182800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4081442400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 4094744400 - 4081442400 = 13302000. The steps into the EEST-3 entries at 4126194000
            // and 4158248400 are also 13302000, while the steps into the EET-2 entries between
            // them are 18147600 and 18752400.
            __threshold = new TimeZoneThreshold(4094744400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4112892000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4126194000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4144946400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4158248400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4178818800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 4178818800 - 4158248400 = 20570400 and 4192128000 - 4178818800 = 13309200. The next
            // step, to 4204828800, is 12700800, a length that becomes common much further down.
            __threshold = new TimeZoneThreshold(4192128000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4204828800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4223584800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4236271200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 4254411600 - 4236271200 = 18140400, followed by 4273336800 - 4254411600 = 18925200,
            // so two consecutive steps here both exceed 18000000 even though the labels still
            // alternate.
            __threshold = new TimeZoneThreshold(4254411600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4273336800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4286466000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 4299775200 is the first threshold above uint.MaxValue (4294967295), so from here on
            // C# types these literals as long. Together with the earlier int and uint literals,
            // this means the TimeZoneThreshold constructor must accept a long, or a type that long
            // converts to implicitly such as double or decimal, for this method to compile.
            __threshold = new TimeZoneThreshold(4299775200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4316706000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4331224800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 4348155600 - 4331224800 = 16930800. This EEST-3 entry ends the strict EET-2/EEST-3
            // alternation that began at 2377202400, because the next two entries both carry
            // TRST-4.
            __threshold = new TimeZoneThreshold(4348155600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            // This entry and the next hold the same 14400 TRST-4 pair and are 17010000 apart
            // (4379688000 - 4362678000). Since both offsets are equal, choosing either entry
            // yields the same number and label; only the threshold boundary between them differs.
            __offsets.Add(new TimeZoneOffset(14400, "TRST-4"));
            // 4362678000 - 4348155600 = 14522400. The number rises here from 10800 to 14400, a
            // change of 3600.
            __threshold = new TimeZoneThreshold(4362678000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "TRST-4"));
            __threshold = new TimeZoneThreshold(4379688000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            // The number 10800 returns here but is labelled TRT-3, not EEST-3. The number alone
            // therefore does not distinguish these entries from the EEST-3 ones; only the label
            // does.
            __offsets.Add(new TimeZoneOffset(10800, "TRT-3"));
            __threshold = new TimeZoneThreshold(4394736000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "TRST-4"));
            __threshold = new TimeZoneThreshold(4411137600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "TRT-3"));
            // 4425580800 - 4411137600 = 14443200, and the step to 4442587200 is 17006400. The next
            // two steps repeat exactly 14443200 and 17006400, and each of these pairs totals
            // 31449600.
            __threshold = new TimeZoneThreshold(4425580800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "TRST-4"));
            __threshold = new TimeZoneThreshold(4442587200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "TRT-3"));
            __threshold = new TimeZoneThreshold(4457030400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "TRST-4"));
            __threshold = new TimeZoneThreshold(4474036800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "TRT-3"));
            // 4499355600 - 4474036800 = 25318800. It is followed by only 5439600 to the TRST-4
            // entry at 4504795200, then 48906000 to the last TRT-3 entry at 4553701200.
            __threshold = new TimeZoneThreshold(4499355600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(14400, "TRST-4"));
            __threshold = new TimeZoneThreshold(4504795200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "TRT-3"));
            __threshold = new TimeZoneThreshold(4553701200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            // The number stays at 10800, but the label changes from TRT-3 to EEST-3 at 4567611600,
            // which is 13910400 above the previous threshold. From here to the end, only the EET-2
            // and EEST-3 pairs appear.
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4567611600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 4583433600 - 4567611600 = 15822000. The step after this one begins a run of equal
            // steps.
            __threshold = new TimeZoneThreshold(4583433600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // From 4599158400 through 4709232000, each threshold is exactly 15724800 above the
            // previous one; for example, 4599158400 - 4583433600 = 15724800. Two such steps make
            // 31449600, the same pair total seen in later runs.
            __threshold = new TimeZoneThreshold(4599158400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4614883200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4630608000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4646332800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4662057600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4677782400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4693507200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4709232000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 4725561600 - 4709232000 = 16329600 interrupts the equal steps, and the next step, to
            // 4741282800, is 15721200. Together, 16329600 + 15721200 = 32050800, which is 601200
            // more than two regular steps.
            __threshold = new TimeZoneThreshold(4725561600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4741282800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 4757007600 - 4741282800 = 15724800 again, and this step repeats up to 4882806000;
            // for example, 4804182000 - 4788457200 = 15724800.
            __threshold = new TimeZoneThreshold(4757007600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4772732400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4788457200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4804182000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4819906800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4835631600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4851356400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4867081200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4882806000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 4899135600 - 4882806000 = 16329600, the same length as the interruption at
            // 4725561600.
            __threshold = new TimeZoneThreshold(4899135600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // From here the steps alternate unequally: 4917279600 - 4899135600 = 18144000 into
            // this EEST-3 entry, and 4930585200 - 4917279600 = 13305600 into the next EET-2 entry,
            // which still totals 31449600 for the pair.
            __threshold = new TimeZoneThreshold(4917279600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4930585200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4948729200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4962034800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(4980178800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(4993484400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 5012233200 - 4993484400 = 18748800, and the next step is 12700800. The step lengths
            // change, but this pair still sums to 31449600; only where the boundary falls inside
            // the pair moves.
            __threshold = new TimeZoneThreshold(5012233200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5024934000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5043682800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5056383600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5075132400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 5088438000 - 5075132400 = 13305600, and the next step is 18144000, back to the
            // earlier pair of step lengths.
            __threshold = new TimeZoneThreshold(5088438000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5106582000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5119887600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5138031600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5151337200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5170086000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5182786800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5201535600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5214236400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5232985200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            // This EET-2 entry at 5238511200 comes 5526000 after an EEST-3 entry. The next entry,
            // 7182000 later at 5245693200, is also EET-2. Both carry the same 7200 EET-2 pair, so
            // either yields the same number and label.
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5238511200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5245693200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 5264442000 - 5245693200 = 18748800, measured from the second of the two EET-2
            // entries; measured from the first, the step would be 25930800.
            __threshold = new TimeZoneThreshold(5264442000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5277747600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5295891600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5309197200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5327341200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5340646800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5359395600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            // 5372096400 and the following 5372182800 both carry EET-2 and are only 86400 apart.
            // That is one of the two shortest steps in the table; the other lies between
            // 5467050000 and 5467136400.
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5372096400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5372182800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 5390845200 - 5372182800 = 18662400. Adding the 86400 step before it gives 18748800,
            // one of the regular step lengths into EEST-3 entries, counted from 5372096400.
            __threshold = new TimeZoneThreshold(5390845200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5403546000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5422294800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5435600400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5453744400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5467050000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // This is another 86400 step: 5467136400 - 5467050000. The following step, 5485194000
            // - 5467136400 = 18057600, plus that 86400 gives 18144000, again a regular step
            // length.
            __threshold = new TimeZoneThreshold(5467136400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5485194000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 5498499600 - 5485194000 = 13305600. From here until the final entry, every step into
            // an EEST-3 entry is 18144000 or 18748800, and every step into an EET-2 entry is
            // 13305600 or 12700800.
            __threshold = new TimeZoneThreshold(5498499600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5516643600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5529949200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5548698000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5561398800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5580147600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5592848400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5611597200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5624902800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5643046800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5656352400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5674496400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5687802000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5706550800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5719251600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5738000400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5750701200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5769450000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // The distance between the EET-2 entries at 5750701200 and 5782755600 is 32054400,
            // while the next EET-2 distance, 5814205200 - 5782755600, is 31449600. Consecutive
            // pairs can therefore differ by 604800.
            __threshold = new TimeZoneThreshold(5782755600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5800899600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5814205200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5832349200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5845654800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5863798800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5877104400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5895853200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5908554000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5927302800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 5940003600 - 5927302800 = 12700800. The next step into EEST-3, 5958752400 -
            // 5940003600, is 18748800, followed by 13305600 into EET-2 at 5972058000.
            __threshold = new TimeZoneThreshold(5940003600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5958752400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(5972058000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(5990202000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6003507600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(6021651600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6034957200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(6053706000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6066406800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(6085155600, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6097856400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(6116605200, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 6129306000 - 6116605200 = 12700800, then 18748800 to 6148054800 and 13305600 to
            // 6161360400.
            __threshold = new TimeZoneThreshold(6129306000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(6148054800, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6161360400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            __threshold = new TimeZoneThreshold(6179504400, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            __threshold = new TimeZoneThreshold(6192810000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 6210954000 - 6192810000 = 18144000. This is the last EEST-3 entry in the table.
            __threshold = new TimeZoneThreshold(6210954000, __offsets);
            __retVal.Add(__threshold);
            
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // The final entry, 6216818400, lies only 5864400 above the last EEST-3 threshold. It
            // is the only step from 5498499600 onward that is not one of the four regular lengths.
            __threshold = new TimeZoneThreshold(6216818400, __offsets);
            __retVal.Add(__threshold);
            
            // ReadOnlyCollection wraps __retVal without copying it, so the view holds the 176
            // entries in the order they were added. Because __retVal is local, the wrapper is the
            // only remaining route to the list, and it offers no way to change it.
            return new ReadOnlyCollection<ITimeZoneThreshold>(__retVal);
        }
    }
}
