/*
 * Builds a fixed, read-only table of 164 entries for the Converter10 partial class. Each entry
 * pairs a numeric threshold with a one-element list holding a single TimeZoneOffset, which is a
 * signed number plus an abbreviation string. The thresholds are written in ascending order from
 * 1353265200 to 6216850800, and that written order is the order of the returned collection. The
 * method is static, reads no fields and keeps no state, so each call builds new lists, offsets and
 * thresholds and returns a new collection.
 */
namespace DorroRio.TimeZone
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using DorroRio;

    internal sealed partial class Converter10 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Factory method to return a list of UTC thresholds
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Entries accumulate in the exact order of the Add calls below, and nothing sorts the
            // list afterward. Each first constructor argument is larger than the one before it, so
            // a new entry must be inserted where its value belongs rather than appended at the end
            // if that ascending order is to hold.
            List<ITimeZoneThreshold> listToReturn = new List<ITimeZoneThreshold>();
            // Every threshold in this table gets a list with exactly one offset. The variable is
            // pointed at a fresh List before each later entry, so no two TimeZoneThreshold
            // constructor calls receive the same list instance.
            List<ITimeZoneOffset> offset = new List<ITimeZoneOffset>();
            // The first entry is the only one using -25196 and the abbreviation LMT. That value
            // differs by 4 from the -25200 used by every MST entry. Every later entry uses either
            // -25200 or -21600, which differ by 3600.
            offset.Add(new TimeZoneOffset(-25196, "LMT"));
            // 1353265200 fits in int, but every later threshold is above int.MaxValue
            // (2147483647). Values up to 4294967295 are uint literals and larger ones are long
            // literals, so the constructor's first parameter must take a type both of these
            // convert to implicitly.
            ITimeZoneThreshold timeZoneThreshold = new TimeZoneThreshold(1353265200, offset);
            // This is the earliest threshold. The next one, 2429938800, is 1076673600 greater, the
            // widest gap between neighbouring entries anywhere in the table.
            listToReturn.Add(timeZoneThreshold);
            // The variable is reassigned rather than cleared. Calling Clear and Add on the list
            // already passed in would change what the first constructor call was given, unless
            // that constructor copies the list.
            offset = new List<ITimeZoneOffset>();
            // From here on the abbreviation always travels with a matching number: MST pairs with
            // -25200 and MDT with -21600 in every entry of this table. Keep the two in step when
            // editing an entry.
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(2429938800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            // This entry repeats the MST offset of the entry above, 7696800 later (2437635600 -
            // 2429938800). Adjacent entries with identical offset values occur several more times
            // below, so readers of this table cannot assume that passing a threshold changes the
            // offset.
            timeZoneThreshold = new TimeZoneThreshold(2437635600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            // This is the first switch to -21600 (MDT), 18140400 after the previous threshold
            // (2455776000 - 2437635600). The offset value is 3600 higher than the -25200 before
            // it.
            timeZoneThreshold = new TimeZoneThreshold(2455776000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            // The table returns to -25200 here, 13309200 after the MDT threshold. The next MDT
            // span, 2469085200 to 2487225600, is again 18140400 long, matching the first one.
            timeZoneThreshold = new TimeZoneThreshold(2469085200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(2487225600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            // This MST threshold comes only 5785200 after the preceding MDT one (2493010800 -
            // 2487225600).
            timeZoneThreshold = new TimeZoneThreshold(2493010800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            // This is a second MST entry in a row, 7524000 after the one above. Spacing in this
            // early part of the table is irregular, unlike the strict MST/MDT alternation that
            // starts at 3986528400.
            timeZoneThreshold = new TimeZoneThreshold(2500534800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(2519280000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            // 2531984400 - 2519280000 = 12704400, so this MDT span is shorter than the 18140400
            // spans above it.
            timeZoneThreshold = new TimeZoneThreshold(2531984400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            // The MDT span starting here is brief: the next threshold, 3187321200, is 650502000
            // away. That is the second widest gap in the table, and only 4834800 separates this
            // entry from the one before it.
            timeZoneThreshold = new TimeZoneThreshold(2536819200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(3187321200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            // This repeats the -25200 MST offset of the entry above after 3376800 (3190698000 -
            // 3187321200). The next threshold is 110815200 further on.
            timeZoneThreshold = new TimeZoneThreshold(3190698000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MWT6"));
            // MWT6 here and MPT6 below both carry -21600, so the offset value does not change
            // between these two entries (4006800 apart); only the abbreviation does. Neither
            // string appears anywhere else in the table.
            timeZoneThreshold = new TimeZoneThreshold(3301513200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MPT6"));
            timeZoneThreshold = new TimeZoneThreshold(3305520000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            // The table returns to -25200 MST, 8031600 after the MPT6 threshold (3313551600 -
            // 3305520000).
            timeZoneThreshold = new TimeZoneThreshold(3313551600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            // This MST entry repeats the offset of the entry above after a gap of 609472800
            // (3923024400 - 3313551600), the third widest in the table.
            timeZoneThreshold = new TimeZoneThreshold(3923024400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            // 3939350400 - 3923024400 = 16326000 of MST before this MDT threshold. The MDT span
            // that starts here lasts 15123600, ending at 3954474000.
            timeZoneThreshold = new TimeZoneThreshold(3939350400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(3954474000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            // This MDT span, from 3970800000 to 3976239600, lasts only 5439600. It is followed by
            // two MST entries in a row.
            timeZoneThreshold = new TimeZoneThreshold(3970800000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(3976239600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            // This is the last pair of adjacent entries sharing an offset. From this MST threshold
            // to the end of the table, entries strictly alternate between -25200 MST and -21600
            // MDT, one per Add call.
            timeZoneThreshold = new TimeZoneThreshold(3986528400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            // The alternating run begins with nearly equal spans. 4002249600 - 3986528400 =
            // 15721200 of MST before this threshold, and the MDT span starting here is 4017978000
            // - 4002249600 = 15728400, for a pair total of 31449600.
            timeZoneThreshold = new TimeZoneThreshold(4002249600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(4017978000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4033699200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(4049427600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4065148800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(4080877200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            // The same two lengths recur here. 4080877200 - 4065148800 = 15728400 of MDT, then
            // 4096598400 - 4080877200 = 15721200 of MST before this MDT entry.
            timeZoneThreshold = new TimeZoneThreshold(4096598400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(4112326800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            // The MST span ending here is 4128652800 - 4112326800 = 16326000, which is 604800
            // longer than the 15721200 MST spans around it. Span lengths in the alternating run
            // are therefore not all equal.
            timeZoneThreshold = new TimeZoneThreshold(4128652800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(4144381200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4160102400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(4175830800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4191552000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            // This MST entry ends an MDT span of only 6051600 (4197603600 - 4191552000). The MST
            // span that follows runs 25398000, up to 4223001600.
            timeZoneThreshold = new TimeZoneThreshold(4197603600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4223001600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            // 4233286800 - 4223001600 = 10285200 of MDT before this entry. The MST span after it
            // lasts 21164400, until 4254451200.
            timeZoneThreshold = new TimeZoneThreshold(4233286800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4254451200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(4270179600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4286505600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(4301629200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4317955200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(4333683600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4349404800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            // The 15728400 and 15721200 spans return here: 4365133200 - 4349404800 = 15728400, and
            // the next MDT threshold comes 15721200 later at 4380854400.
            timeZoneThreshold = new TimeZoneThreshold(4365133200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4380854400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(4396582800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4412304000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(4428032400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4443753600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(4459482000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4475808000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            // 4475808000 - 4459482000 = 16326000 of MST precedes the MDT threshold above. The MDT
            // span closed by this entry lasts 4490931600 - 4475808000 = 15123600.
            timeZoneThreshold = new TimeZoneThreshold(4490931600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4507257600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(4522986000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4538707200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(4554435600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4570156800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(4585885200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4601606400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            // 4615520400 - 4601606400 = 13914000 of MDT before this MST entry. The MST span that
            // follows lasts 17535600, until 4633056000.
            timeZoneThreshold = new TimeZoneThreshold(4615520400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4633056000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            // 4646970000 - 4633056000 = 13914000, the same MDT span length as the one ending at
            // 4615520400.
            timeZoneThreshold = new TimeZoneThreshold(4646970000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4665110400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(4678419600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4696560000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(4709869200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4728009600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(4741923600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            // 4759459200 - 4741923600 = 17535600 of MST before this MDT threshold. The MDT span
            // that starts here lasts 13914000, until 4773373200.
            timeZoneThreshold = new TimeZoneThreshold(4759459200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(4773373200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4790908800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(4804822800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4822963200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(4836272400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4854412800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(4867722000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4885862400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(4899776400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4917312000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(4931226000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4948761600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            // 4962675600 - 4948761600 = 13914000 of MDT again. Spans of 13914000, 13309200,
            // 17535600 and 18140400 are mixed through this section.
            timeZoneThreshold = new TimeZoneThreshold(4962675600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(4980211200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(4994125200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5012265600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5025574800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5043715200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5057024400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5075164800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5089078800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5106614400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5120528400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5138064000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5151978000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5170118400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5183427600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5201568000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5214877200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5233017600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            // 5244512400 - 5233017600 = 11494800. The MDT spans from here on are shorter than the
            // 13309200 span ending at 5214877200.
            timeZoneThreshold = new TimeZoneThreshold(5244512400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            // Spans of 20559600 MST and 10890000 or 11494800 MDT recur from here. For example,
            // 5265072000 - 5244512400 = 20559600 and 5275962000 - 5265072000 = 10890000.
            timeZoneThreshold = new TimeZoneThreshold(5265072000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5275962000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5296521600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5307411600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5327971200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5339466000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5360025600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            // 5370915600 - 5360025600 = 10890000 of MDT. The preceding MST span, 5360025600 -
            // 5339466000, is 20559600.
            timeZoneThreshold = new TimeZoneThreshold(5370915600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5391475200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5402365200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5422924800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5433814800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5454374400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5465264400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5485824000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5496714000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5517273600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5528768400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5549328000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5560218000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5580777600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5591667600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5612227200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5623117200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5643676800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5654566800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5675126400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            // 5686621200 - 5675126400 = 11494800 of MDT. The MST span that follows reaches
            // 5707180800, 20559600 later.
            timeZoneThreshold = new TimeZoneThreshold(5686621200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5707180800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5718070800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5738630400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5749520400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5770080000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5780970000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5801529600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5812419600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5832979200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5843869200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5864428800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5875923600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5896483200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5907373200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5927932800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5938822800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            // 5959382400 - 5938822800 = 20559600 of MST before this MDT threshold. The next MST
            // entry follows 10890000 later.
            timeZoneThreshold = new TimeZoneThreshold(5959382400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(5970272400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(5990832000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(6001722000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(6022281600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(6033776400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(6054336000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(6065226000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(6085785600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(6096675600, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(6117235200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(6128125200, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(6148684800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(6159574800, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            timeZoneThreshold = new TimeZoneThreshold(6180134400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            timeZoneThreshold = new TimeZoneThreshold(6191024400, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-21600, "MDT"));
            // This is the last MDT threshold. It sits 20559600 after the MST threshold at
            // 6191024400, matching the recurring MST span length.
            timeZoneThreshold = new TimeZoneThreshold(6211584000, offset);
            listToReturn.Add(timeZoneThreshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(-25200, "MST"));
            // The final entry ends the table on -25200 MST. It comes only 5266800 after the last
            // MDT threshold (6216850800 - 6211584000), much shorter than the 10890000 or 11494800
            // MDT spans before it. No entry follows, so the table records no later change.
            timeZoneThreshold = new TimeZoneThreshold(6216850800, offset);
            listToReturn.Add(timeZoneThreshold);
            // The local list is wrapped in a read-only view and is never stored or returned by
            // itself. Nothing outside this method holds a reference through which the collection's
            // contents could be changed.
            return new ReadOnlyCollection<ITimeZoneThreshold>(listToReturn);
        }
    }
}
