/*
 * Builds, for the partial class Converter17, a read-only sequence of 245 TimeZoneThreshold
 * objects. Each threshold is made from one large integer and a list holding exactly one
 * TimeZoneOffset, which is itself made from an integer and an abbreviation string. Data moves one
 * way: literal values go into a fresh offset list, that list goes into a new threshold, and the
 * threshold is appended to an accumulating list, which is finally wrapped in a ReadOnlyCollection.
 * No field is read or written, so calls share no state and need no particular order. The table is
 * ascending by threshold value, but nothing in the method checks that; the order holds only
 * because the literals are written that way.
 */
#pragma warning disable 1591, CS1570 // ok to have missing comments and bad cross ref in generated code.

namespace DorroRio.TimeZone
{
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using DorroRio;

    /// <summary>Provides two-way conversion between local time and Utc.</summary>
    internal sealed partial class Converter17 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Takes no arguments and touches no field, so every call allocates and returns a new,
        /// independent table: 245 offset lists, 245 offsets, 245 thresholds and one wrapper. The
        /// table is data written as code. Changing it means editing, inserting or removing whole
        /// four-statement blocks, and the position of a block in the source is its index in the
        /// returned collection.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Collects the thresholds in the order they are added. List<T>.Add appends at the end,
            // and nothing here sorts, removes or reorders entries. Index 0 is therefore the single
            // LMT entry and index 244 is the final GMT0 entry, and inserting a block anywhere
            // shifts the index of every block after it by one.
            List<ITimeZoneThreshold> thresholdList = new List<ITimeZoneThreshold>();
            // Declared once and reassigned for every entry rather than declared inside each block,
            // so all 245 blocks have the same textual shape and can be edited by pattern. The null
            // starting value is never read, because the first block assigns a new list before any
            // use.
            List<ITimeZoneOffset> offsetList = null;
            // Scratch reference that only carries each newly built threshold from its constructor
            // to thresholdList.Add. Its null initial value is overwritten before the first Add, so
            // the list is never handed null through this variable.
            ITimeZoneThreshold threshold = null;
            // A new list is created for every entry, so no two thresholds are handed the same list
            // object. Whatever TimeZoneThreshold does with the list it receives, the next block's
            // Add goes to a different list and cannot change an entry already built. If one list
            // were reused across blocks, any threshold that kept the reference would see offsets
            // added for later entries.
            offsetList = new List<ITimeZoneOffset>();
            // The only negative offset and the only use of the abbreviation LMT, so
            // TimeZoneOffset's first parameter has to accept negative values. Across the whole
            // table that first argument takes just four values, -75, 0, 3600 and 7200, and each is
            // always paired with the same string: LMT, GMT0, BST-1 and BDST-2. Nothing here checks
            // that a number and its string agree, so a block with a mismatched pair would be
            // stored exactly as written.
            offsetList.Add(new TimeZoneOffset(-75, "LMT"));
            // 218246475 is the smallest threshold and the only one within int range (int.MaxValue
            // is 2147483647), so C# types this literal as int. The next value, 2366755200, is
            // 2366755200 - 218246475 = 2148508725 larger. Every later gap between neighbours is
            // far smaller, for example 12189600 for the very next step.
            threshold = new TimeZoneThreshold(218246475, offsetList);
            // Each block runs the same four steps in this order: create the list, add one offset,
            // construct the threshold, append it. The Add comes before the constructor so the list
            // already holds its offset when it is passed in. That keeps the result the same
            // whether the constructor keeps the list reference or copies its contents.
            thresholdList.Add(threshold);
            // Index 1. Every later block repeats this shape, and only the two offset arguments and
            // the threshold value change from block to block.
            offsetList = new List<ITimeZoneOffset>();
            // Zero offset, written with the GMT0 abbreviation. From here on every offset in the
            // table is 0, 3600 or 7200.
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            // 2366755200 is above int.MaxValue (2147483647) but below uint.MaxValue (4294967295),
            // so C# gives this literal the type uint. Together with the int literal before it and
            // the long literals further down, this means the constructor's first parameter must be
            // a type that int, uint and long all convert to implicitly, such as long. A narrower
            // parameter type would stop these lines from compiling.
            threshold = new TimeZoneThreshold(2366755200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            // Gap to the previous threshold: 2378944800 - 2366755200 = 12189600. Each value in the
            // table is an absolute literal, not an increment, so changing one entry moves no other
            // entry. An edit keeps the ascending order only if the new value stays between its two
            // neighbours.
            threshold = new TimeZoneThreshold(2378944800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            // First entry with offset 3600 and abbreviation BST-1, at index 3. From here the
            // offsets mostly switch between 3600 and 0 from one block to the next, so the table
            // reads largely as a chain of such pairs.
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            // Gaps on either side of this entry: 2390436000 - 2378944800 = 11491200 before it, and
            // 2406765600 - 2390436000 = 16329600 after it. Because the gaps differ, no single
            // fixed step reproduces these values, so each one is stored as its own literal.
            threshold = new TimeZoneThreshold(2390436000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2406765600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            // Gaps around this 3600 entry: 2420762400 - 2406765600 = 13996800 before it, and
            // 2437005600 - 2420762400 = 16243200 to the following 0 entry. The sum of each 3600
            // and 0 pair of gaps also varies from pair to pair, so the pairs cannot be generated
            // by repeating a fixed cycle either.
            threshold = new TimeZoneThreshold(2420762400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2437005600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(2453421600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2469060000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(2484871200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2500509600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(2518740000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2532564000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(2548375200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2563408800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(2580343200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2597277600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(2609978400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2628122400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(2642032800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            // Gaps around this GMT0 entry: 2660176800 - 2642032800 = 18144000 before it, and
            // 2674692000 - 2660176800 = 14515200 after it.
            threshold = new TimeZoneThreshold(2660176800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(2674692000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2691626400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(2706141600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2722471200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(2737591200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2755130400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(2769645600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2786580000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(2801095200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2817424800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(2832544800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2849479200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(2863994400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2880928800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(2895444000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2911773600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(2927498400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2944432800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(2958948000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(2975277600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(2990397600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3007332000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3021847200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3038781600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3053296800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3069626400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3084746400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            // 3101680800 - 3084746400 = 16934400 after the preceding 3600 entry.
            threshold = new TimeZoneThreshold(3101680800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            // 3120429600 - 3101680800 = 18748800 after the preceding GMT0 entry. This is the last
            // ordinary 3600 and 0 pair before the stretch that uses 7200.
            threshold = new TimeZoneThreshold(3120429600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            // Only 3128896800 - 3120429600 = 8467200 after the previous entry, while the next
            // entry follows 3166390800 - 3128896800 = 37494000 later. The spacing here is far from
            // even, and the method accepts any spacing as long as the values increase.
            threshold = new TimeZoneThreshold(3128896800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            // Last 3600 entry before the first 7200 entry. From here the offsets step between 3600
            // and 7200 for several blocks without passing through 0.
            threshold = new TimeZoneThreshold(3166390800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            // First of the six entries with offset 7200 and the abbreviation BDST-2. All six lie
            // between list indexes 52 and 66, and 7200 is the largest offset anywhere in the
            // table.
            offsetList.Add(new TimeZoneOffset(7200, "BDST-2"));
            // Gap from the previous threshold: 3174858000 - 3166390800 = 8467200.
            threshold = new TimeZoneThreshold(3174858000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            // Back to 3600 after 7200, 3195421200 - 3174858000 = 20563200 later. In this stretch
            // the offset moves by 3600 at each step, from 3600 to 7200 and back, instead of
            // between 0 and 3600.
            threshold = new TimeZoneThreshold(3195421200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "BDST-2"));
            threshold = new TimeZoneThreshold(3206307600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3226870800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "BDST-2"));
            threshold = new TimeZoneThreshold(3238362000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3258320400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "BDST-2"));
            threshold = new TimeZoneThreshold(3272835600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3289856400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "BDST-2"));
            // Fifth 7200 entry, at 3298842000. It is followed 3306103200 - 3298842000 = 7261200
            // later by a 3600 entry, and that one by a 0 entry at 3322432800. Across these three
            // consecutive blocks the offset steps down from 7200 to 3600 to 0.
            threshold = new TimeZoneThreshold(3298842000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3306103200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3322432800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3337552800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3351463200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            // Only 3353878800 - 3351463200 = 2415600 after the preceding GMT0 entry. Close values
            // like this are accepted because the method sets no minimum gap between neighbours;
            // the only property the literals keep is that each is larger than the one before.
            threshold = new TimeZoneThreshold(3353878800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "BDST-2"));
            // Sixth and last 7200 entry, at index 66. After it the offsets return to 3600 and then
            // to 0, and 7200 does not appear again.
            threshold = new TimeZoneThreshold(3364160400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3371421600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            // Index 68. From this entry to the end of the table, the offsets use only 0 and 3600.
            threshold = new TimeZoneThreshold(3382912800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3402871200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3416176800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3434320800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3448836000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3465165600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3480285600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3496615200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3512340000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3528669600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3543789600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3558304800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3574634400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3589754400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3606688800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3621204000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3638743200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3653258400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3669588000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3684708000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3701642400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3716157600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3733092000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3747607200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3763936800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3779056800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            // Gaps around this GMT0 entry: 3794176800 - 3779056800 = 15120000 before it, and
            // 3812925600 - 3794176800 = 18748800 after it.
            threshold = new TimeZoneThreshold(3794176800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3812925600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3825626400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3844375200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3857680800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3875824800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3888525600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3907274400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3919975200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3938724000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3951424800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(3970173600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(3982874400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            // 4002228000 - 3982874400 = 19353600 after the preceding GMT0 entry.
            threshold = new TimeZoneThreshold(4002228000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            // 4011904800 - 4002228000 = 9676800 after the preceding 3600 entry, roughly half the
            // gap just before it.
            threshold = new TimeZoneThreshold(4011904800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4033666800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            // 4128631200 - 4033666800 = 94964400 separates this entry from the previous one. That
            // is far more than the 4140727200 - 4128631200 = 12096000 to the next entry, and
            // nothing in the method adds entries inside that span.
            threshold = new TimeZoneThreshold(4128631200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4140727200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4160080800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4172176800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4191530400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4203626400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4222980000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4235076000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4254429600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4267130400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            // 4285879200 is the largest literal in the table that still fits in uint. The next
            // value is past uint.MaxValue.
            threshold = new TimeZoneThreshold(4285879200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            // 4298580000 exceeds uint.MaxValue (4294967295), so C# types this literal as long.
            // Because the table is ascending, every literal after it is also typed long. These are
            // the values that require the threshold constructor to take a parameter at least as
            // wide as long.
            threshold = new TimeZoneThreshold(4298580000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4317328800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4330029600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4349383200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4361479200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4380832800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4392928800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4412282400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            // 4425584400 - 4412282400 = 13302000 after the preceding 3600 entry.
            threshold = new TimeZoneThreshold(4425584400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4443728400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4457034000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4475178000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4488483600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4506627600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4519933200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4538682000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4551987600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4570131600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4583437200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4601581200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4614886800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4633030800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4646336400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4664480400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4677786000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4696534800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4709235600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4727984400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4741290000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4759434000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4772739600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4790883600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4804189200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4822333200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4835638800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4853782800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4867088400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4885232400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4891363200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4899142800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            // 4917286800 - 4899142800 = 18144000 after the preceding GMT0 entry.
            threshold = new TimeZoneThreshold(4917286800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4930592400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4948736400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4962042000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(4980186000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(4993491600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5012240400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5024941200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5043690000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5056390800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5075139600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5088445200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5106589200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5119894800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5138038800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5151344400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5170093200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5182794000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5201542800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5214243600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5232992400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5245693200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5264442000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5277747600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5295891600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5309197200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5327341200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5340646800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5359395600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5372096400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5390845200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5403546000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5422294800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5435600400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            // Gaps around this 3600 entry: 5453744400 - 5435600400 = 18144000 before it, and
            // 5467050000 - 5453744400 = 13305600 to the next GMT0 entry, for a pair total of
            // 31449600.
            threshold = new TimeZoneThreshold(5453744400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5467050000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5485194000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5498499600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5516643600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5529949200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5548698000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5561398800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5580147600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5592848400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5611597200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5624902800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5643046800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5656352400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5674496400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5687802000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5706550800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5719251600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5738000400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5750701200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5769450000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5782755600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5800899600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5814205200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5832349200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            // 5845654800 - 5832349200 = 13305600 after the preceding 3600 entry.
            threshold = new TimeZoneThreshold(5845654800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5863798800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5877104400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5895853200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5908554000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5927302800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5940003600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5958752400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(5972058000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(5990202000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(6003507600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(6021651600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(6034957200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(6053706000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(6066406800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(6085155600, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(6097856400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(6116605200, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(6129306000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(6148054800, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(6161360400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            threshold = new TimeZoneThreshold(6179504400, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(6192810000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(3600, "BST-1"));
            // Last 3600 entry, 6210954000 - 6192810000 = 18144000 after the preceding GMT0 entry.
            threshold = new TimeZoneThreshold(6210954000, offsetList);
            thresholdList.Add(threshold);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(0, "GMT0"));
            // Final entry, at index 244, with offset 0. It comes 6216825600 - 6210954000 = 5871600
            // after the previous one, and it is the largest threshold value in the table.
            threshold = new TimeZoneThreshold(6216825600, offsetList);
            thresholdList.Add(threshold);
            // Wraps thresholdList in a ReadOnlyCollection, which is a view over the same list and
            // not a copy. Because the list itself is a local that is never returned, no caller
            // gets a reference through which to add, remove or replace entries, and Count is
            // always 245. The wrapper does not protect the threshold objects it contains; they are
            // the same instances built above.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholdList);
        }
    }
}
#pragma warning restore 1591, CS1570
