/*
 * Builds the fixed, ordered table of offset thresholds that this converter uses for local time. It
 * does so in one static method of the partial converter class that takes no input. Each entry
 * pairs a threshold value with a list of one or two offsets, and each offset is an offset value
 * with an abbreviation. Threshold values rise from each entry to the next. Most entries carry one
 * offset; after a fall in offset value, a further entry lists the earlier offset first and the
 * later one second. That entry sits above the previous threshold by exactly the size of the fall.
 * A fresh offset list is made for every threshold, and the finished list is handed back inside a
 * read-only collection, so callers get a view they cannot add to or remove from.
 */
namespace DorroRio.TimeZone
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    internal sealed partial class Converter173 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Returns the whole table in one call, built from a single list of thresholds that is
        /// filled strictly in ascending order of threshold value. Every threshold receives its own
        /// newly allocated offset list holding one offset, or two where the entry follows a fall in
        /// offset value; in a two-offset list the first element is the offset in force before and
        /// the second the one after. The method has no parameters, reads no fields and keeps
        /// nothing once it returns, so each call constructs a fresh set of objects with equal
        /// content.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            // Entries are appended in the order they must appear, and nothing in this method sorts
            // them afterwards, so append order is table order. A new threshold has to be inserted
            // between its neighbours by value rather than added at the end, or the rising sequence
            // of values that runs from 1230768000 to 6216825600 would be broken.
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            // Holds the offsets for the threshold being built. The variable is reused for every
            // entry, but it is pointed at a new list before each one, so adding to it never alters
            // a list an earlier threshold already received, whether or not the threshold
            // constructor copies its argument.
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();

            // The first offset pairs the value 5040 with the abbreviation LMT. LMT appears only
            // here; the next entry keeps the same value 5040 and changes only the abbreviation.
            offsets.Add(new TimeZoneOffset(5040, "LMT"));
            // 1230768000 is the smallest threshold value in the table, so this entry opens the
            // sequence; the method itself defines no entry below it. The single threshold variable
            // declared here is reassigned for every later entry, and each new value is added to
            // thresholds straight after it is created, so reusing the variable loses no entry.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1230768000, offsets);
            thresholds.Add(threshold);

            // Replacing the list before adding keeps the entries independent. Without this line,
            // WMT would be appended to the list already given to the LMT entry and, unless the
            // constructor took a copy, the first threshold would end up holding two offsets.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(5040, "WMT"));
            // At 2353880160 the offset value stays at 5040 and only the abbreviation moves from
            // LMT to WMT. Because the value does not fall, no two-offset entry follows this one;
            // only falls in value get that extra entry in this table.
            threshold = new TimeZoneThreshold(2353880160, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(5040, "WMT"));
            // WMT is listed first and CET second, recording the order of the change: the offset in
            // force before the threshold comes first and the one after it second. Every two-offset
            // entry in this table keeps that before-then-after order.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // This two-offset entry sits 1440 above the previous threshold: 2353881600 -
            // 2353880160 = 1440, which equals the fall in offset value, 5040 - 3600. Later
            // two-offset entries follow the same rule with a gap of 3600, because their falls are
            // 7200 - 3600 or 10800 - 7200.
            threshold = new TimeZoneThreshold(2353881600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // After the two-offset entry, CET stands alone again at 2377209600. Its value is the
            // same 3600 that the pair listed second, so the offset itself does not change here;
            // only the entry goes back to a single offset.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(2377209600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // The offset rises from 3600 to 7200 at 2390428800. A rise gets a single-offset entry
            // only, with no following entry listing both values; the two-offset form in this table
            // appears only after falls.
            threshold = new TimeZoneThreshold(2390428800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // The pair threshold 2390432400 is 2390428800 + 3600, and 3600 is the fall 7200 - 3600
            // that this entry introduces, with CEST first and CET second.
            threshold = new TimeZoneThreshold(2390432400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // From here the table settles into a repeating run of three entries: a lone CET, a
            // lone CEST, and a CEST-then-CET pair 3600 above the lone CEST. An entry inserted
            // inside that run would need to keep the three-step shape so that each fall is still
            // followed by its pair.
            threshold = new TimeZoneThreshold(2407460400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // 2420762400 - 2390428800 = 30333600 separates this lone CEST entry from the previous
            // one, and its pair below again sits 3600 higher, at 2420766000.
            threshold = new TimeZoneThreshold(2420762400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(2420766000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // This lone CET entry comes 18144000 above the pair before it: 2438910000 - 2420766000
            // = 18144000. It repeats the pair's second offset, 3600, as every lone entry that
            // follows a pair in this table does.
            threshold = new TimeZoneThreshold(2438910000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(2452215600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // The abbreviation switches from CEST to EET-2 at 2470446000 while the offset value
            // stays at 7200, so, as with LMT and WMT, no two-offset entry follows. From here the
            // names EET-2 and EEST-3 are used as they stand until the table returns to CET.
            threshold = new TimeZoneThreshold(2470446000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // EEST-3 raises the value from 7200 to 10800 at 2483748000. 10800 is the largest
            // offset value anywhere in the table, and as a rise it gets a single entry.
            threshold = new TimeZoneThreshold(2483748000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 2483751600 - 2483748000 = 3600, which matches the fall 10800 - 7200. EEST-3 is
            // listed before EET-2 to keep the before-then-after order.
            threshold = new TimeZoneThreshold(2483751600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // The lone EET-2 entry at 2569186800 repeats the second offset of the pair above, so
            // the value stays at 7200 across this threshold.
            threshold = new TimeZoneThreshold(2569186800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 2569190400 - 2569186800 = 3600, the fall 7200 - 3600. This pair ends the EET-2 run
            // and hands over to CET, which the next entry carries alone.
            threshold = new TimeZoneThreshold(2569190400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 3139182000 - 2569190400 = 569991600, one of the widest gaps between neighbouring
            // entries. Only the first gap, 2353880160 - 1230768000 = 1123112160, is larger.
            threshold = new TimeZoneThreshold(3139182000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3213655200, offsets);
            // 3213655200 - 3139182000 = 74473200 lies between this lone CEST and the lone CET
            // before it, wider than the spacing between neighbours further down, such as
            // 3226359600 - 3213658800 = 12700800.
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // The CEST-then-CET pair 3600 above 3213655200 has the same shape as the one at
            // 2390432400, and each later CEST-then-CET pair repeats it with the same 3600 step.
            threshold = new TimeZoneThreshold(3213658800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3226359600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3242685600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3242689200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3258414000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // This lone CEST entry is followed by a second lone CEST entry with the same value and
            // abbreviation, not by a pair; the offset does not change between the two, so the
            // second one marks a threshold without any change of offset.
            threshold = new TimeZoneThreshold(3274041600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // 3274304400 - 3274041600 = 262800. The pair at 3274308000 sits 3600 above the second
            // lone CEST entry, not the first, so the step equal to the fall is measured from the
            // nearest entry before the pair.
            threshold = new TimeZoneThreshold(3274304400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3274308000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // From 3292189200 the regular run of lone CET, lone CEST and pair resumes.
            threshold = new TimeZoneThreshold(3292189200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3308252400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3308256000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 3322429200 - 3308256000 = 14173200 separates this lone CET from the pair above,
            // while the next lone CEST follows 15210000 later at 3337639200.
            threshold = new TimeZoneThreshold(3322429200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3337639200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3337642800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // Here the pair-to-CET gap is 3355700400 - 3337642800 = 18057600, larger than the
            // 14173200 one run earlier, so these gaps vary and each value is needed as written.
            threshold = new TimeZoneThreshold(3355700400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3369002400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3369006000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 3385940400 - 3369006000 = 16934400 from the pair to this lone CET entry.
            threshold = new TimeZoneThreshold(3385940400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3400452000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3400455600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 3416785200 - 3400455600 = 16329600. The pair before this entry, at 3400455600, is
            // again 3600 above its lone CEST at 3400452000.
            threshold = new TimeZoneThreshold(3416785200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3431901600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3431905200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 3673821600 - 3431905200 = 241916400 separates this CET entry from the pair before
            // it. That is far more than the spacing between neighbouring lone CET entries
            // elsewhere, such as 3258414000 - 3226359600 = 32054400.
            threshold = new TimeZoneThreshold(3673821600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3684099600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3684103200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 3699828000 - 3684103200 = 15724800 from the pair to this lone CET entry.
            threshold = new TimeZoneThreshold(3699828000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // 3715549200 - 3684099600 = 31449600 between consecutive lone CEST entries; the pair
            // at 3715552800 is again 3600 higher.
            threshold = new TimeZoneThreshold(3715549200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3715552800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 3736720800 - 3715552800 = 21168000 from the pair to this lone CET, against 15724800
            // in the run just before.
            threshold = new TimeZoneThreshold(3736720800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3747603600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3747607200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 3763332000 - 3747607200 = 15724800, the same pair-to-CET gap as at 3699828000.
            threshold = new TimeZoneThreshold(3763332000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3779053200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3779056800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3799620000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3810502800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3810506400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 3831069600 - 3810506400 = 20563200 from the pair to this lone CET entry.
            threshold = new TimeZoneThreshold(3831069600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3841952400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3841956000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 3862519200 - 3841956000 = 20563200 again, matching the run before.
            threshold = new TimeZoneThreshold(3862519200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3873402000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3873405600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 3894573600 - 3873405600 = 21168000 from the pair to this lone CET entry.
            threshold = new TimeZoneThreshold(3894573600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3904851600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // The pair at 3904855200 is the last entry before the second-widest inner gap. The
            // next entry, 4291833600, lies 386978400 above it.
            threshold = new TimeZoneThreshold(3904855200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // The next entry, at 4299789600, repeats this CET offset value and abbreviation
            // 7956000 later, so the offset does not change across that second threshold.
            threshold = new TimeZoneThreshold(4291833600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // Because the entry above already carries CET, this one adds a threshold without a
            // change of offset. Removing it would leave the offsets unchanged but shift the
            // position of every later entry in the returned collection.
            threshold = new TimeZoneThreshold(4299789600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // 4314906000 restarts the three-entry run with a lone CEST, and its pair follows 3600
            // higher at 4314909600.
            threshold = new TimeZoneThreshold(4314906000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4314909600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 4331239200 - 4314909600 = 16329600 from the pair to this lone CET entry.
            threshold = new TimeZoneThreshold(4331239200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // 4346960400 - 4314906000 = 32054400, while 4378410000 - 4346960400 = 31449600. The
            // step between consecutive lone CEST entries is not constant, so no entry can be
            // derived from its neighbour by a fixed step.
            threshold = new TimeZoneThreshold(4346960400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4346964000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4362688800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4378410000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4378413600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 4394743200 - 4378413600 = 16329600, the same pair-to-CET gap as at 4331239200.
            threshold = new TimeZoneThreshold(4394743200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4409859600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4409863200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4425588000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4441309200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4441312800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 4457037600 - 4441312800 = 15724800 from the pair to this lone CET entry.
            threshold = new TimeZoneThreshold(4457037600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4472758800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4472762400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4488487200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4504208400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4504212000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 4519936800 - 4504212000 = 15724800 again.
            threshold = new TimeZoneThreshold(4519936800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4536262800, offsets);
            // 4536262800 - 4504208400 = 32054400, while the gaps just before were 31449600 each,
            // for example 4504208400 - 4472758800. Both spacings appear, so each threshold value
            // has to be taken from the table itself.
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4536266400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4551991200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4567712400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4567716000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 4583440800 - 4567716000 = 15724800 from the pair to this lone CET entry.
            threshold = new TimeZoneThreshold(4583440800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4599162000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4599165600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4614890400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4630611600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4630615200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 4638902400 comes 8287200 after the pair at 4630615200. The next entry, at
            // 4646343600, repeats the same CET offset 7441200 later, the second place where two
            // lone CET entries stand side by side.
            threshold = new TimeZoneThreshold(4638902400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4646343600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // After the repeated CET entries, the run of lone CEST, pair and lone CET resumes at
            // 4662064800 and keeps that shape down to the last entries.
            threshold = new TimeZoneThreshold(4662064800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4662068400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4677793200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4693514400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4693518000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 4709242800 - 4693518000 = 15724800 from the pair to this lone CET entry.
            threshold = new TimeZoneThreshold(4709242800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4725568800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4725572400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4741297200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4757018400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4757022000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 4772746800 - 4757022000 = 15724800.
            threshold = new TimeZoneThreshold(4772746800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4788468000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4788471600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4804196400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4819917600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4819921200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 4835646000 - 4819921200 = 15724800.
            threshold = new TimeZoneThreshold(4835646000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4851367200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4851370800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4867095600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4882816800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4882820400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4899150000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // 4917290400 - 4899150000 = 18140400 from lone CET to lone CEST, while 4882816800 -
            // 4867095600 = 15721200 the run before. The 3600 step from lone CEST to its pair stays
            // fixed even where these gaps change.
            threshold = new TimeZoneThreshold(4917290400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4917294000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 4930599600 - 4917294000 = 13305600 from the pair to this lone CET entry, noticeably
            // shorter than the 15724800 gaps earlier.
            threshold = new TimeZoneThreshold(4930599600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4948740000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4948743600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4962049200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4980189600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4980193200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4993498800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5012244000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5012247600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 5024948400 - 5012247600 = 12700800, a shorter pair-to-CET gap still.
            threshold = new TimeZoneThreshold(5024948400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5043693600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5043697200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5056398000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5075143200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5075146800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5088452400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5106592800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5106596400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 5119902000 - 5106596400 = 13305600. From here on the pair-to-CET gap takes the
            // values 12700800 and 13305600.
            threshold = new TimeZoneThreshold(5119902000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5138042400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5138046000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5151351600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5170096800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5170100400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5182801200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5201546400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5201550000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 5214250800 - 5201550000 = 12700800.
            threshold = new TimeZoneThreshold(5214250800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5232996000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5232999600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5245700400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5264445600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5264449200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5277754800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5295895200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5295898800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 5309204400 - 5295898800 = 13305600.
            threshold = new TimeZoneThreshold(5309204400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5327344800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5327348400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5340654000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5359399200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5359402800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5372103600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5390848800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5390852400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 5403553200 - 5390852400 = 12700800.
            threshold = new TimeZoneThreshold(5403553200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5422298400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5422302000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5435607600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5453748000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5453751600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5467057200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5485197600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5485201200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 5498506800 - 5485201200 = 13305600.
            threshold = new TimeZoneThreshold(5498506800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5516647200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5516650800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5529956400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // 5548701600 - 5516647200 = 32054400 between consecutive lone CEST entries. As
            // elsewhere, the pair at 5548705200 is exactly 3600 above the lone CEST.
            threshold = new TimeZoneThreshold(5548701600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5548705200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5561406000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5580151200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5580154800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5592855600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5611600800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5611604400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5624910000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5643050400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5643054000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 5656359600 - 5643054000 = 13305600 from the pair to this lone CET entry.
            threshold = new TimeZoneThreshold(5656359600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5674500000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5674503600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5687809200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5706554400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5706558000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5719258800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5738004000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5738007600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5750708400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // 5769453600 - 5738004000 = 31449600 between consecutive lone CEST entries, the
            // shorter of the two spacings seen between them.
            threshold = new TimeZoneThreshold(5769453600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5769457200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5782762800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5800903200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5800906800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 5814212400 - 5800906800 = 13305600.
            threshold = new TimeZoneThreshold(5814212400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5832352800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5832356400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5845662000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5863802400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5863806000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5877111600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5895856800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5895860400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 5908561200 - 5895860400 = 12700800.
            threshold = new TimeZoneThreshold(5908561200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5927306400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5927310000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5940010800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5958756000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5958759600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5972065200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // 5990205600 - 5958756000 = 31449600. The following lone CET, at 6003514800, comes
            // 13305600 after the pair at 5990209200.
            threshold = new TimeZoneThreshold(5990205600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5990209200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6003514800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6021655200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6021658800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6034964400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6053709600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6053713200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 6066414000 - 6053713200 = 12700800.
            threshold = new TimeZoneThreshold(6066414000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6085159200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6085162800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6097863600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6116608800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6116612400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 6129313200 - 6116612400 = 12700800.
            threshold = new TimeZoneThreshold(6129313200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6148058400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6148062000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6161367600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6179508000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6179511600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 6192817200 - 6179511600 = 13305600 from the pair to this lone CET entry.
            threshold = new TimeZoneThreshold(6192817200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // 6210957600 is the last lone CEST entry, and the pair just below it, at 6210961200,
            // is the last two-offset entry, again 3600 higher.
            threshold = new TimeZoneThreshold(6210957600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6210961200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // The table ends with a lone CET entry at 6216825600, 5864400 above the last pair, a
            // shorter gap than the 13305600 before the previous lone CET. It repeats the pair's
            // second offset, so the last offset in the table is CET at 3600, and the method
            // defines no entry beyond this threshold.
            threshold = new TimeZoneThreshold(6216825600, offsets);
            thresholds.Add(threshold);

            // Wrapping the list in a ReadOnlyCollection gives callers a view without Add or
            // Remove. The underlying list stays local to this method and is never handed out
            // directly, so no caller can change the table's entries or their order. The threshold
            // and offset objects themselves are passed to the caller as they are.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }
    }
}
