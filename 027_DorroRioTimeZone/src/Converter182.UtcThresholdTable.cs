/*
 * Builds the fixed threshold table for Converter182. One static method creates 210
 * TimeZoneThreshold entries and returns them wrapped in a ReadOnlyCollection. Each entry pairs a
 * long threshold value with a list that holds exactly one TimeZoneOffset, made of a negative
 * whole-number offset and a label. Threshold values rise from each entry to the next, from
 * 1357012900 to 6216840000, so index order in the returned collection is also value order. The
 * early entries move between several offsets and labels; the long tail alternates between -14400
 * and -10800, which differ by 3600.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter182 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        #region Private Methods
        /// <summary>
        /// Takes no input and fills one local list from top to bottom; all values are literals, and
        /// no field is read or written here. Position in the list matters because entries are added
        /// in ascending threshold order and the returned collection keeps that insertion order. To
        /// add, remove or edit an entry, keep that order: place a new threshold between the two
        /// neighbours whose values bracket it, and give it its own freshly built offset list like
        /// the others.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Starts empty and only grows, one Add per entry, so its final Count of 210 equals the
            // number of entries written below; nothing is removed or reordered after an Add.
            var list = new List<ITimeZoneThreshold>();

            // Every entry is built the same way: a new offset list, one offset added to it, a
            // threshold built from a value and that list, then the threshold appended. A new List
            // is assigned before every entry rather than clearing and refilling one. If one list
            // were reused, any threshold that kept the reference would see later additions, unless
            // its constructor copies the list.
            var offsets = new List<ITimeZoneOffset>();
            // The offset -14500 and the label "LMT" appear only in this first entry. It holds for
            // every value below the next threshold.
            offsets.Add(new TimeZoneOffset(-14500, "LMT"));
            // 1357012900 is the smallest value and the only one within int range (at most
            // 2147483647). Every later value is larger, and the last, 6216840000, is above uint's
            // range too, so the threshold argument needs a 64-bit long. The L suffix keeps each
            // literal of that type.
            var threshold = new TimeZoneThreshold(1357012900L, offsets);
            // The first Add places the smallest value at index 0; the ascending order of the
            // collection starts from here.
            list.Add(threshold);

            // The step from the first value is 2429926252 - 1357012900 = 1072913352, the widest
            // gap between any two neighbours in the table. -12652 and its partner -9052 are the
            // only offsets in the table that are not multiples of 100.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12652, "NST"));
            threshold = new TimeZoneThreshold(2429926252L, offsets);
            list.Add(threshold);

            // This entry repeats the offset and label of the one before it, so consecutive entries
            // do not always differ in offset. A pass that looks only for offset changes would see
            // none at 2438832652, but the entry still splits the range at that value.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12652, "NST"));
            threshold = new TimeZoneThreshold(2438832652L, offsets);
            list.Add(threshold);

            // -9052 with "NDT" sits 3600 above -12652: -9052 - (-12652) = 3600. The same
            // difference of 3600 separates the later -12600/-9000 pair and the -14400/-10800 pair.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9052, "NDT"));
            threshold = new TimeZoneThreshold(2455763452L, offsets);
            list.Add(threshold);

            // Back to -12652, 2461462252 - 2455763452 = 5698800 after the only -9052 entry. That
            // entry is itself 2455763452 - 2438832652 = 16930800 above its predecessor.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12652, "NST"));
            threshold = new TimeZoneThreshold(2461462252L, offsets);
            list.Add(threshold);

            // Same offset and label as the previous entry again, after a gap of 2973987052 -
            // 2461462252 = 512524800. It is the last entry that uses -12652.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12652, "NST"));
            threshold = new TimeZoneThreshold(2973987052L, offsets);
            list.Add(threshold);

            // The label stays "NST" but the offset moves from -12652 to -12600, a change of 52,
            // after a gap of 2997919800 - 2973987052 = 23932748. From here the label alone does
            // not identify an offset, since "NST" is paired with two different values in the
            // table.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(2997919800L, offsets);
            list.Add(threshold);

            // A plain repeat of -12600 "NST". As with the earlier repeat, the split point is kept
            // even though the offset does not change across it.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3009238200L, offsets);
            list.Add(threshold);

            // From here -9000 "NDT" and -12600 "NST" alternate. For example, 3021935400 -
            // 3009238200 = 12697200 and 3040687800 - 3021935400 = 18752400 add up to 31449600, and
            // the same two-step total shows up in examples from the later -14400/-10800 stretch.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3021935400L, offsets);
            list.Add(threshold);

            // Each -12600 entry in this run follows a -9000 entry and is followed by one, up to
            // the break before the "NWT2H" entry.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3040687800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3053385000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3072137400L, offsets);
            list.Add(threshold);

            // The -9000 entries in this run all carry "NDT" and the -12600 entries all carry
            // "NST". Changing one offset without its label, or one label without its offset,
            // breaks that pairing.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3084834600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3104191800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3116284200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3135641400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3148338600L, offsets);
            list.Add(threshold);

            // The gaps in this run are not all equal, so every value has to stay as its own
            // literal: no fixed step could produce them.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3167091000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3179788200L, offsets);
            list.Add(threshold);

            // This is the last -12600 "NST" entry before the run breaks. The next entry comes
            // 3301513200 - 3198540600 = 102972600 later, several times the usual spacing.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3198540600L, offsets);
            list.Add(threshold);

            // -9000 with label "NWT2H": the same offset that "NDT" uses, under a label that
            // appears only here.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NWT2H"));
            threshold = new TimeZoneThreshold(3301513200L, offsets);
            list.Add(threshold);

            // "NPT2H" keeps -9000, so this entry changes only the label, not the offset. Its value
            // is 3305507400 - 3301513200 = 3994200 above the previous one.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NPT2H"));
            threshold = new TimeZoneThreshold(3305507400L, offsets);
            list.Add(threshold);

            // Returns to -12600 "NST" 3313539000 - 3305507400 = 8031600 later. The next entry
            // repeats -12600 "NST" before the alternation with -9000 "NDT" resumes.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3313539000L, offsets);
            list.Add(threshold);

            // A second consecutive -12600 "NST"; as with the other repeats, it adds a boundary
            // without an offset change.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3324864600L, offsets);
            list.Add(threshold);

            // The -9000 "NDT" and -12600 "NST" alternation resumes and runs without repeats up to
            // the switch to -14400.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3337561800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3356314200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3369011400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3387763800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3400461000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3419213400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3431910600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3451267800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3463965000L, offsets);
            list.Add(threshold);

            // Spacing shifts within the run: 3481507800 - 3463965000 = 17542800 and 3494809800 -
            // 3481507800 = 13302000, a two-step total of 30844800 rather than 31449600. So totals
            // are not fixed across the table either.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3481507800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3494809800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3512957400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3526259400L, offsets);
            list.Add(threshold);

            // The alternation keeps strict order here: every "NST" entry is followed by an "NDT"
            // entry and the reverse.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3544407000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3557709000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3575856600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3589158600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3607306200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3620608200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3639360600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3652662600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3670810200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3684112200L, offsets);
            list.Add(threshold);

            // Neighbouring values in this stretch keep rising, so a search by value over the list
            // ordered by index stays valid.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3702259800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3715561800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3733709400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3747011400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3765159000L, offsets);
            list.Add(threshold);

            // 3781485000 - 3765159000 = 16326000, and the next step is 3797213400 - 3781485000 =
            // 15728400, so the split between the two halves of a cycle varies from pair to pair.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3781485000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3797213400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3812934600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3828663000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3844384200L, offsets);
            list.Add(threshold);

            // The alternation continues unchanged in offset and label up to the last -12600 entry.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3860112600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3875833800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3891562200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3907283400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3923011800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-9000, "NDT"));
            threshold = new TimeZoneThreshold(3939337800L, offsets);
            list.Add(threshold);

            // The last -12600 "NST" entry. The next one sits only 3954463200 - 3951005400 =
            // 3457800 later and moves to -14400 "AST", a drop of 1800 rather than the 3600 steps
            // between alternating partners.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NST"));
            threshold = new TimeZoneThreshold(3951005400L, offsets);
            list.Add(threshold);

            // -14400 "AST" starts the long tail in which it alternates with -10800 "ADT"; -10800 -
            // (-14400) = 3600.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(3954463200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(3970789200L, offsets);
            list.Add(threshold);

            // Worked example of the tail's spacing: 3986517600 - 3970789200 = 15728400 and
            // 4002238800 - 3986517600 = 15721200, which add up to the same 31449600 as the earlier
            // -12600/-9000 example.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(3986517600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4002238800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4017967200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4033688400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4049416800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4065138000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4080866400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4096587600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4112316000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4128642000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4144370400L, offsets);
            list.Add(threshold);

            // In this stretch every "AST" entry carries -14400 and every "ADT" entry -10800; the
            // pairing of label and offset has no exceptions here.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4160091600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4175820000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4191541200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4207269600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4222990800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4238719200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4254440400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4270168800L, offsets);
            list.Add(threshold);

            // 4286494800 - 4270168800 = 16326000 and 4301618400 - 4286494800 = 15123600, so the
            // two steps of a cycle can differ by more than a million, and the values cannot be
            // rebuilt from one fixed step.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4286494800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4301618400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4317944400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4333672800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4349394000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4365122400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4380843600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4396572000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4412293200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4428021600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4443742800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4459471200L, offsets);
            list.Add(threshold);

            // The alternation continues; each threshold value stays above its predecessor.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4475797200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4490920800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4507246800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4522975200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4538696400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4554424800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4570146000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4585874400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4601595600L, offsets);
            list.Add(threshold);

            // The step in from the previous entry is 4615502460 - 4601595600 = 13906860, and the
            // values here no longer end in two zeros. They are kept exactly as written like all
            // the others.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4615502460L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4633038060L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4646952060L, offsets);
            list.Add(threshold);

            // -7200 with "ADDT2" is the only entry whose offset sits 7200 above -14400 rather than
            // 3600. It takes the place of a -10800 entry for one cycle: it comes 4665088860 -
            // 4646952060 = 18136800 after the preceding -14400 entry and 13312800 before the next
            // one.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "ADDT2"));
            threshold = new TimeZoneThreshold(4665088860L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4678401660L, offsets);
            list.Add(threshold);

            // Back to -10800 "ADT"; from here the -14400/-10800 alternation resumes with the usual
            // 3600 difference.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4696542060L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4709851260L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4727991660L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4741905660L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4759441260L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4773355260L, offsets);
            list.Add(threshold);

            // The alternation holds through this part, with values rising at each step.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4790890860L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4804804860L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4822945260L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4836254460L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4854394860L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4867704060L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4885844460L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4899758460L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4917294060L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4931208060L, offsets);
            list.Add(threshold);

            // Entries here keep the same one-offset shape as every other entry, so each
            // threshold's list has Count 1.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4948743660L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4962657660L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(4980193260L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(4994107260L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5012247660L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5025556860L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5043697260L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5057006460L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5075146860L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5089060860L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5106596460L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5120510460L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5138046060L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5151960060L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5170100460L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5183409660L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5201550060L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5214859260L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5232999660L, offsets);
            list.Add(threshold);

            // 5244494460 - 5232999660 = 11494800 and 5265054060 - 5244494460 = 20559600. The two
            // steps of a cycle are more uneven here than earlier, yet their order is unchanged.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5244494460L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5265054060L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5275944060L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5296503660L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5307393660L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5327953260L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5339448060L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5360007660L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5370897660L, offsets);
            list.Add(threshold);

            // This -10800 "ADT" entry and the next share offset and label and lie 5391464400 -
            // 5391025200 = 439200 apart, the closest pair of neighbours in the table.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5391025200L, offsets);
            list.Add(threshold);

            // Because this entry repeats its predecessor, a rule such as "every other entry is
            // -10800" does not hold across this point; only the stored offsets tell which applies.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5391464400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5402354400L, offsets);
            list.Add(threshold);

            // Worked example after the repeat: 5422914000 - 5402354400 = 20559600 and 5433804000 -
            // 5422914000 = 10890000, which again add up to 31449600.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5422914000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5433804000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5454363600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5465253600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5485813200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5496703200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5517262800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5528757600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5549317200L, offsets);
            list.Add(threshold);

            // The -14400 and -10800 alternation runs on without repeats from here to the end of
            // the table.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5560207200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5580766800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5591656800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5612216400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5623106400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5643666000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5654556000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5675115600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5686610400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5707170000L, offsets);
            list.Add(threshold);

            // Values keep rising at each step, so the ascending order that index lookups rely on
            // still holds here.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5718060000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5738619600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5749509600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5770069200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5780959200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5801518800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5812408800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5832968400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5843858400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5864418000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5875912800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5896472400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5907362400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5927922000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5938812000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5959371600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(5970261600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(5990821200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(6001711200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(6022270800L, offsets);
            list.Add(threshold);

            // 6022270800 - 6001711200 = 20559600 and 6033765600 - 6022270800 = 11494800. The
            // uneven split seen earlier appears again, with the longer step first.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(6033765600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(6054325200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(6065215200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(6085774800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(6096664800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(6117224400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(6128114400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(6148674000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(6159564000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(6180123600L, offsets);
            list.Add(threshold);

            // Apart from the final entry, each -10800 to -14400 step at the end of the table is
            // 10890000, for example 6191013600 - 6180123600.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(6191013600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            threshold = new TimeZoneThreshold(6211573200L, offsets);
            list.Add(threshold);

            // The final entry, -14400 "AST" at 6216840000, holds the largest value. It follows the
            // last -10800 entry by only 6216840000 - 6211573200 = 5266800, against 10890000 for
            // the earlier -10800 to -14400 steps, so it stands outside the alternating spacing.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(6216840000L, offsets);
            list.Add(threshold);

            // ReadOnlyCollection wraps the list rather than copying it. Since list is a local that
            // is not handed anywhere else, nothing can add to or remove from it afterwards, so the
            // 210 entries, at indexes 0 to 209, stay fixed for whoever receives the collection.
            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }
        #endregion
    }
}
