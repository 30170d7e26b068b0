/*
 * Builds the fixed table of thresholds that Converter154 hands out as a read-only collection of
 * ITimeZoneThreshold objects. A single static method appends TimeZoneThreshold objects to a local
 * list and then wraps that list in a ReadOnlyCollection. Each threshold is made from a long
 * literal, called the key below, and a new list holding one or two TimeZoneOffset values. The keys
 * run upward in the order they are added, from 1249257579 to 6216825600, and the wrapper keeps
 * that order. Nothing is shared between calls: each call builds new lists, offsets and thresholds,
 * so the order of the Add calls is the only ordering that matters.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter154 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Takes no input and reads only literals, so the result depends on nothing a caller passes
        /// in. Each call returns a new collection whose thresholds and offsets are new objects, not
        /// ones shared with an earlier call. Every entry is built from one block of the same shape:
        /// point offsets at a new list, add one or two TimeZoneOffset values, pair the list with a
        /// long key in a TimeZoneThreshold, and append that to values. A block's place in the
        /// method is its index in the result, so a new block belongs where its key fits the rising
        /// sequence.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            // Collects the thresholds in Add order. The ReadOnlyCollection built at the end wraps
            // this same list instead of copying it, so every Add has to happen before the return.
            // The list leaves the method only through that wrapper, so nothing can add to it after
            // the method ends.
            List<ITimeZoneThreshold> values = new List<ITimeZoneThreshold>();
            // Holds the offsets for the block being built. Before each later block the variable is
            // pointed at a new list, so the list already handed to one TimeZoneThreshold is never
            // added to by the next block.
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();

            // The earliest entry carries -1500 with the label "LMT". This value and the -1521 in
            // the next block are the only negative offsets in the table, so any negative offset
            // taken from this table comes from one of the first two thresholds.
            offsets.Add(new TimeZoneOffset(-1500, "LMT"));
            // 1249257579 is the smallest key and the only one below int.MaxValue (2147483647).
            // Writing every key with the L suffix keeps them all the same type, long. This
            // includes the keys above uint.MaxValue (4294967295) that start at 4298583600 further
            // down.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1249257579L, offsets);
            // Added first, so this threshold sits at index 0 of the returned collection. Later
            // blocks reassign the threshold variable, but that does not change the reference
            // already stored in values.
            values.Add(threshold);

            // A new list is used here, not Clear on the old one. The old list object has already
            // been passed to the TimeZoneThreshold above, and clearing it or adding to it would
            // change the list that threshold was built from if the threshold keeps the reference.
            // The same reasoning holds for every later reassignment of offsets.
            offsets = new List<ITimeZoneOffset>();

            // Second threshold: the offset moves from -1500 to -1521, a change of 21, with the new
            // label "DMT". Its key 2378948400 is the first one too large for an int, and it lies
            // 1129690821 past the first key, the widest gap in the table.
            offsets.Add(new TimeZoneOffset(-1521, "DMT"));
            threshold = new TimeZoneThreshold(2378948400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // From key 2390437521, which is 11489121 after the previous one, the offset becomes
            // 2079 with the label "IST". This is the first positive offset, and the value and
            // label appear only in this block and the next.
            offsets.Add(new TimeZoneOffset(2079, "IST"));
            threshold = new TimeZoneThreshold(2390437521L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // First block with two offsets: it repeats 2079 "IST" and then adds 0 "GMT0". Its key
            // 2390439600 minus the previous key 2390437521 is 2079, the same number as the first
            // offset. The later 3600 pairs show the same relation, for example 2420766000 -
            // 2420762400 = 3600. The list keeps the order the values were added, the earlier
            // offset first, so swapping the two Add calls changes which offset is at index 0.
            offsets.Add(new TimeZoneOffset(2079, "IST"));
            // First appearance of 0 "GMT0". From here on, every single-offset block that is not a
            // 3600 "BST-1" or "IST-1" block uses this value and label.
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            // Both this threshold and the one before it carry 2079 "IST", but only this one also
            // carries "GMT0". That makes 2390439600 the first key whose offset list contains a
            // zero.
            threshold = new TimeZoneThreshold(2390439600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Back to a single offset, 0 "GMT0", at key 2406769200. That is 2406769200 -
            // 2390439600 = 16329600 after the two-offset key.
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2406769200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // 3600 "BST-1" first appears at key 2420762400. From here the blocks mostly repeat a
            // three-block shape: a single 3600 offset at some key T, a pair at T + 3600 holding
            // that 3600 and then 0 "GMT0", and later a single 0 "GMT0". Adding a new run means
            // adding all three blocks in that order, or the shape breaks for whatever follows.
            offsets.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(2420762400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // The two-offset block for the single 3600 entry above: 2420766000 - 2420762400 =
            // 3600. As in the first pair, the nonzero offset comes first and "GMT0" second.
            offsets.Add(new TimeZoneOffset(3600, "BST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2420766000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single "GMT0" at key 2437009200, which is 2437009200 - 2420766000 = 16243200 after
            // the pair above.
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2437009200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Next single 3600 "BST-1", at key 2453421600, 16412400 after the "GMT0" key before
            // it. The matching single entry two runs later, at 2484871200, is 31449600 further on.
            offsets.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(2453421600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Pair at 2453425200, 3600 after the single entry at 2453421600. The two offsets match
            // the ones in the pair at 2420766000, but they are new TimeZoneOffset objects, so no
            // offset instance is shared between thresholds.
            offsets.Add(new TimeZoneOffset(3600, "BST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2453425200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single "GMT0" at 2469063600, which is 2469063600 - 2453425200 = 15638400 after the
            // pair.
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2469063600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single 3600 "BST-1" at 2484871200, exactly 2484871200 - 2453421600 = 31449600 after
            // the previous single 3600 key.
            offsets.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(2484871200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Pair at 2484874800 = 2484871200 + 3600, with the nonzero offset first as before.
            offsets.Add(new TimeZoneOffset(3600, "BST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2484874800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // "GMT0" at 2500513200. The gap from the pair, 2500513200 - 2484874800 = 15638400,
            // equals the gap in the run before. The gaps still are not fixed across the table, as
            // the next block shows.
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2500513200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single 3600 "BST-1" at 2518740000. The distance from the previous single 3600 key is
            // 2518740000 - 2484871200 = 33868800, not the 31449600 seen just before. Keys
            // therefore cannot be worked out from a fixed step; each one has to be written out as
            // it is.
            offsets.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(2518740000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Pair at 2518743600 = 2518740000 + 3600.
            offsets.Add(new TimeZoneOffset(3600, "BST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2518743600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // "GMT0" at 2532567600, only 2532567600 - 2518743600 = 13824000 after the pair,
            // shorter than the earlier pair-to-"GMT0" gaps.
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2532567600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single 3600 "BST-1" at 2548375200, 2548375200 - 2518740000 = 29635200 after the
            // previous single 3600 key. This is the last single "BST-1" block.
            offsets.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(2548375200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Last two-offset block labelled "BST-1", at 2548378800 = 2548375200 + 3600. After
            // this block the label does not appear again.
            offsets.Add(new TimeZoneOffset(3600, "BST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2548378800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // The three-block shape breaks here: two single "GMT0" blocks follow in a row. This
            // one, at 2553897600, is 5518800 after the pair at 2548378800. They hold the same 0
            // "GMT0" offset but stay separate thresholds, and merging them would shift the index
            // of every later entry down by one.
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2553897600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Second "GMT0" in a row, at 2563412400, which is 9514800 after the one above. The key
            // still rises, so the increasing order holds even though the offset list does not
            // change.
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2563412400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Same 3600 value as the "BST-1" blocks but a new label, "IST-1", from key 2580343200
            // (16930800 after the previous key). From here on, offsets with equal numbers can
            // still differ by label from earlier entries.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(2580343200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Pair at 2580346800 = 2580343200 + 3600, holding 3600 "IST-1" and then 0 "GMT0". All
            // later pairs keep this order.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2580346800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // "GMT0" at 2597281200, which is 2597281200 - 2580346800 = 16934400 after the pair.
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2597281200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single 3600 "IST-1" at 2609978400, 2609978400 - 2580343200 = 29635200 after the
            // previous single 3600 key.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(2609978400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Pair at 2609982000, 3600 after the single entry above.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2609982000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // "GMT0" at 2628126000, which is 2628126000 - 2609982000 = 18144000 after the pair.
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2628126000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single "IST-1" at 2642032800, 2642032800 - 2609978400 = 32054400 after the previous
            // single 3600 key. This is one of several spacings between matching blocks, alongside
            // 29635200, 31449600 and 33868800.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(2642032800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2642036400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // "GMT0" at 2660180400, 2660180400 - 2642036400 = 18144000 after its pair. This
            // repeats the 18144000 of the run before.
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2660180400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single "IST-1" at 2674692000, 2674692000 - 2642032800 = 32659200 after the previous
            // one, a spacing not seen elsewhere among the keys commented here.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(2674692000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2674695600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // "GMT0" at 2691630000, which is 2691630000 - 2674695600 = 16934400 after the pair.
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2691630000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single "IST-1" at 2706141600, 2706141600 - 2674692000 = 31449600 later. The next
            // run, at 2737591200, has the same spacing.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(2706141600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2706145200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // "GMT0" at 2722474800, 2722474800 - 2706145200 = 16329600 after its pair.
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2722474800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(2737591200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2737594800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // "GMT0" at 2755134000, 2755134000 - 2737594800 = 17539200 after the pair at
            // 2737594800.
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2755134000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single "IST-1" at 2769645600, 2769645600 - 2737591200 = 32054400 after the previous
            // single 3600 key.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(2769645600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2769649200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2786583600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(2801095200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2801098800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2817428400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Runs from here keep the same three-block shape: single "IST-1" at T, pair at T +
            // 3600, then "GMT0". Any edit inside a run has to keep the pair 3600 after its single
            // entry for the relation shown earlier to hold.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(2832544800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2832548400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2849482800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(2863994400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2863998000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2880932400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(2895444000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2895447600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2911777200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single "IST-1" at 2927498400, 2927498400 - 2895444000 = 32054400 after the previous
            // one. The four runs before it are each 31449600 apart.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(2927498400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2927502000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2944436400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(2958948000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2958951600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2975281200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(2990397600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2990401200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3007335600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(3021847200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3021850800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3038785200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(3053296800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3053300400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3069630000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(3084746400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3084750000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3101684400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single "IST-1" at 3120429600, 3120429600 - 3084746400 = 35683200 after the previous
            // single 3600 key. This is wider than any spacing between single 3600 keys since the
            // first "BST-1" block.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(3120429600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3120433200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // "GMT0" at 3128900400, only 3128900400 - 3120433200 = 8467200 after its pair. No
            // other threshold is added until 3337549200, which is 208648800 later. That gap is
            // second only to the 1129690821 between the first two keys.
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3128900400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Runs resume with 3600 "IST-1" at 3337549200. Any entry placed between this block and
            // the "GMT0" at 3128900400 would need a key strictly between the two to keep the
            // rising order.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(3337549200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3337552800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3351466800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single "IST-1" at 3371418000, 3371418000 - 3337549200 = 33868800 after the previous
            // one.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(3371418000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3371421600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3385940400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single "IST-1" at 3402871200, 3402871200 - 3371418000 = 31453200 after the previous
            // one. That is 3600 more than the 31449600 seen elsewhere, so even close spacings are
            // not exact repeats.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(3402871200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3402874800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3416180400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single "IST-1" at 3434320800, which is 3434320800 - 3402871200 = 31449600 later.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(3434320800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3434324400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3448839600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single "IST-1" at 3465165600, only 3465165600 - 3434320800 = 30844800 later.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(3465165600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3465169200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3480289200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(3496615200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3496618800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3512343600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single "IST-1" at 3528669600, 3528669600 - 3496615200 = 32054400 later. The next
            // one, 3558304800, comes only 29635200 after it.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(3528669600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3528673200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3543793200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(3558304800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3558308400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3574638000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(3589754400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3589758000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3606692400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(3621204000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3621207600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3638746800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(3653258400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3653262000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3669591600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(3684708000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3684711600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3701646000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(3716157600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3716161200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3733095600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(3747607200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3747610800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3763940400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(3779056800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3779060400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3794180400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single "IST-1" at 3812925600, 3812925600 - 3779056800 = 33868800 after the previous
            // one.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(3812925600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3812929200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // "GMT0" at 3825630000, which is 3825630000 - 3812929200 = 12700800 after the pair.
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3825630000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(3844375200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3844378800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3857684400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(3875824800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3875828400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3888529200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(3907274400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3907278000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3919978800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(3938724000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3938727600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3951428400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(3970173600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3970177200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3982878000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single "IST-1" at 4002228000, 4002228000 - 3970173600 = 32054400 after the previous
            // one.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4002228000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4002231600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // "GMT0" at 4011908400, 4011908400 - 4002231600 = 9676800 after its pair, shorter than
            // the usual pair-to-"GMT0" gap.
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4011908400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Here the shape breaks the other way: two single "IST-1" blocks follow one another
            // with no pair or "GMT0" between them. This one, at 4033670400, comes 21762000 after
            // the "GMT0" above.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4033670400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Second single "IST-1" in a row, at 4128631200, which is 4128631200 - 4033670400 =
            // 94960800 after the one above. It has the same offset and label, but it is a separate
            // threshold; removing it would also remove the key that the following pair sits 3600
            // after.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4128631200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Pair at 4128634800 = 4128631200 + 3600, so the three-block shape resumes from here.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4128634800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // "GMT0" at 4140730800, which is 4140730800 - 4128634800 = 12096000 after the pair.
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4140730800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single "IST-1" at 4160080800, 4160080800 - 4128631200 = 31449600 after the previous
            // single key.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4160080800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4160084400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4172180400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4191530400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4191534000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4203630000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4222980000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4222983600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4235079600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4254429600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4254433200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4267134000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4285879200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4285882800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // 4298583600 is the first key above uint.MaxValue (4294967295); the key before it,
            // 4285882800, is still below. From here on a key would not fit in a 32-bit type even
            // without a sign, so long is required.
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4298583600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4317328800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4317332400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4330033200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4349383200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4349386800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4361482800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4380832800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4380836400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4392932400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4412282400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4412286000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // "GMT0" at 4425588000, which is 4425588000 - 4412286000 = 13302000 after the pair.
            // The keys in the runs around here end in different digits from the earlier ones, so
            // spacings shift slightly.
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4425588000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single "IST-1" at 4443728400, 4443728400 - 4412282400 = 31446000 later, which is
            // 3600 less than 31449600. The pair below still sits exactly 3600 after it.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4443728400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4443732000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4457037600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single "IST-1" at 4475178000, 4475178000 - 4443728400 = 31449600 later. The next
            // single key, 4506627600, is the same distance on.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4475178000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4475181600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4488487200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4506627600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4506631200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4519936800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single "IST-1" at 4538682000, 4538682000 - 4506627600 = 32054400 after the previous
            // one.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4538682000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4538685600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4551991200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4570131600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4570135200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4583440800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4601581200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4601584800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4614890400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4633030800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4633034400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4646340000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4664480400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4664484000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4677789600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4696534800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4696538400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4709239200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4727984400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4727988000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4741293600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4759434000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4759437600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4772743200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4790883600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4790887200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4804192800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4822333200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4822336800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4835642400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4853782800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4853786400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4867092000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4885232400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4885236000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Two single "GMT0" blocks follow one another again. This one, at 4891363200, comes
            // 4891363200 - 4885236000 = 6127200 after the pair.
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4891363200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Second "GMT0" in a row, at 4899146400, which is 7783200 after the one above. It
            // holds the same single offset but is a separate threshold in its own place.
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4899146400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // The three-block shape resumes with "IST-1" at 4917286800, 18140400 after the "GMT0"
            // above and 4917286800 - 4885232400 = 32054400 after the previous single 3600 key.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4917286800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4917290400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4930596000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4948736400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4948740000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4962045600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(4980186000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4980189600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4993495200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single "IST-1" at 5012240400, 5012240400 - 4980186000 = 32054400 after the previous
            // one.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5012240400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5012244000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // "GMT0" at 5024944800, which is 5024944800 - 5012244000 = 12700800 after the pair.
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5024944800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5043690000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5043693600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5056394400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5075139600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5075143200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5088448800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5106589200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5106592800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5119898400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5138038800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5138042400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5151348000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5170093200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5170096800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5182797600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5201542800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5201546400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5214247200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5232992400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5232996000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5245696800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5264442000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5264445600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5277751200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5295891600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5295895200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5309200800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5327341200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5327344800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5340650400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5359395600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5359399200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5372100000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5390845200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5390848800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5403549600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5422294800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5422298400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5435604000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5453744400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5453748000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5467053600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5485194000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5485197600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5498503200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5516643600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5516647200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5529952800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single "IST-1" at 5548698000, 5548698000 - 5516643600 = 32054400 after the previous
            // one.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5548698000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5548701600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5561402400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5580147600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5580151200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5592852000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5611597200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5611600800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5624906400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5643046800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5643050400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5656356000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5674496400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5674500000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5687805600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5706550800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5706554400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5719255200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5738000400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5738004000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5750704800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5769450000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5769453600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5782759200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5800899600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5800903200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5814208800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5832349200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5832352800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5845658400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5863798800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5863802400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5877108000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5895853200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5895856800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5908557600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5927302800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5927306400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5940007200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5958752400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5958756000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5972061600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(5990202000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5990205600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(6003511200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(6021651600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(6021655200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(6034960800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(6053706000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(6053709600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(6066410400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(6085155600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(6085159200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(6097860000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(6116605200L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(6116608800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(6129309600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Single "IST-1" at 6148054800, 6148054800 - 6116605200 = 31449600 after the previous
            // one.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(6148054800L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(6148058400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(6161364000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(6179504400L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(6179508000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(6192813600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            // Last single "IST-1", at 6210954000, which is 6210954000 - 6179504400 = 31449600
            // after the previous one.
            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            threshold = new TimeZoneThreshold(6210954000L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // Last two-offset block, at 6210957600 = 6210954000 + 3600, holding "IST-1" and then
            // "GMT0" like the pairs before it.
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(6210957600L, offsets);
            values.Add(threshold);

            offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            // Last threshold: a single "GMT0" at 6216825600, which is 6216825600 - 6210957600 =
            // 5868000 after the pair. It is the largest key, and every key added before it is
            // smaller.
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            values.Add(threshold);


            // Wraps the finished list. A ReadOnlyCollection has no public Add, Remove or setter,
            // so code holding the result can read entries by index or by enumeration but cannot
            // change them through it. The collection is never empty, because every block above
            // runs on each call.
            return new ReadOnlyCollection<ITimeZoneThreshold>(values);
        }
    }
}
