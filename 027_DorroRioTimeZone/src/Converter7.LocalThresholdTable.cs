/*
 * Builds the fixed, ordered table of local offset thresholds that Converter7 works from. Each
 * entry pairs one long threshold value with the offsets listed from that value on. Entries are
 * appended in strictly ascending order of their values, and the list is never sorted afterwards,
 * so the order of the blocks below is the order in the returned collection. Most entries carry a
 * single offset. The entries with two offsets pair the -14400 offset with the -18000 one and sit
 * exactly 3600 above the single -14400 entry just before them. Only three offset values occur
 * anywhere: -17762, -18000 and -14400.
 */
namespace DorroRio.TimeZone {
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    internal sealed partial class Converter7 : ITimeConverter, ITimeZoneThresholdInfoProvider {
        /// <summary>
        /// Takes no arguments and reads no fields, so every call rebuilds the same table from
        /// scratch and returns a new collection; nothing here caches the result. The body is
        /// straight-line code and each block does the same thing: it fills a new offset list,
        /// builds a TimeZoneThreshold from a long value and that list, and appends it. To change
        /// the table, edit, insert or remove whole blocks and keep the long values ascending,
        /// because nothing later reorders the entries.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds() {
            // Collects the entries in the order the blocks append them; it is wrapped, not sorted,
            // at the end, so a block inserted out of place changes the order callers see.
            var thresholds = new List<ITimeZoneThreshold>();
            // Holds the offsets for the entry being built. The variable is pointed at a brand-new
            // List before every later entry, so once an entry has been constructed, its list
            // object is never appended to again by this method.
            var offsets    = new List<ITimeZoneOffset>();

            // The opening offset, -17762, is the only value in the table that is not a whole
            // multiple of 3600: 17762 / 3600 is about 4.93, while 18000 = 5 × 3600 and 14400 = 4 ×
            // 3600. It differs by 238 from the -18000 used from the next entry on.
            offsets.Add(new TimeZoneOffset(-17762, "LMT"));
            // This is the lowest threshold in the table. The next one, 2429913600, is 1076673600
            // higher, which is by far the widest gap between neighbouring entries. As a result,
            // LMT is the only offset listed anywhere from 1353240000 up to 2429913600. The table
            // holds no entry below 1353240000.
            ITimeZoneThreshold x = new TimeZoneThreshold(1353240000L, offsets);
            // x is typed as the interface, so both the list and the returned collection hold
            // ITimeZoneThreshold references. This first Add places the LMT entry at index 0, and
            // every later index counts from it.
            thresholds.Add(x);

            // The code reassigns the variable instead of calling Clear or Add on the previous
            // list. This leaves the object already handed to the LMT entry untouched, whatever
            // that entry does with it. The same reassignment opens every block below for the same
            // reason.
            offsets = new List<ITimeZoneOffset>();
            // This is the first use of -18000, labelled EST. From here to the end, the offsets
            // move almost entirely between this value and -14400, which is 3600 higher.
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // This entry starts 1076673600 after the LMT entry. The next entry, 2437614000,
            // carries the same EST offset and comes 7700400 later.
            x = new TimeZoneThreshold(2429913600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            // This repeats the -18000 EST offset of the entry just before it. Neighbouring entries
            // with identical offsets are still kept as separate thresholds, so the offset listed
            // on both sides of 2437614000 is the same. Removing this block would leave the offsets
            // unchanged but would shift the index of every later entry down by one.
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 2437614000 − 2429913600 = 7700400. The next entry, the first EDT one, comes 18136800
            // after this value.
            x = new TimeZoneThreshold(2437614000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            // -14400 is 3600 above -18000. In this table, that value is carried by every entry
            // labelled EDT, EWT4 or EPT4.
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // This is the first single EDT entry: 2455750800 − 2437614000 = 18136800 after the
            // second EST entry. It is always followed by a two-offset entry that opens 3600 later.
            x = new TimeZoneThreshold(2455750800L, offsets);
            thresholds.Add(x);

            // This block is a two-offset entry. The -14400 offset goes in first and -18000 second.
            // That order holds in every two-offset entry of the table, so the first element of
            // such an entry is always the higher of the two values.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // The second offset matches the one the following single EST entry carries. This entry
            // therefore lists both the value before it and the value after it for the span that
            // runs up to 2469063600.
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 2455754400 − 2455750800 = 3600, which equals −14400 − (−18000). Every two-offset
            // entry in the table starts exactly this 3600 step after the single -14400 entry
            // placed just before it.
            x = new TimeZoneThreshold(2455754400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // The table returns to a single -18000 offset here, 2469063600 − 2455754400 = 13309200
            // after the two-offset entry. Counting the 3600 step, the stretch from the EDT start
            // at 2455750800 to this entry is 13312800.
            x = new TimeZoneThreshold(2469063600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // This is the next single EDT entry, 2487200400 − 2469063600 = 18136800 after the EST
            // one. The distance between the two EDT starts is 3600 + 13309200 + 18136800 =
            // 31449600.
            x = new TimeZoneThreshold(2487200400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // This is the same EDT-then-EST pairing as before, again 3600 above its EDT entry
            // (2487204000 − 2487200400).
            x = new TimeZoneThreshold(2487204000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // This EST entry comes only 2492985600 − 2487204000 = 5781600 after the two-offset
            // entry, far shorter than the 13309200 of the previous cycle. It is followed by
            // another EST entry rather than an EDT one.
            x = new TimeZoneThreshold(2492985600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // This is a second -18000 entry, 2500513200 − 2492985600 = 7527600 after the last one.
            // The next EDT entry comes 18741600 later. As at 2437614000, the repeated offset keeps
            // its own threshold.
            x = new TimeZoneThreshold(2500513200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // EDT resumes here. The two EST entries before it cover 2519254800 − 2492985600 =
            // 26269200 together (7527600 + 18741600).
            x = new TimeZoneThreshold(2519254800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // This two-offset span runs 2534382000 − 2519258400 = 15123600 before the single EST
            // entry.
            x = new TimeZoneThreshold(2519258400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // There are 2547680400 − 2534382000 = 13298400 until the next EDT entry.
            x = new TimeZoneThreshold(2534382000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // This starts a regular run. From here to 3179095200, the blocks come in repeating
            // threes: a single EDT entry, a two-offset entry 3600 later, then a single EST entry.
            // No EST entry is doubled inside that run.
            x = new TimeZoneThreshold(2547680400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // The two-offset span here is 2566436400 − 2547684000 = 18752400, longer than the
            // 15123600 of the cycle before.
            x = new TimeZoneThreshold(2547684000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // This EST entry is followed by 2579130000 − 2566436400 = 12693600 before the next EDT
            // start. In the preceding cycle the same stretch was 13298400.
            x = new TimeZoneThreshold(2566436400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // The distance from the previous EDT start works out to 2579130000 − 2547680400 =
            // 31449600, the same cycle length as from 2455750800 to 2487200400.
            x = new TimeZoneThreshold(2579130000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // The following EST entry sits 2597886000 − 2579133600 = 18752400 above this one,
            // matching the two-offset span of the previous cycle.
            x = new TimeZoneThreshold(2579133600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // The next EDT entry is 2611184400 − 2597886000 = 13298400 away. Because that is
            // longer than the 12693600 of the cycle before, the EDT-to-EDT distance here is
            // 2611184400 − 2579130000 = 32054400 rather than 31449600.
            x = new TimeZoneThreshold(2597886000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(2611184400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // The two-offset span is 2629335600 − 2611188000 = 18147600. Together with the
            // 13298400 that follows, the cycle again totals 3600 + 18147600 + 13298400 = 31449600.
            x = new TimeZoneThreshold(2611188000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // EST to EDT is 2642634000 − 2629335600 = 13298400.
            x = new TimeZoneThreshold(2629335600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(2642634000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // As an example, the value 2642636000 lies between 2642634000 and 2642637600. The last
            // threshold not above it is therefore the single EDT entry, not this two-offset one. A
            // value of 2642637600 or higher, up to 2660785199, has this two-offset entry as its
            // last threshold not above it.
            x = new TimeZoneThreshold(2642637600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 2660785200 − 2642637600 = 18147600, and the next EDT entry is 2674083600 −
            // 2660785200 = 13298400 further.
            x = new TimeZoneThreshold(2660785200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(2674083600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // The two-offset span runs 2692234800 − 2674087200 = 18147600. These blocks differ
            // only in their long values, so an edit in the middle of the run must keep each value
            // between its neighbours.
            x = new TimeZoneThreshold(2674087200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(2692234800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(2705533200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(2705536800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // The span from the preceding two-offset entry is 2723684400 − 2705536800 = 18147600.
            // The next EDT entry comes 13298400 later, at 2736982800.
            x = new TimeZoneThreshold(2723684400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(2736982800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(2736986400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // After the two-offset entry at 2736986400 the span lengthens to 18752400. The EST
            // stretch that follows is 2769037200 − 2755738800 = 13298400.
            x = new TimeZoneThreshold(2755738800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(2769037200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(2769040800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(2787188400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // 2800486800 − 2787188400 = 13298400. The cycle from the EDT start at 2769037200 is
            // 31449600.
            x = new TimeZoneThreshold(2800486800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(2800490400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(2818638000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(2831936400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(2831940000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // The two-offset span is 2850087600 − 2831940000 = 18147600.
            x = new TimeZoneThreshold(2850087600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(2863386000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(2863389600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(2881537200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(2894835600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(2894839200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Here the spans are 2913591600 − 2894839200 = 18752400, then 2926285200 − 2913591600
            // = 12693600 to the next EDT entry. This is the same pairing as the cycle that starts
            // at 2547680400.
            x = new TimeZoneThreshold(2913591600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(2926285200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // The following EST entry is 2945041200 − 2926288800 = 18752400 above this one.
            x = new TimeZoneThreshold(2926288800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(2945041200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(2958339600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(2958343200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 2976490800 − 2958343200 = 18147600. The next EDT start comes 13298400 later.
            x = new TimeZoneThreshold(2976490800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(2989789200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(2989792800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3007940400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(3021238800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3021242400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 3039390000 − 3021242400 = 18147600, and 3052688400 − 3039390000 = 13298400.
            x = new TimeZoneThreshold(3039390000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(3052688400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3052692000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3070839600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(3084138000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3084141600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // This stretch is again one of the longer ones: 3102894000 − 3084141600 = 18752400
            // since the two-offset entry, then 3115587600 − 3102894000 = 12693600 to the next EDT
            // entry.
            x = new TimeZoneThreshold(3102894000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(3115587600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3115591200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3134343600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(3147642000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3147645600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3165793200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // This is the last single EDT entry of the regular run. After its two-offset partner,
            // the threes pattern gives way to two EST entries, with no EDT entry between them.
            x = new TimeZoneThreshold(3179091600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // This is the last two-offset entry before the EWT4 and EPT4 blocks. The EST entry
            // after it comes only 3187296000 − 3179095200 = 8200800 later.
            x = new TimeZoneThreshold(3179095200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // This EST entry ends the regular run. A second EST entry follows 3380400 later.
            x = new TimeZoneThreshold(3187296000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // This is another -18000 entry with the same label. 3190676400 − 3187296000 = 3380400.
            // It is followed by the widest gap after the first one: 3301498800 − 3190676400 =
            // 110822400 before the next entry.
            x = new TimeZoneThreshold(3190676400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            // EWT4 carries the same -14400 value as the EDT entries but under its own label.
            // Entries with equal values and different labels are kept apart, so a reader keyed on
            // the label can tell them apart while the offset value stays the same.
            offsets.Add(new TimeZoneOffset(-14400, "EWT4"));
            // This threshold is 110822400 above the EST entry at 3190676400. Unlike EDT, it is not
            // followed 3600 later by a two-offset entry; the next block comes 3996000 later.
            x = new TimeZoneThreshold(3301498800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            // The -14400 value stays the same but the label changes from EWT4 to EPT4. This is the
            // only thing that differs between this entry and the one before.
            offsets.Add(new TimeZoneOffset(-14400, "EPT4"));
            // 3305494800 − 3301498800 = 3996000. This single EPT4 entry plays the same part as a
            // single EDT entry: a two-offset entry follows it 3600 later.
            x = new TimeZoneThreshold(3305494800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            // This two-offset entry pairs EPT4 with EST rather than EDT. It keeps the same order
            // as the others: the -14400 offset first and -18000 second.
            offsets.Add(new TimeZoneOffset(-14400, "EPT4"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 3305498400 − 3305494800 = 3600, the same step as in every EDT pairing.
            x = new TimeZoneThreshold(3305498400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // EST returns here, 3313526400 − 3305498400 = 8028000 after the two-offset entry.
            x = new TimeZoneThreshold(3313526400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // This is another -18000 entry, 3323646000 − 3313526400 = 10119600 later. The next EDT
            // entry comes 3336944400 − 3323646000 = 13298400 after it.
            x = new TimeZoneThreshold(3323646000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // EDT returns with the same three-block pattern as before. The pattern continues
            // without interruption up to the two-offset entry at 3589149600.
            x = new TimeZoneThreshold(3336944400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // The two-offset span runs 3355095600 − 3336948000 = 18147600, and the following EST
            // stretch is 3368394000 − 3355095600 = 13298400.
            x = new TimeZoneThreshold(3336948000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3355095600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(3368394000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3368397600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3386545200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(3399843600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3399847200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3417994800L, offsets);
            // This is an ordinary EST entry in the run, 3417994800 − 3399847200 = 18147600 after
            // the two-offset entry before it.
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(3431293200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3431296800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // The longer pairing appears again: 3450049200 − 3431296800 = 18752400, then
            // 3462742800 − 3450049200 = 12693600.
            x = new TimeZoneThreshold(3450049200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(3462742800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3462746400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3481498800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(3494797200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3494800800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3512948400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(3526246800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3526250400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 3544398000 − 3526250400 = 18147600, then 3557696400 − 3544398000 = 13298400 to the
            // next EDT start.
            x = new TimeZoneThreshold(3544398000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(3557696400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3557700000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3575847600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(3589146000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3589149600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // This EST entry comes 3607297200 − 3589149600 = 18147600 after the last two-offset
            // entry of this run. The spacing changes after this point: the next EDT entry is
            // 3623619600 − 3607297200 = 16322400 later, not about 13 million.
            x = new TimeZoneThreshold(3607297200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // The EDT-to-EDT distance from 3589146000 is 3623619600 − 3589146000 = 34473600,
            // longer than the 31449600 or 32054400 cycles seen so far.
            x = new TimeZoneThreshold(3623619600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // From here the two stretches of each cycle are close to equal. This two-offset span
            // is 3639351600 − 3623623200 = 15728400.
            x = new TimeZoneThreshold(3623623200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 3655069200 − 3639351600 = 15717600 before the next EDT entry. Adding the spans gives
            // 3600 + 15728400 + 15717600 = 31449600, the same cycle length as in the earlier run.
            x = new TimeZoneThreshold(3639351600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(3655069200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // The two-offset span is 3670801200 − 3655072800 = 15728400, repeating the previous
            // cycle's figure.
            x = new TimeZoneThreshold(3655072800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3670801200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(3686518800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 3702250800 − 3686522400 = 15728400. The EST stretch after it is 3717968400 −
            // 3702250800 = 15717600.
            x = new TimeZoneThreshold(3686522400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3702250800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(3717968400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3717972000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3733700400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(3749418000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3749421600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3765150000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // This EDT entry comes 3781472400 − 3765150000 = 16322400 after the EST entry before
            // it. The following two-offset span is 15728400, so this cycle totals 3600 + 15728400
            // + 16322400 = 32054400, counted from 3749418000.
            x = new TimeZoneThreshold(3781472400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3781476000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3797204400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(3812922000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3812925600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3828654000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(3844371600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 3860103600 − 3844375200 = 15728400, then 3875821200 − 3860103600 = 15717600.
            x = new TimeZoneThreshold(3844375200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3860103600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(3875821200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3875824800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3891553200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(3907270800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3907274400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 3923002800 − 3907274400 = 15728400, but the stretch to the next EDT is 3939325200 −
            // 3923002800 = 16322400.
            x = new TimeZoneThreshold(3923002800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(3939325200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // This two-offset span is shorter than its neighbours: 3954452400 − 3939328800 =
            // 15123600.
            x = new TimeZoneThreshold(3939328800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(3954452400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // This EDT entry comes 3970774800 − 3954452400 = 16322400 after the EST one. It is the
            // last single EDT entry before another pair of EST entries.
            x = new TimeZoneThreshold(3970774800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // The EST entry after this two-offset entry comes only 3976214400 − 3970778400 =
            // 5436000 later.
            x = new TimeZoneThreshold(3970778400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // This is the first of two neighbouring -18000 entries. A second one follows
            // 3986506800 − 3976214400 = 10292400 later, with no EDT entry in between.
            x = new TimeZoneThreshold(3976214400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // This repeats the EST offset. The next EDT entry comes 4002224400 − 3986506800 =
            // 15717600 later, so from here the roughly equal split resumes.
            x = new TimeZoneThreshold(3986506800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4002224400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 4017956400 − 4002228000 = 15728400, matching the pattern before the two doubled EST
            // entries.
            x = new TimeZoneThreshold(4002228000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4017956400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4033674000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4033677600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4049406000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4065123600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4065127200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 4080855600 − 4065127200 = 15728400, then 4096573200 − 4080855600 = 15717600.
            x = new TimeZoneThreshold(4080855600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4096573200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4096576800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4112305200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4128627600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4128631200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4144359600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4160077200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4160080800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4175809200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4191526800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // This is the last two-offset entry before a longer EST stretch. The EST entry after
            // it comes 4197582000 − 4191530400 = 6051600 later.
            x = new TimeZoneThreshold(4191530400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // The next EDT entry comes 4222976400 − 4197582000 = 25394400 after this one, much
            // longer than the usual 15717600 in this part of the table.
            x = new TimeZoneThreshold(4197582000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // The EDT-to-EDT distance from 4191526800 is 4222976400 − 4191526800 = 31449600,
            // despite the unusual split of 6051600 and 25394400.
            x = new TimeZoneThreshold(4222976400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // The two-offset span is short here: 4233265200 − 4222980000 = 10285200.
            x = new TimeZoneThreshold(4222980000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 4254426000 − 4233265200 = 21160800 before the next EDT entry. The cycle is 3600 +
            // 10285200 + 21160800 = 31449600.
            x = new TimeZoneThreshold(4233265200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4254426000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // The roughly equal split returns: 4270158000 − 4254429600 = 15728400.
            x = new TimeZoneThreshold(4254429600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4270158000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4286480400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4286484000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 4301607600 − 4286484000 = 15123600, then 4317930000 − 4301607600 = 16322400. This
            // gives the same two figures as the cycle starting at 3939325200.
            x = new TimeZoneThreshold(4301607600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4317930000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4317933600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4333662000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4349379600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4349383200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4365111600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4380829200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // 4396561200 − 4380832800 = 15728400, then 4412278800 − 4396561200 = 15717600.
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4380832800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4396561200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4412278800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4412282400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4428010800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4443728400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4443732000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4459460400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4475782800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4475786400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 4490910000 − 4475786400 = 15123600 and 4507232400 − 4490910000 = 16322400.
            x = new TimeZoneThreshold(4490910000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4507232400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4507236000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4522964400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4538682000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4538685600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4554414000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4570131600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4570135200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 4585863600 − 4570135200 = 15728400, then 4601581200 − 4585863600 = 15717600.
            x = new TimeZoneThreshold(4585863600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4601581200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // This is the last two-offset entry with the roughly equal split. The EST entry after
            // it comes 4615498800 − 4601584800 = 13914000 later.
            x = new TimeZoneThreshold(4601584800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // The next EDT entry comes 4633030800 − 4615498800 = 17532000 after this one. The
            // cycle still totals 3600 + 13914000 + 17532000 = 31449600.
            x = new TimeZoneThreshold(4615498800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4633030800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4633034400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 4646948400 − 4633034400 = 13914000, repeating the previous cycle's two-offset span.
            x = new TimeZoneThreshold(4646948400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // This EDT entry comes 4665085200 − 4646948400 = 18136800 after the EST entry, so this
            // cycle is 3600 + 13914000 + 18136800 = 32054400.
            x = new TimeZoneThreshold(4665085200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4665088800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 4678398000 − 4665088800 = 13309200, the same figure as the very first EDT cycle at
            // 2455750800.
            x = new TimeZoneThreshold(4678398000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4696534800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4696538400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4709847600L, offsets);
            // 4709847600 − 4696538400 = 13309200, then 4727984400 − 4709847600 = 18136800.
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4727984400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4727988000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4741902000L, offsets);
            // 4741902000 − 4727988000 = 13914000, then 4759434000 − 4741902000 = 17532000.
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4759434000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4759437600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4773351600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4790883600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4790887200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4804801200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4822938000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4822941600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4836250800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4854387600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4854391200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4867700400L, offsets);
            // 4867700400 − 4854391200 = 13309200, then 4885837200 − 4867700400 = 18136800.
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4885837200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4885840800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4899754800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4917286800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4917290400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4931204400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4948736400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4948740000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4962654000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(4980186000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4980189600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(4994103600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5012240400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5012244000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5025553200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5043690000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5043693600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5057002800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5075139600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5075143200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5089057200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5106589200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5106592800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5120506800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5138038800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5138042400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5151956400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5170093200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5170096800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5183406000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5201542800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5201546400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5214855600L, offsets);
            // 5214855600 − 5201546400 = 13309200, then 5232992400 − 5214855600 = 18136800.
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5232992400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // This is the last two-offset entry with the 13 million-range span. The EST entry
            // after it comes 5244490800 − 5232996000 = 11494800 later.
            x = new TimeZoneThreshold(5232996000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // The next EDT start comes 5265046800 − 5244490800 = 20556000 later. This EST stretch
            // is the longest regular one in the table after the single 25394400 gap.
            x = new TimeZoneThreshold(5244490800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5265046800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // The two-offset span shrinks to 5275940400 − 5265050400 = 10890000. From here to the
            // end, the spans are 10890000 or 11494800, and the stretches to the next EDT entry are
            // 20556000.
            x = new TimeZoneThreshold(5265050400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 5296496400 − 5275940400 = 20556000. The cycle is 3600 + 10890000 + 20556000 =
            // 31449600.
            x = new TimeZoneThreshold(5275940400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5296496400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5296500000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5307390000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5327946000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5327949600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 5339444400 − 5327949600 = 11494800. With the 20556000 that follows, this cycle is
            // 3600 + 11494800 + 20556000 = 32054400.
            x = new TimeZoneThreshold(5339444400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5360000400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5360004000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5370894000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5391450000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5391453600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 5402343600 − 5391453600 = 10890000, then 5422899600 − 5402343600 = 20556000.
            x = new TimeZoneThreshold(5402343600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5422899600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5422903200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5433793200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5454349200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5454352800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5465242800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5485798800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5485802400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5496692400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5517248400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5517252000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 5528746800 − 5517252000 = 11494800.
            x = new TimeZoneThreshold(5528746800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5549302800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5549306400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5560196400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5580752400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5580756000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5591646000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5612202000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5612205600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5623095600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5643651600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5643655200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5654545200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5675101200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5675104800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 5686599600 − 5675104800 = 11494800, then 5707155600 − 5686599600 = 20556000.
            x = new TimeZoneThreshold(5686599600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5707155600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5707159200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5718049200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5738605200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5738608800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5749498800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5770054800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5770058400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5780948400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5801504400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5801508000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5812398000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5832954000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5832957600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5843847600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5864403600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5864407200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 5875902000 − 5864407200 = 11494800, then 5896458000 − 5875902000 = 20556000.
            x = new TimeZoneThreshold(5875902000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5896458000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5896461600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5907351600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5927907600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5927911200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5938801200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5959357200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5959360800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5970250800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(5990806800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(5990810400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(6001700400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(6022256400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(6022260000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 6033754800 − 6022260000 = 11494800, then 6054310800 − 6033754800 = 20556000.
            x = new TimeZoneThreshold(6033754800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(6054310800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(6054314400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(6065204400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(6085760400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(6085764000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(6096654000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(6117210000L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(6117213600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(6128103600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(6148659600L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(6148663200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(6159553200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(6180109200L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            x = new TimeZoneThreshold(6180112800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // 6191002800 − 6180112800 = 10890000, then 6211558800 − 6191002800 = 20556000.
            x = new TimeZoneThreshold(6191002800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            x = new TimeZoneThreshold(6211558800L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // This is the last two-offset entry. Like all the others, it is 3600 above its single
            // EDT entry (6211562400 − 6211558800).
            x = new TimeZoneThreshold(6211562400L, offsets);
            thresholds.Add(x);

            offsets = new List<ITimeZoneOffset>();
            // This last offset is -18000 EST, so the final entry of the table carries a single
            // offset and no pairing.
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // This is the highest threshold in the table, only 6216825600 − 6211562400 = 5263200
            // after the last two-offset entry. No entry follows it, so any value at or above
            // 6216825600 has this entry as its last threshold not above it.
            x = new TimeZoneThreshold(6216825600L, offsets);
            // This appends the final entry, which makes it the last index of the returned
            // collection.
            thresholds.Add(x);
            // ReadOnlyCollection wraps the list instead of copying it, and no other reference to
            // the list leaves this method. Callers therefore cannot add, remove or reorder entries
            // through the result, and the entry order built above is the order they see.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }
    }
}
