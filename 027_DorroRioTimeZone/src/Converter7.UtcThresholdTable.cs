/*
 * Builds a new read-only table of 242 time zone thresholds for Converter7 on every call. Each
 * entry pairs one large integer threshold value with a list that holds exactly one offset, made of
 * a signed amount and an abbreviation. Entries are appended in strictly ascending order of
 * threshold value, from 1353258000 up to 6216843600, so an entry's position in the returned
 * collection also ranks its value. Only three offset amounts occur: -17762 with "LMT" on the first
 * entry, -18000 with "EST", and -14400 with "EDT", "EWT4" or "EPT4". The method keeps no state
 * between calls; it wraps its local list in a ReadOnlyCollection and returns that.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DorroRio;
using DorroRio.TimeZone;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// This class can convert times from the UTC time zone to the specified time zone.
    /// Time zone: America/New_York
    /// </summary>
    internal sealed partial class Converter7 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Initializes a collection of thresholds
        /// </summary>
        /// <returns>A collection of time zone change thresholds for threshold methods</returns>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Entries land here in the order the blocks below are written, and ReadOnlyCollection
            // keeps that order as its index order. The first block therefore becomes index 0 and
            // the last becomes index 241. Each threshold literal is larger than the one before it,
            // so moving a block would break the ascending order the table keeps from start to end.
            // A new entry belongs between the two existing values that bracket it.
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();

            // A new offsets list is created for every entry instead of clearing and reusing one,
            // so no two thresholds ever hold the same list instance. Whatever TimeZoneThreshold
            // does with the list it receives, later Add calls on the next block's list cannot
            // reach an earlier entry.
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            //// LMT
            offsets.Add(new TimeZoneOffset(-17762, "LMT"));
            // Index 0 holds the smallest threshold, 1353258000, and the only LMT offset. Its
            // amount, -17762, lies 238 above the EST amount of -18000 used next, so unlike every
            // other amount here it is not a whole multiple of 3600. This is also the only
            // threshold literal small enough for C# to type as int.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1353258000, offsets);
            // Every block ends with one Add like this. If a block built a threshold but skipped
            // its Add, that value would be missing from the collection, because the next block
            // simply overwrites the local threshold variable.
            thresholds.Add(threshold);

            // Every later block repeats the same four steps in the same order: a new list, one
            // offset, one threshold built from that list, and one Add. Keeping that shape is what
            // gives each entry exactly one offset.
            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 1 starts 2429931600 - 1353258000 = 1076673600 after index 0, nearly ten times
            // the next-widest gap of 110822400 before index 53. This literal is above
            // int.MaxValue, 2147483647, so C# types it as uint. Literals stay uint through index
            // 118 and become long from index 119 on.
            threshold = new TimeZoneThreshold(2429931600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 2 starts 2437628400 - 2429931600 = 7696800 after index 1 and repeats EST's
            // -18000. The amount and the abbreviation are therefore identical on both sides of
            // this threshold: the entry marks a point in the table without changing the offset.
            threshold = new TimeZoneThreshold(2437628400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // Index 3 is the first EDT entry, starting 18140400 after index 2. Since -14400 -
            // (-18000) = 3600, an EDT entry puts the amount 3600 above the EST entries around it.
            threshold = new TimeZoneThreshold(2455768800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 4 returns to EST 2469078000 - 2455768800 = 13309200 after index 3, and index 5
            // follows 18140400 later. These two gaps add up to 31449600, a total that recurs for
            // many neighbouring EDT and EST gap pairs further down the table.
            threshold = new TimeZoneThreshold(2469078000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // Index 5, at 2487218400, begins 18140400 after index 4, the same gap that came before
            // index 3. The gap that follows it is only 2493003600 - 2487218400 = 5785200.
            threshold = new TimeZoneThreshold(2487218400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 6 at 2493003600 is followed by index 7 at 2500527600, 7524000 later, with the
            // same -18000 and "EST". After indices 1 and 2, this is the second pair of adjacent
            // entries whose offsets are identical.
            threshold = new TimeZoneThreshold(2493003600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 7 is the last entry before a long strictly alternating run. Index 8 starts
            // 2519272800 - 2500527600 = 18745200 after it.
            threshold = new TimeZoneThreshold(2500527600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // From index 8 at 2519272800 through index 50, entries strictly alternate: EDT on even
            // indices and EST on odd ones, each with a single offset.
            threshold = new TimeZoneThreshold(2519272800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 9 at 2534396400 starts 15123600 after index 8, and index 10 follows 13302000
            // after index 9.
            threshold = new TimeZoneThreshold(2534396400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(2547698400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 11 at 2566450800 begins 18752400 after index 10, and index 12 follows only
            // 12697200 later. Because 18752400 + 12697200 = 31449600, the split between the two
            // gaps moves while their total matches the pair before indices 4 and 5.
            threshold = new TimeZoneThreshold(2566450800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(2579148000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(2597900400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // From index 14 through index 32, every EDT entry begins exactly 13302000 after the
            // EST entry before it. Index 14 starts 2611202400 - 2597900400 = 13302000 after index
            // 13.
            threshold = new TimeZoneThreshold(2611202400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 15 at 2629350000 begins 18147600 after index 14. Adding the 13302000 before
            // index 16 gives 31449600 again.
            threshold = new TimeZoneThreshold(2629350000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(2642652000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(2660799600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(2674101600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(2692249200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // Index 20 at 2705551200 keeps the 13302000 gap after index 19. Checking an edited
            // literal against its neighbours' gaps is a quick way to confirm the edit.
            threshold = new TimeZoneThreshold(2705551200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 21 at 2723698800 starts 18147600 after index 20, the same gap as before index
            // 15.
            threshold = new TimeZoneThreshold(2723698800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(2737000800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 23 at 2755753200 begins 18752400 after index 22, not the 18147600 seen before
            // index 21. Together with the 13302000 before index 24, this pair sums to 32054400
            // rather than 31449600, so the recurring total does not hold everywhere.
            threshold = new TimeZoneThreshold(2755753200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(2769055200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(2787202800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(2800504800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(2818652400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(2831954400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(2850102000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // Index 30 at 2863404000 begins 2863404000 - 2850102000 = 13302000 after index 29,
            // inside the stretch of identical EDT gaps that runs from index 14 to index 32.
            threshold = new TimeZoneThreshold(2863404000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(2881551600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(2894853600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 33 at 2913606000 begins 18752400 after index 32, and index 34 follows 12697200
            // later. This repeats the split seen before indices 11 and 12.
            threshold = new TimeZoneThreshold(2913606000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(2926303200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(2945055600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(2958357600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(2976505200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(2989807200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(3007954800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(3021256800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(3039404400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(3052706400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(3070854000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(3084156000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 45 at 3102908400 follows index 44 by 18752400, and index 46 comes 12697200
            // after it. This is the same split again, summing to 31449600.
            threshold = new TimeZoneThreshold(3102908400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(3115605600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(3134358000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(3147660000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(3165807600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // Index 50 at 3179109600, 13302000 after index 49, closes the alternating run that
            // began at index 8. The next six entries break the EDT/EST alternation.
            threshold = new TimeZoneThreshold(3179109600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 51 at 3187314000 starts only 8204400 after index 50, shorter than the EDT gaps
            // of 13302000 earlier in the table.
            threshold = new TimeZoneThreshold(3187314000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 52 at 3190690800 comes just 3376800 after index 51 and repeats the same -18000
            // "EST" offset, so the amount does not change at this threshold.
            threshold = new TimeZoneThreshold(3190690800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EWT
            offsets.Add(new TimeZoneOffset(-14400, "EWT4"));
            // Index 53 at 3301513200 starts 3301513200 - 3190690800 = 110822400 after index 52,
            // the second-widest gap after the one that follows index 0.
            threshold = new TimeZoneThreshold(3301513200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EPT
            offsets.Add(new TimeZoneOffset(-14400, "EPT4"));
            // Index 54 at 3305512800 comes 3999600 after index 53. Both entries hold -14400, so
            // only the abbreviation changes at this threshold.
            threshold = new TimeZoneThreshold(3305512800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 55 at 3313544400 returns to -18000, 8031600 after index 54.
            threshold = new TimeZoneThreshold(3313544400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 56 at 3323660400 comes 10116000 after index 55 with the same EST offset. This
            // is the fourth pair of adjacent entries with identical offsets.
            threshold = new TimeZoneThreshold(3323660400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // Index 57 at 3336962400, 13302000 after index 56, starts another strict alternation:
            // EDT on odd indices and EST on even ones, through index 97.
            threshold = new TimeZoneThreshold(3336962400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(3355110000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(3368412000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 60 at 3386559600 starts 3386559600 - 3368412000 = 18147600 after index 59, the
            // same gap as before index 15.
            threshold = new TimeZoneThreshold(3386559600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(3399861600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(3418009200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(3431311200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 64 at 3450063600 begins 18752400 after index 63, and index 65 follows 12697200
            // later. This repeats the split before indices 33 and 34.
            threshold = new TimeZoneThreshold(3450063600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(3462760800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(3481513200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(3494815200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(3512962800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(3526264800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(3544412400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(3557714400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(3575862000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(3589164000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 74 at 3607311600 starts 18147600 after index 73.
            threshold = new TimeZoneThreshold(3607311600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // Index 75 at 3623637600 begins 16326000 after index 74, longer than any gap before an
            // EDT entry earlier in the table.
            threshold = new TimeZoneThreshold(3623637600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 76 at 3639366000 starts 15728400 after index 75, and index 77 follows 15721200
            // later. The two gaps differ by 7200 and again sum to 31449600.
            threshold = new TimeZoneThreshold(3639366000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(3655087200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(3670815600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(3686536800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(3702265200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(3717986400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(3733714800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(3749436000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(3765164400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // Index 85 at 3781490400 begins 16326000 after index 84, and index 86 follows 15728400
            // later. Those two gaps sum to 32054400.
            threshold = new TimeZoneThreshold(3781490400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(3797218800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(3812940000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(3828668400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(3844389600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(3860118000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(3875839200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(3891567600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(3907288800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(3923017200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(3939343200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 96 at 3954466800 starts 15123600 after index 95, and index 97 follows 16326000
            // later, giving 31449600.
            threshold = new TimeZoneThreshold(3954466800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // Index 97 at 3970792800 ends the alternating run that began at index 57.
            threshold = new TimeZoneThreshold(3970792800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 98 at 3976232400 comes only 5439600 after index 97.
            threshold = new TimeZoneThreshold(3976232400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 99 at 3986521200 follows index 98 by 10288800 with the same -18000 "EST"
            // offset. This is the last pair of adjacent entries with identical offsets.
            threshold = new TimeZoneThreshold(3986521200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // Index 100 at 4002242400 begins 15721200 after index 99. From here to the final
            // entry, entries alternate without a break: EDT on even indices and EST on odd ones.
            threshold = new TimeZoneThreshold(4002242400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4017970800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4033692000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4049420400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4065141600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4080870000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4096591200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4112319600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4128645600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4144374000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4160095200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4175823600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4191544800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 113 at 4197596400 comes only 6051600 after index 112.
            threshold = new TimeZoneThreshold(4197596400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // Index 114 at 4222994400 begins 25398000 after index 113, the widest gap within the
            // final alternating run.
            threshold = new TimeZoneThreshold(4222994400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 115 at 4233279600 follows index 114 by 10285200.
            threshold = new TimeZoneThreshold(4233279600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // Index 116 at 4254444000 follows index 115 by 21164400, and index 117 comes 15728400
            // after it.
            threshold = new TimeZoneThreshold(4254444000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4270172400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // Index 118, at 4286498400, is the last literal that fits in uint, whose maximum is
            // 4294967295. It starts 16326000 after index 117.
            threshold = new TimeZoneThreshold(4286498400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 119 at 4301622000 is the first literal above uint's range, so C# types it and
            // every later literal as long. The constructor's first parameter must accept values up
            // to 6216843600; a 32-bit int or uint parameter would stop these lines from compiling.
            // The entry starts 15123600 after index 118.
            threshold = new TimeZoneThreshold(4301622000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4317948000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4333676400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4349397600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4365126000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4380847200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4396575600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4412296800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4428025200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4443746400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4459474800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4475800800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4490924400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4507250400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4522978800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4538700000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4554428400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4570149600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4585878000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4601599200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 139 at 4615513200 starts 13914000 after index 138.
            threshold = new TimeZoneThreshold(4615513200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // Index 140 at 4633048800 follows index 139 by 17535600, and index 141 comes 13914000
            // after that. Each of these gap pairs sums to 31449600.
            threshold = new TimeZoneThreshold(4633048800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4646962800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4665103200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4678412400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // Index 144 at 4696552800 starts 18140400 after index 143, and index 145 follows
            // 13309200 later. This is the same pair of gaps, in the same order, as before indices
            // 3 and 4.
            threshold = new TimeZoneThreshold(4696552800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4709862000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4728002400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4741916400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4759452000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4773366000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // Index 150 at 4790901600 begins 17535600 after index 149, and index 151 follows
            // 13914000 later, repeating the split before indices 140 and 141.
            threshold = new TimeZoneThreshold(4790901600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4804815600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4822956000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4836265200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4854405600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4867714800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4885855200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4899769200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4917304800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4931218800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4948754400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4962668400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4980204000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4994118000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5012258400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5025567600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5043708000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5057017200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5075157600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5089071600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5106607200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5120521200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5138056800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5151970800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5170111200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5183420400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5201560800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5214870000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5233010400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 179 at 5244505200 starts 11494800 after index 178.
            threshold = new TimeZoneThreshold(5244505200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // Index 180 at 5265064800 begins 20559600 after index 179. With the 11494800 before
            // it, the sum is 32054400; with the 10890000 that follows, it is 31449600.
            threshold = new TimeZoneThreshold(5265064800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 181 at 5275954800 comes 10890000 after index 180, 604800 less than the gap
            // before index 179.
            threshold = new TimeZoneThreshold(5275954800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5296514400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5307404400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5327964000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5339458800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5360018400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5370908400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5391468000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5402358000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // Index 190 at 5422917600 starts 20559600 after index 189, and index 191 follows
            // 10890000 later.
            threshold = new TimeZoneThreshold(5422917600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5433807600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5454367200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5465257200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5485816800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5496706800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5517266400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 197 at 5528761200 begins 11494800 after index 196, the longer of the two gaps
            // seen before EST entries in this stretch.
            threshold = new TimeZoneThreshold(5528761200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5549320800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5560210800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5580770400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5591660400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5612220000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5623110000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5643669600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5654559600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5675119200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5686614000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5707173600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5718063600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5738623200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5749513200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5770072800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5780962800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5801522400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5812412400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5832972000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5843862000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5864421600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5875916400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5896476000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5907366000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5927925600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5938815600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5959375200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5970265200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5990824800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6001714800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(6022274400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6033769200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(6054328800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6065218800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(6085778400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6096668400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(6117228000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 235 at 6128118000 starts 10890000 after index 234.
            threshold = new TimeZoneThreshold(6128118000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(6148677600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6159567600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(6180127200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6191017200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EDT
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // Index 240 at 6211576800 is the last EDT entry and begins 20559600 after index 239.
            threshold = new TimeZoneThreshold(6211576800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            //// EST
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Index 241 at 6216843600 is the final and largest threshold. It comes only 5266800
            // after index 240, about half the 10890000 seen before EST entries in this stretch.
            // The whole table spans 6216843600 - 1353258000 = 4863585600.
            threshold = new TimeZoneThreshold(6216843600, offsets);
            thresholds.Add(threshold);

            // The wrapper exposes the 242 entries by index and count but offers no Add or Remove.
            // Because the list is local, the wrapper holds the only remaining reference to it once
            // the method returns. Each call builds a fresh list and wrapper from the same
            // literals.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

    }
}
