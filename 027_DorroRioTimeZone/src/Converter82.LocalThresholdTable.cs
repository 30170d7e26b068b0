/*
 * Builds a new read-only table of time-zone thresholds each time it is called. Each entry pairs
 * one threshold value with a list of one or two offsets, and each offset is an integer plus a
 * name. Entries are appended in strictly ascending threshold order, from 1546387192 to 6216825600,
 * so an entry's index in the returned collection grows with its threshold. After two opening
 * entries (LMT and HMT) and two plain CST5 entries, the table repeats one cycle: a CDT4 entry, an
 * entry 3600 later listing both CDT4 and CST5, then a CST5 entry. Nothing is cached, so each call
 * allocates every list and offset again.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using DorroRio;
namespace DorroRio.TimeZone {

    internal sealed partial class Converter82 : ITimeConverter, ITimeZoneThresholdInfoProvider {

        #region Time Conversion

        /// <summary>
        /// There are no parameters, branches or loops, so the result depends only on the literals
        /// below and cannot vary with input. temp collects the entries in order, and the last line
        /// wraps it so callers get indexed, read-only access. Each call rebuilds every list and
        /// object from scratch, so a caller that uses the table many times pays the full allocation
        /// cost on every call.
        /// </summary>
        static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds() {

            // temp keeps every threshold in the order it is appended and becomes the backing list
            // of the returned wrapper. No other reference to it leaves this method, so the table
            // cannot change after return.
            List<ITimeZoneThreshold> temp = new List<ITimeZoneThreshold>();
            // offsets is a scratch variable. Each block below points it at a new list, fills that
            // list with one or two TimeZoneOffset objects and passes it to exactly one
            // TimeZoneThreshold.
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();

            // First entry: offset -19768 named LMT. Neither that value nor that name appears
            // again. Its threshold of 1546387192 is the smallest in the table, so this entry sits
            // at index 0 of the result.
            offsets.Add(new TimeZoneOffset(-19768, "LMT"));
            // TimeZoneThreshold takes the threshold value first and the offset list second. obj1
            // is reused like offsets. Reassigning it later does not touch entries already added,
            // because temp holds its own reference to each one.
            ITimeZoneThreshold obj1 = new TimeZoneThreshold(1546387192, offsets);
            // Each threshold is appended immediately after it is built. The blocks are written in
            // increasing threshold order, so temp ends up sorted without any sort call, and new
            // entries must go in at their sorted position to keep that true.
            temp.Add(obj1);

            // A new list is created here instead of clearing the previous one. Reusing the old
            // list would send these Add calls into the same list object already passed to the LMT
            // entry.
            offsets = new List<ITimeZoneOffset>();
            // Second entry: offset -19776 named HMT, which is 8 lower than the LMT offset of
            // -19768. Its threshold sits 2668076976 - 1546387192 = 1121689784 above the first one,
            // the widest gap between any two neighbouring entries.
            offsets.Add(new TimeZoneOffset(-19776, "HMT"));
            obj1 = new TimeZoneThreshold(2668076976, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            // First CST5 offset, -18000. From here on, every offset in the table is either -18000
            // named CST5 or -14400 named CDT4.
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 2745446400 - 2668076976 = 77369424 above the HMT threshold.
            obj1 = new TimeZoneThreshold(2745446400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            // A second CST5 entry in a row, with the same -18000 value built as a new
            // TimeZoneOffset object. Crossing 2759360400 changes no offset value in this table; it
            // only adds another boundary.
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 2759360400 - 2745446400 = 13914000 after the previous CST5 threshold.
            obj1 = new TimeZoneThreshold(2759360400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            // First CDT4 offset, -14400, which is 3600 above the CST5 offset: -14400 - (-18000) =
            // 3600.
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // 2769894000 - 2759360400 = 10533600. The next threshold is only 3600 later, so the
            // span of this single-offset CDT4 entry equals the difference between the two offset
            // values. Every later single-offset CDT4 entry has this same 3600 span.
            obj1 = new TimeZoneThreshold(2769894000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            // First entry with two offsets. The list holds CDT4 (-14400) at index 0 and CST5
            // (-18000) at index 1, and every two-offset entry in the table uses exactly these
            // values in this order.
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // Adding a second offset to the same list is what gives this entry two values. List
            // position is the only thing that tells the two apart.
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 2769897600 = 2769894000 + 3600. Throughout the table, each two-offset entry sits
            // exactly 3600 after a single CDT4 entry and is followed directly by a single CST5
            // entry.
            obj1 = new TimeZoneThreshold(2769897600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            // CST5 alone again, ending the first CDT4 cycle.
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 3137360400 - 2769897600 = 367462800, a break far wider than the spans between later
            // neighbours, which are in the millions to tens of millions.
            obj1 = new TimeZoneThreshold(3137360400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // 3145215600 - 3137360400 = 7855200 from the CST5 threshold to this CDT4 one.
            obj1 = new TimeZoneThreshold(3145215600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 3145215600 + 3600 = 3145219200, the same offset-sized step as at 2769897600.
            obj1 = new TimeZoneThreshold(3145219200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 3168810000 - 3145219200 = 23590800. The whole stretch from the CST5 at 3137360400 to
            // this one is 7855200 + 3600 + 23590800 = 31449600.
            obj1 = new TimeZoneThreshold(3168810000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // 3177270000 - 3168810000 = 8460000, longer than the 7855200 of the previous cycle.
            // Cycle lengths vary between entries and cannot be generated from one fixed step.
            obj1 = new TimeZoneThreshold(3177270000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // Same -14400 then -18000 order as the other two-offset entries, 3600 after
            // 3177270000.
            obj1 = new TimeZoneThreshold(3177273600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 3200864400 - 3177273600 = 23590800, the same span as after 3145219200.
            obj1 = new TimeZoneThreshold(3200864400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // 3208719600 - 3200864400 = 7855200, matching the first cycle here rather than the
            // 8460000 of the second.
            obj1 = new TimeZoneThreshold(3208719600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(3208723200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 3295213200 - 3208723200 = 86490000, a wider break than a full cycle. The CDT4,
            // two-offset and CST5 steps resume unchanged afterwards.
            obj1 = new TimeZoneThreshold(3295213200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(3303068400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(3303072000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 3326662800 - 3303072000 = 23590800, the same two-offset span as in the earlier
            // cycles.
            obj1 = new TimeZoneThreshold(3326662800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(3334518000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(3334521600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 3926192400 - 3334521600 = 591670800. This is the widest gap after the opening
            // LMT-to-HMT one, and the cycle resumes right after it.
            obj1 = new TimeZoneThreshold(3926192400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // 3936639600 - 3926192400 = 10447200 before this CDT4 threshold, with the usual 3600
            // step to the two-offset entry that follows.
            obj1 = new TimeZoneThreshold(3936639600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(3936643200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 3957469200 - 3936643200 = 20826000, so this two-offset span is shorter than the
            // 23590800 spans of the earlier cycles.
            obj1 = new TimeZoneThreshold(3957469200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(3968348400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(3968352000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 3984598800 - 3968352000 = 16246800.
            obj1 = new TimeZoneThreshold(3984598800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // 3997983600 - 3984598800 = 13384800 from CST5 to CDT4.
            obj1 = new TimeZoneThreshold(3997983600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(3997987200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 4016739600 - 3997987200 = 18752400.
            obj1 = new TimeZoneThreshold(4016739600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(4029433200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4029436800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 4049398800 - 4029436800 = 19962000. This full cycle, 4049398800 - 4016739600 =
            // 32659200, is longer than the 31449600 measured at 3168810000.
            obj1 = new TimeZoneThreshold(4049398800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // 4065116400 - 4049398800 = 15717600.
            obj1 = new TimeZoneThreshold(4065116400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4065120000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 4080848400 - 4065120000 = 15728400. The next cycle repeats the 15717600 and 15728400
            // spans exactly.
            obj1 = new TimeZoneThreshold(4080848400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(4096566000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4096569600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4112298000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // 4128620400 - 4112298000 = 16322400.
            obj1 = new TimeZoneThreshold(4128620400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4128624000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4144352400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // 4158255600 - 4144352400 = 13903200.
            obj1 = new TimeZoneThreshold(4158255600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4158259200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 4175802000 - 4158259200 = 17542800.
            obj1 = new TimeZoneThreshold(4175802000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(4189791600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4189795200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4207251600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(4221327600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4221331200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4238701200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(4254418800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // As in every two-offset entry, 4254422400 - 4254418800 = 3600, with CDT4 first and
            // CST5 second.
            obj1 = new TimeZoneThreshold(4254422400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4270150800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(4286473200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4286476800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 4301600400 - 4286476800 = 15123600.
            obj1 = new TimeZoneThreshold(4301600400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // 4317922800 - 4301600400 = 16322400.
            obj1 = new TimeZoneThreshold(4317922800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4317926400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 4334259600 - 4317926400 = 16333200.
            obj1 = new TimeZoneThreshold(4334259600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(4347558000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4347561600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4361475600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // 4379612400 - 4361475600 = 18136800.
            obj1 = new TimeZoneThreshold(4379612400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4379616000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4392925200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(4411062000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4411065600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4429213200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(4442511600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4442515200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4460662800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(4473961200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4473964800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4492112400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(4505410800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4505414400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4523562000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // 4537465200 - 4523562000 = 13903200, the same span as before 4158255600.
            obj1 = new TimeZoneThreshold(4537465200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4537468800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4555011600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(4568914800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4568918400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 4582227600 - 4568918400 = 13309200.
            obj1 = new TimeZoneThreshold(4582227600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // 4600364400 - 4582227600 = 18136800, the same span as before 4379612400.
            obj1 = new TimeZoneThreshold(4600364400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4600368000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4613677200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(4631814000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4631817600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4645731600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(4663263600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4663267200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4677181200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(4694713200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4694716800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4709840400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(4726767600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4726771200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4741894800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // 4758220800 - 4741894800 = 16326000 before this CDT4 threshold, still followed 3600
            // later by the two-offset entry.
            obj1 = new TimeZoneThreshold(4758220800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4758224400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4773344400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // 4789670400 - 4773344400 = 16326000, the same span as in the previous cycle.
            obj1 = new TimeZoneThreshold(4789670400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4789674000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4804794000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(4821120000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4821123600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4836243600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(4852569600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4852573200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4867693200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(4884019200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4884022800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4899747600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(4915468800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4915472400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4931197200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(4947523200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4947526800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 4962042000 - 4947526800 = 14515200.
            obj1 = new TimeZoneThreshold(4962042000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // 4980182400 - 4962042000 = 18140400.
            obj1 = new TimeZoneThreshold(4980182400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4980186000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(4993491600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5012236800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5012240400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5025546000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5043686400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5043690000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5056995600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5075136000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5075139600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5089050000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5106585600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5106589200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5120499600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5138035200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5138038800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 5151344400 - 5138038800 = 13305600.
            obj1 = new TimeZoneThreshold(5151344400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // 5232988800 - 5151344400 = 81644400, another break wider than a full cycle. The usual
            // steps resume with the two-offset entry 3600 later.
            obj1 = new TimeZoneThreshold(5232988800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5232992400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 5244483600 - 5232992400 = 11491200, shorter than the two-offset spans just before
            // this break.
            obj1 = new TimeZoneThreshold(5244483600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // 5264438400 - 5244483600 = 19954800.
            obj1 = new TimeZoneThreshold(5264438400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5264442000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5276538000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5295888000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5295891600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5307382800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5327337600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5327341200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5339437200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5359392000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5359395600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5371491600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5392051200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5392054800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5404150800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5422896000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5422899600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 5433786000 - 5422899600 = 10886400.
            obj1 = new TimeZoneThreshold(5433786000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // 5454345600 - 5433786000 = 20559600.
            obj1 = new TimeZoneThreshold(5454345600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5454349200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5465235600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5485795200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5485798800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5496685200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5517244800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5517248400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5528739600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5549299200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5549302800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5560189200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5580748800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5580752400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5591638800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5612198400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5612202000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5623088400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5643648000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5643651600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5654538000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5675097600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5675101200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // 5686592400 - 5675101200 = 11491200, the same span as before 5244483600.
            obj1 = new TimeZoneThreshold(5686592400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5707152000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5707155600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5718042000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5738601600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5738605200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5749491600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5770051200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5770054800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5780941200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5801500800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5801504400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5812390800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5832950400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5832954000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5843840400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5864400000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5864403600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5875894800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5896454400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5896458000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5907344400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5927904000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5927907600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5938794000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5959353600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5959357200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5970243600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(5990803200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(5990806800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(6001693200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(6022252800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(6022256400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(6033747600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(6054307200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(6054310800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(6065197200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(6085756800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(6085760400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(6096646800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(6117206400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(6117210000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(6128096400, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(6148656000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(6148659600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(6159546000, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            obj1 = new TimeZoneThreshold(6180105600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(6180109200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(6190995600, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            // 6211555200 - 6190995600 = 20559600, the same span as before 5454345600. The usual
            // two-offset entry follows 3600 later.
            obj1 = new TimeZoneThreshold(6211555200, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "CDT4"));
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            obj1 = new TimeZoneThreshold(6211558800, offsets);
            temp.Add(obj1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CST5"));
            // Last entry: CST5 alone at 6216825600, which is 6216825600 - 6211558800 = 5266800
            // after the final two-offset entry. That is shorter than, for example, the 10886400
            // before 5433786000. No CDT4 entry follows, so the table ends on a single -18000
            // offset.
            obj1 = new TimeZoneThreshold(6216825600, offsets);
            temp.Add(obj1);

            // ReadOnlyCollection wraps temp without copying it. Because no other reference to temp
            // survives this method, the result cannot change after return. Indexing it from 0
            // yields the entries in the ascending order they were appended.
            return new ReadOnlyCollection<ITimeZoneThreshold>(temp);
        }

        #endregion Time Conversion
    }
}
