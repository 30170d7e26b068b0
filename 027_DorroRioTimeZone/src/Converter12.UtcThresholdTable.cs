/*
 * Builds a fixed, ordered table of ITimeZoneThreshold entries for Converter12. Each entry pairs
 * one large integer literal with a list holding a single ITimeZoneOffset made of a signed number
 * and an abbreviation string. The method is static, reads no fields and shares no state: every
 * call allocates fresh offset lists, offsets, thresholds and a new accumulating list. It wraps
 * that list in a ReadOnlyCollection before returning it. All 191 entries are written in strictly
 * ascending order of their threshold value, and the same three-step pattern builds every one of
 * them.
 */
using System;
using System.Collections.Generic;

using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter12 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Returns a read-only view of 191 thresholds built on each call. The integer passed to
        /// each TimeZoneThreshold rises strictly from the first block to the last. The offset
        /// numbers take only three values: -28378 once, then -28800 and -25200. Because nothing
        /// here is cached, a caller that wants one shared table has to hold on to the result
        /// itself. Calling again produces equal content in new objects.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Accumulates the entries in insertion order, so the order of the Add calls below is
            // the order of the returned collection. To insert a new entry without breaking the
            // ascending order of the threshold values, place its block between its numeric
            // neighbours rather than at the end.
            var thresholds = new List<ITimeZoneThreshold>();

            // Every block assigns a brand-new list before adding to it. No two thresholds are
            // therefore handed the same list object, whether or not TimeZoneThreshold copies the
            // list it receives.
            var offsets = new List<ITimeZoneOffset>();
            // The first entry is the only one whose offset is -28378 and the only one labelled
            // "LMT". Every later offset is either -28800 or -25200.
            offsets.Add(new TimeZoneOffset(-28378, "LMT"));
            // 1353268800 is below int.MaxValue (2147483647), so this literal is typed int. The
            // single variable `threshold`, declared as the interface type, is reassigned in every
            // block, and each value is appended before the next reassignment.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1353268800, offsets);
            // Appending straight after construction keeps list position equal to block order. The
            // returned collection reflects this sequence exactly.
            thresholds.Add(threshold);

            // Reassigning `offsets` to a new list, rather than calling Clear on the old one,
            // leaves the list already given to the first threshold intact. Clearing would empty it
            // if TimeZoneThreshold keeps the reference.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // 2429942400 exceeds int.MaxValue, so C# types this literal as uint. The constructor
            // parameter must therefore accept uint implicitly, and narrowing it to int would stop
            // this line from compiling. The jump from the previous value is 2429942400 -
            // 1353268800 = 1076673600, the widest gap in the table.
            threshold = new TimeZoneThreshold(2429942400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // This "PST" -28800 entry repeats the offset of the entry just before it. Consecutive
            // thresholds do not necessarily change the offset: 2437639200 - 2429942400 = 7696800
            // separates two entries that carry identical offset data.
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(2437639200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // The first -25200 entry appears here. Its offset is exactly 3600 above the -28800
            // entries, since -25200 - (-28800) = 3600. From here the table mostly alternates
            // between these two numbers, with "PDT" attached to -25200 and "PST" to -28800.
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(2455779600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // The gaps run 2455779600 - 2437639200 = 18140400 into this block, then 2469088800 -
            // 2455779600 = 13309200 here, and 2487229200 - 2469088800 = 18140400 into the next
            // block. The -25200 spans are therefore longer than the -28800 span between them.
            threshold = new TimeZoneThreshold(2469088800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(2487229200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // The gap before this entry is 3190701600 - 2487229200 = 703472400, the second-widest
            // in the table. The -25200 value set in the previous block stays in effect across that
            // whole stretch.
            threshold = new TimeZoneThreshold(3190701600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // "PWT7" uses the same -25200 number as the "PDT" entries. Only the abbreviation
            // string distinguishes it, so code comparing offsets by number alone treats these
            // entries as equal. The value rises 3301513200 - 3190701600 = 110811600 from the
            // previous threshold.
            offsets.Add(new TimeZoneOffset(-25200, "PWT7"));
            threshold = new TimeZoneThreshold(3301513200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // "PPT7" also carries -25200 and follows "PWT7" after only 3305523600 - 3301513200 =
            // 4010400. This is a change of abbreviation with no change of number, which is why
            // each ITimeZoneOffset stores both.
            offsets.Add(new TimeZoneOffset(-25200, "PPT7"));
            threshold = new TimeZoneThreshold(3305523600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // The table returns to -28800 after 3313555200 - 3305523600 = 8031600. The next two
            // blocks repeat the same "PST" offset.
            threshold = new TimeZoneThreshold(3313555200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // This is the second of three consecutive "PST" entries, 3376627200 - 3313555200 =
            // 63072000 after the first. Removing a duplicate such as this one changes the entry
            // count and the index of every later entry.
            threshold = new TimeZoneThreshold(3376627200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // This is the third "PST" in a row, only 3382941600 - 3376627200 = 6314400 later. No
            // -25200 entry appears until the next block.
            threshold = new TimeZoneThreshold(3382941600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            // A -25200 "PDT" entry resumes alternation 3408253200 - 3382941600 = 25311600 after
            // the previous threshold. The following "PST" comes 41821200 later, at 3450074400.
            threshold = new TimeZoneThreshold(3408253200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3450074400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            // A regular two-step cycle starts here. 3462771600 - 3450074400 = 12697200 leads into
            // this "PDT" entry and 3481524000 - 3462771600 = 18752400 leads into the next "PST"
            // entry. The pair sums to 31449600.
            threshold = new TimeZoneThreshold(3462771600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3481524000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            // This is the next cycle: 3494826000 - 3481524000 = 13302000 and 3512973600 -
            // 3494826000 = 18147600. Its sum is again 31449600, though the split between the two
            // offsets differs from the previous pair.
            threshold = new TimeZoneThreshold(3494826000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3512973600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3526275600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3544423200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3557725200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3575872800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3589174800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3607322400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3620624400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3639376800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            // The alternation continues unchanged, each block placing one offset with a value
            // above the last. Keep "PDT" with -25200 and "PST" with -28800 when adding entries,
            // matching every existing block.
            threshold = new TimeZoneThreshold(3652678800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3670826400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3684128400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3702276000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3715578000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3733725600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3747027600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3765175200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3778477200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3797229600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            // The split changes back here: 3809926800 - 3797229600 = 12697200, then 3828679200 -
            // 3809926800 = 18752400. These are the same two gaps as the cycle beginning at
            // 3450074400.
            threshold = new TimeZoneThreshold(3809926800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3828679200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            // A different spacing starts with this "PDT" entry. 3844400400 - 3828679200 = 15721200
            // precedes it and 3860128800 - 3844400400 = 15728400 follows it, so the two offsets
            // now hold spans of nearly equal length.
            threshold = new TimeZoneThreshold(3844400400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3860128800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            // This continues the near-equal spacing, with 3875850000 - 3860128800 = 15721200
            // before this entry. The two kinds keep alternating, each block adding a single
            // offset.
            threshold = new TimeZoneThreshold(3875850000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3891578400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3907299600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3923028000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            // This "PDT" entry follows 3939354000 - 3923028000 = 16326000 after the previous
            // threshold, and the next "PST" follows 3954477600 - 3939354000 = 15123600 after it.
            // The gaps are uneven here, unlike the surrounding pairs.
            threshold = new TimeZoneThreshold(3939354000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3954477600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3970803600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // This "PST" entry arrives only 3976243200 - 3970803600 = 5439600 after the preceding
            // "PDT". Another "PST" then follows, so two -28800 entries sit back to back again.
            threshold = new TimeZoneThreshold(3976243200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // This is a repeated "PST", 3986532000 - 3976243200 = 10288800 after the last.
            // Together with the previous block, this interrupts the strict alternation. The next
            // "PDT" comes 4002253200 - 3986532000 = 15721200 later.
            threshold = new TimeZoneThreshold(3986532000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4002253200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4017981600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4033702800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4049431200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4065152400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4080880800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4096602000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4112330400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4128656400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4144384800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4160106000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4175834400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4191555600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // This "PST" comes 4197607200 - 4191555600 = 6051600 after the preceding "PDT". The
            // next "PDT" follows after a much longer 4223005200 - 4197607200 = 25398000.
            threshold = new TimeZoneThreshold(4197607200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4223005200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // The -28800 span here is short: 4233290400 - 4223005200 = 10285200. The "PDT" after
            // it holds for 4254454800 - 4233290400 = 21164400.
            threshold = new TimeZoneThreshold(4233290400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4254454800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // Spacing returns to the near-equal pattern: 4270183200 - 4254454800 = 15728400. The
            // entries alternate from here without repeats or short spans.
            threshold = new TimeZoneThreshold(4270183200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            // 4286509200 is the last threshold that still fits in uint, because uint.MaxValue is
            // 4294967295. The literal in the next block no longer fits.
            threshold = new TimeZoneThreshold(4286509200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // 4301632800 exceeds uint.MaxValue, so from here on C# types the literals as long. The
            // constructor parameter must accept long as well, and narrowing it to uint would fail
            // at this line.
            threshold = new TimeZoneThreshold(4301632800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4317958800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4333687200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4349408400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4365136800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4380858000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4396586400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4412307600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4428036000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4443757200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4459485600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4475811600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4490935200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4507261200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4522989600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4538710800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4554439200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4570160400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4585888800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4601610000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // This "PST" follows 4615524000 - 4601610000 = 13914000 after the previous entry. The
            // next "PDT" comes 4633059600 - 4615524000 = 17535600 later, giving a pair sum of
            // 31449600.
            threshold = new TimeZoneThreshold(4615524000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4633059600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4646973600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            // The gaps around this "PDT" are 4665114000 - 4646973600 = 18140400 before it and
            // 4678423200 - 4665114000 = 13309200 after it. This is the same split as near the
            // start of the table.
            threshold = new TimeZoneThreshold(4665114000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4678423200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4696563600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4709872800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4728013200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4741927200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4759462800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4773376800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4790912400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4804826400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4822966800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4836276000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4854416400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4867725600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4885866000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // The alternation continues, each block building a new list, one offset, one threshold
            // and one Add. Editing any single literal has to keep it strictly between its
            // neighbours' values.
            threshold = new TimeZoneThreshold(4899780000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4917315600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4931229600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4948765200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4962679200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4980214800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4994128800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5012269200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5025578400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5043718800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5057028000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5075168400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5089082400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5106618000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5120532000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5138067600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5151981600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5170122000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5183431200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5201571600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5214880800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5233021200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // This "PST" comes 5244516000 - 5233021200 = 11494800 after the previous entry. The
            // next "PDT" follows 5265075600 - 5244516000 = 20559600 later, and the sum is again
            // 31449600.
            threshold = new TimeZoneThreshold(5244516000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5265075600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // The 11-to-20-million split continues here: 5275965600 - 5265075600 = 10890000 and
            // 5296525200 - 5275965600 = 20559600.
            threshold = new TimeZoneThreshold(5275965600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5296525200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5307415200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5327974800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5339469600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5360029200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5370919200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5391478800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5402368800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5422928400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5433818400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5454378000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5465268000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5485827600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5496717600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5517277200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5528772000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5549331600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // The pattern holds with no repeats: one "PST", one "PDT", each threshold value
            // greater than the previous.
            threshold = new TimeZoneThreshold(5560221600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5580781200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5591671200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5612230800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5623120800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5643680400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5654570400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5675130000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5686624800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5707184400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5718074400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5738634000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5749524000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5770083600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5780973600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5801533200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5812423200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5832982800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5843872800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5864432400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // The -28800 span here is 5875927200 - 5864432400 = 11494800 long. Later spans vary
            // between this length and 10890000.
            threshold = new TimeZoneThreshold(5875927200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5896486800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5907376800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5927936400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5938826400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5959386000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5970276000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5990835600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6001725600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(6022285200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6033780000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(6054339600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6065229600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(6085789200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6096679200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(6117238800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6128128800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(6148688400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6159578400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(6180138000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6191028000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            // This is the final "PDT" entry, 6211587600 - 6191028000 = 20559600 after the previous
            // threshold.
            threshold = new TimeZoneThreshold(6211587600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // The last entry is "PST" at 6216854400, only 6216854400 - 6211587600 = 5266800 after
            // the final "PDT". This is the highest value in the table, and no entry follows it.
            threshold = new TimeZoneThreshold(6216854400, offsets);
            thresholds.Add(threshold);

            // ReadOnlyCollection wraps the list without copying it, and the `thresholds` list is
            // referenced nowhere else once the method returns. The entries therefore cannot be
            // added, removed or reordered through the result. Only mutable state inside the
            // entries themselves could still change.
            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }
    }
}
