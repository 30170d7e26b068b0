/*
 * Builds the fixed, ordered table of thresholds for this converter. Each threshold pairs one
 * numeric boundary value with a single offset and its label. Each four-statement block does the
 * same steps in order: it creates a one-element offset list, passes that list and a boundary value
 * to a new threshold, and appends the threshold to a growing list. The method keeps no state
 * between calls, so every call allocates fresh lists and objects. The finished list is returned
 * inside a read-only wrapper, so readers see the entries in insertion order but cannot add, remove
 * or replace them.
 */
using System.Collections.Generic;

namespace DorroRio.TimeZone {
    #region <summary>
    /// Represents an implementation of the <see cref="ITimeConverter"/> interface to be used to convert UTC Times
    /// into or out of America/Havana<see href="https://en.wikipedia.org/wiki/Eastern_Time_Zone" /> timezone.
    /// </summary>
#endregion // <summary>
    internal sealed partial class Converter82 : ITimeConverter, ITimeZoneThresholdInfoProvider {
        /// <summary>
        /// Returns 158 entries, one for each constructor call below, with boundary values strictly
        /// ascending from 1546406968 to 6216843600. The first two entries carry LMT with -19768 and
        /// HMT with -19776. The other 156 carry either CST5 with -18000 or CDT4 with -14400.
        /// Nothing here reads input, so every call yields an equal table. Because the method is
        /// private and static, it can be reached only from within this class and needs no instance.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold> InitializeUtcThresholds() {
            // Collects the thresholds in the order they are created. List<T>.Add appends at the
            // end, and nothing in this method sorts the list, so each block's position in the
            // source is its position in the returned collection. Moving a block changes the order
            // readers see, and the boundary values currently ascend without exception.
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            // Holds the offsets for the threshold being built. The variable is reassigned to a new
            // list before every later threshold, so each threshold receives a list object of its
            // own rather than one shared, refilled list.
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            // Every list in this method receives exactly one offset before it is passed on, so no
            // threshold is built from an empty list. The LMT value -19768 is one of only two
            // offsets in the table that are neither -18000 nor -14400. The other is the HMT value
            // in the next block.
            offsets.Add(new TimeZoneOffset(-19768, "LMT"));
            // The literal 1546406968 is below int.MaxValue (2147483647), so C# types it as int,
            // while later literals outgrow that range. The offset is added to the list before the
            // constructor runs. That way the entry is already present whatever the constructor
            // does with the list it receives.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1546406968, offsets);
            // Appending right after construction makes this threshold the first entry. The
            // threshold variable can then be reassigned without affecting the stored entry,
            // because only the local reference changes, not the object already held by the list.
            thresholds.Add(threshold);
            // A new list is created here instead of calling Clear on the old one. The list passed
            // to the first threshold therefore keeps its single LMT offset, whether that threshold
            // kept the list itself or copied it.
            offsets = new List<ITimeZoneOffset>();
            // The HMT offset -19776 differs from the LMT offset above by 8. After this block,
            // every offset in the table is -18000 or -14400.
            offsets.Add(new TimeZoneOffset(-19776, "HMT"));
            // 2668094976 exceeds int.MaxValue but not uint.MaxValue (4294967295), so C# types this
            // literal as uint. The step from the previous boundary is 2668094976 - 1546406968 =
            // 1121688008, the largest gap between neighbours anywhere in the table.
            threshold = new TimeZoneThreshold(2668094976, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // From this block on, every offset is either -18000 labelled CST5 or -14400 labelled
            // CDT4, and the label always matches its value. Each pair is typed out by hand in
            // every block, so an edit that changes one field without the other breaks that match.
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // This first CST5 boundary sits 2745464400 - 2668094976 = 77369424 above the HMT
            // boundary. It is the last entry whose gap from its predecessor is not a whole
            // multiple of 3600.
            threshold = new TimeZoneThreshold(2745464400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // Repeats the previous pair, -18000 with CST5, at 2759374800, which is 13910400 above
            // the boundary before. This is the only place where two consecutive entries share the
            // same offset and label. The strict CDT4/CST5 alternation begins with the next block.
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(2759374800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // First -14400 entry, at 2759374800 + 10537200 = 2769912000. From here to the end, the
            // blocks alternate between CDT4 and CST5 without a break. That run is 154 blocks, 77
            // of each label, opening with CDT4 and closing with CST5.
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(2769912000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // 3137374800 - 2769912000 = 367462800 separates this CST5 entry from the CDT4 entry
            // before it. The next CDT4 entry, at 3145233600, is only 7858800 away. Inserting a
            // single block anywhere in the alternating run would put two like labels side by side,
            // as at the start of the table.
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(3137374800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(3145233600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(3168824400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(3177288000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(3200878800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(3208737600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 3295227600 follows the CDT4 boundary 3208737600 by 86490000. Nearby CDT4-to-CST5
            // steps are far shorter, for example 3200878800 - 3177288000 = 23590800. Because the
            // spacing varies throughout, no fixed step reproduces these values, and each boundary
            // is written out in full.
            threshold = new TimeZoneThreshold(3295227600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(3303086400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(3326677200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(3334536000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // The widest step after the first two entries is 3926206800 - 3334536000 = 591670800,
            // from the CDT4 entry at 3334536000 to this CST5 entry. Any boundary placed inside
            // that span belongs between those two blocks, in the CDT4-then-CST5 order, to keep the
            // table ascending.
            threshold = new TimeZoneThreshold(3926206800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(3936657600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(3957483600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(3968366400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(3984613200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(3998001600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // A CST5 entry at 4016754000 followed by a CDT4 entry at 4029451200, a step of
            // 12697200. Neither this method nor List<T>.Add checks for equal boundary values, so a
            // duplicated literal would simply produce two entries.
            threshold = new TimeZoneThreshold(4016754000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4029451200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4049413200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4065134400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // Each block allocates one offset list, one offset and one threshold. A single call
            // therefore creates 158 of each, plus the outer list and the read-only wrapper, and
            // creates them again on every call.
            threshold = new TimeZoneThreshold(4080862800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4096584000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4112312400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4128638400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4144366800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4158273600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4175816400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // 4189809600 - 4175816400 = 13993200 separates this CDT4 boundary from the CST5
            // boundary before it. The gap to the next CST5 entry, 4207266000, is 17456400.
            threshold = new TimeZoneThreshold(4189809600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4207266000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4221345600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4238715600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4254436800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4270165200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // 4286491200 is the last boundary that still fits in uint, since it is below
            // 4294967295. The next literal does not fit.
            threshold = new TimeZoneThreshold(4286491200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 4301614800 exceeds uint.MaxValue (4294967295), so C# types this literal, and every
            // larger one after it, as long. The constructor accepts it without a cast, so its
            // boundary parameter is neither int nor uint. This entry sits 4301614800 - 4286491200
            // = 15123600 above the previous one.
            threshold = new TimeZoneThreshold(4301614800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4317940800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4334274000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4347576000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4361490000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4379630400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4392939600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // 4411080000 - 4392939600 = 18140400 from the prior CST5 entry. The following CST5
            // entry, at 4429227600, lies 18147600 further on, so the two neighbouring gaps differ
            // by 7200.
            threshold = new TimeZoneThreshold(4411080000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4429227600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4442529600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4460677200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4473979200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4492126800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4505428800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4523576400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4537483200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4555026000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4568932800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // This CST5 boundary is 4582242000 - 4568932800 = 13309200 above the CDT4 boundary
            // before it. Like every CST5 block, it creates its own list holding a single -18000
            // offset.
            threshold = new TimeZoneThreshold(4582242000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4600382400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4613691600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4631832000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4645746000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4663281600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4677195600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4694731200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 4709854800 - 4694731200 = 15123600, the same step as between 4286491200 and
            // 4301614800 earlier in the table. Equal gaps recur, but not at a fixed interval, so
            // neighbouring entries cannot be derived from one another.
            threshold = new TimeZoneThreshold(4709854800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4726785600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4741909200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4758238800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4773358800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4789688400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4804808400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4821138000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4836258000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4852587600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4867707600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4884037200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4899762000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4915486800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4931211600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4947541200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 4962056400 - 4947541200 = 14515200 from the preceding CDT4 entry. The next CDT4
            // entry, at 4980200400, is 18144000 after this one.
            threshold = new TimeZoneThreshold(4962056400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(4980200400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(4993506000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // 5012254800 - 4993506000 = 18748800 separates this CDT4 entry from the preceding CST5
            // entry. That gap is wider than the 18144000 to 18147600 steps of the same kind a
            // little earlier.
            threshold = new TimeZoneThreshold(5012254800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5025560400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5043704400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5057010000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5075154000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5089064400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5106603600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5120514000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5138053200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5151358800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // 5233006800 - 5151358800 = 81648000 separates this CDT4 entry from the preceding CST5
            // entry. Beyond the early entries, only the steps at 3295227600 and 3926206800 are
            // wider.
            threshold = new TimeZoneThreshold(5233006800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 5244498000 - 5233006800 = 11491200. From this point, the CDT4-to-CST5 steps shown
            // are between ten and twelve million, shorter than the steps in the first CDT4 entries
            // of the table.
            threshold = new TimeZoneThreshold(5244498000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5264456400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5276552400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5295906000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5307397200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5327355600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5339451600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5359410000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5371506000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5392069200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5404165200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5422914000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5433800400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5454363600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5465250000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5485813200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5496699600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5517262800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5528754000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5549317200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5560203600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5580766800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5591653200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5612216400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5623102800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5643666000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // Example in this stretch: the CDT4 entry at 5643666000 is followed by this CST5 entry
            // 10886400 later. The next CDT4 entry, 5675115600, comes 20563200 after that.
            threshold = new TimeZoneThreshold(5654552400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5675115600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5686606800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5707170000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5718056400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5738619600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5749506000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5770069200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5780955600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5801518800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5812405200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5832968400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5843854800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5864418000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5875909200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5896472400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5907358800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5927922000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5938808400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5959371600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(5970258000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(5990821200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(6001707600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(6022270800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(6033762000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // Still alternating: this CDT4 boundary 6054325200 lies 20563200 above the CST5
            // boundary 6033762000, the same step seen at 5654552400 to 5675115600.
            threshold = new TimeZoneThreshold(6054325200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(6065211600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(6085774800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(6096661200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(6117224400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(6128110800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(6148674000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(6159560400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            threshold = new TimeZoneThreshold(6180123600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            threshold = new TimeZoneThreshold(6191010000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // The last CDT4 entry, at 6211573200, is 20563200 above the CST5 entry 6191010000.
            // That entry in turn was 10886400 above the CDT4 entry 6180123600.
            threshold = new TimeZoneThreshold(6211573200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // The final entry: CST5 with -18000 at 6216843600, only 5270400 above the last CDT4
            // entry. It has the largest boundary value, so the table ends on CST5. New later
            // boundaries go after this block to keep the ascending order.
            threshold = new TimeZoneThreshold(6216843600, offsets);
            thresholds.Add(threshold);
            // ReadOnlyCollection<T> wraps the local list by reference rather than copying it, and
            // its IList<T> mutation methods throw NotSupportedException. No other reference to the
            // list leaves this method, so the returned contents cannot change. The unqualified
            // element type here must be the same interface that the return type names as
            // DorroRio.ITimeZoneThreshold, because generic class types with different arguments do
            // not convert.
            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }
    }
}
