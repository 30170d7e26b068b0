/*
 * Builds the fixed table of thresholds for Converter159. The table is a sequence of ascending
 * numeric boundaries, and each boundary is paired with a one-element list holding a labelled
 * offset value. All construction is local: each entry gets a new offsets list and a new threshold
 * object, which is appended to a private working list. The finished list is returned inside a
 * ReadOnlyCollection, so callers can read it by index but cannot add, remove or replace entries.
 * The method takes no input and reads no shared state, so each call builds a new table of new
 * objects with the same contents.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter159 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Returns the whole table in one pass, 171 entries in statement order. Several literals
        /// below are larger than 4294967295 (uint.MaxValue), so the first parameter of the
        /// TimeZoneThreshold constructor cannot be int or uint; narrowing it to either stops this
        /// method compiling. Each first argument is larger than the one before it, from 1667430116
        /// up to 6216822000. A new entry placed by its value keeps that ascending order intact.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Working list owned only by this method. It leaves the method only through the
            // read-only wrapper at the end, so no caller can add, remove or reorder entries after
            // the method returns.
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            // First entry and the only one labelled LMT, with 3484 as its offset value. Every
            // offsets list in this method, this one included, holds exactly one element.
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3484, "LMT")};
            // 1667430116 is the only threshold literal in the table that fits in an int
            // (int.MaxValue is 2147483647). Each threshold is appended right after it is built, so
            // a threshold's position in the table matches the order of the statements here.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1667430116, offsets);
            thresholds.Add(threshold);

            // A new List is assigned to offsets instead of clearing and refilling the previous
            // one. The list already handed to the first threshold is therefore never touched by
            // later entries, whatever TimeZoneThreshold does with it. The CET value 3600 is 116
            // above the LMT value 3484.
            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // 2380057200 exceeds int.MaxValue but not uint.MaxValue, so C# types this literal as
            // uint. The earlier 1667430116 is an int literal, so the constructor parameter must
            // accept both implicitly.
            threshold = new TimeZoneThreshold(2380057200, offsets);
            thresholds.Add(threshold);

            // CEST entries carry 7200, exactly 3600 more than the CET value. That difference holds
            // for every CEST entry against every CET entry in the table.
            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            // Step from the previous boundary: 2390425200 − 2380057200 = 10368000.
            threshold = new TimeZoneThreshold(2390425200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // From here the labels alternate CET, CEST, CET and so on for a long stretch, so
            // consecutive entries usually carry different offset values. This boundary is 15724800
            // above the last.
            threshold = new TimeZoneThreshold(2406150000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(2421874800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // Step 2435785200 − 2421874800 = 13910400. The spacing between boundaries in this
            // early stretch varies from 12700800 to 18748800 rather than staying fixed.
            threshold = new TimeZoneThreshold(2435785200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            // Step 2453929200 − 2435785200 = 18144000, the same size that recurs between CET and
            // CEST entries in the last part of the table.
            threshold = new TimeZoneThreshold(2453929200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(2466630000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(2485378800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(2499894000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            // Last entry before the first wide gap. It is labelled CEST with 7200, and the next
            // boundary is 3138476400.
            threshold = new TimeZoneThreshold(2515618800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // 3138476400 − 2515618800 = 622857600, far wider than every step before it. The
            // ascending order still holds, and the CEST-then-CET alternation continues across the
            // gap.
            threshold = new TimeZoneThreshold(3138476400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            // 3213651600 − 3138476400 = 75175200, a second long step before the spacing returns to
            // the 12–18 million range.
            threshold = new TimeZoneThreshold(3213651600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // Step 3226352400 − 3213651600 = 12700800, the shortest step in this middle stretch.
            threshold = new TimeZoneThreshold(3226352400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            // Step 3242682000 − 3226352400 = 16329600. It is followed by three steps of exactly
            // 15724800 each, up to 3289856400.
            threshold = new TimeZoneThreshold(3242682000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(3258406800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(3274131600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(3289856400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            // Step 3304191600 − 3289856400 = 14335200, which breaks the run of 15724800 steps even
            // though the labels keep alternating.
            threshold = new TimeZoneThreshold(3304191600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // Step 3320010000 − 3304191600 = 15818400. This boundary and the ones below are still
            // strictly larger than their predecessors.
            threshold = new TimeZoneThreshold(3320010000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            // Step 3337549200 − 3320010000 = 17539200. The CET entry before it was therefore in
            // force over a longer span than the CEST entry after it, which reaches only
            // 3351452400.
            threshold = new TimeZoneThreshold(3337549200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(3351452400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(3368991600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(3381699600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            // Last CEST entry before the second wide gap. The next boundary, 3956857200, is
            // 556408800 later, and the alternation again continues across it with a CET entry.
            threshold = new TimeZoneThreshold(3400448400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // In this stretch, up to 4157647200, each step from a CET entry to the next CEST entry
            // is between 10278000 and 10886400. Each step from a CEST entry to the next CET entry
            // is between 20566800 and 21776400.
            threshold = new TimeZoneThreshold(3956857200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            // Example of the short step: 3967740000 − 3956857200 = 10882800.
            threshold = new TimeZoneThreshold(3967740000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // Example of the long step: 3988911600 − 3967740000 = 21171600.
            threshold = new TimeZoneThreshold(3988911600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(3999189600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(4020361200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4030639200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // Step 4052415600 − 4030639200 = 21776400, the longest step in this stretch.
            threshold = new TimeZoneThreshold(4052415600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4062693600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(4083865200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4094143200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // Step 4114710000 − 4094143200 = 20566800, the shortest of the long steps in this
            // stretch.
            threshold = new TimeZoneThreshold(4114710000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4125596400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(4146764400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4157647200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // 4173289200 − 4157647200 = 15642000. Here the steps leave the 10/21 million pattern
            // and return to the 12–18 million range.
            threshold = new TimeZoneThreshold(4173289200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4189014000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(4206639600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4219426800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // Steps from here to 4377196800 mostly alternate between about 18.1–18.7 million (CEST
            // to CET) and 13302000 (CET to CEST). For example, 4251398400 − 4238096400 = 13302000.
            threshold = new TimeZoneThreshold(4238096400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4251398400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(4269546000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4282848000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // 4300995600 is the first literal above uint.MaxValue (4294967295), so from here on C#
            // types the literals as long. This is why the constructor parameter has to accept long
            // values.
            threshold = new TimeZoneThreshold(4300995600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4314297600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(4332445200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4345747200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(4363894800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4377196800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // Step 4394221200 − 4377196800 = 17024400, followed by 4409251200 − 4394221200 =
            // 15030000 to the next CEST entry.
            threshold = new TimeZoneThreshold(4394221200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4409251200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // Step 4418060400 − 4409251200 = 8809200, one of the shortest steps in the table.
            threshold = new TimeZoneThreshold(4418060400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // Second CET entry in a row, again with value 3600. The label sequence does not
            // alternate here, and both boundaries are kept as separate thresholds. The step from
            // the previous boundary is 7524000.
            threshold = new TimeZoneThreshold(4425584400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            // From here the spacing is regular: most consecutive boundaries differ by exactly
            // 15724800, for example 4441309200 − 4425584400.
            threshold = new TimeZoneThreshold(4441309200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(4457034000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4472758800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(4488483600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4504208400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(4519933200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            // One of the occasional longer steps that break the 15724800 run: 4536262800 −
            // 4519933200 = 16329600. The next step returns to 15724800.
            threshold = new TimeZoneThreshold(4536262800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // 4551987600 − 4536262800 = 15724800, so the regular step resumes right after the
            // longer one.
            threshold = new TimeZoneThreshold(4551987600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4567712400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(4583437200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4599162000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(4614886800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4630611600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(4646336400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4662061200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(4677786000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4693510800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(4709235600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            // Another 16329600 step: 4725565200 − 4709235600. Steps of 15724800 then continue
            // until 4882813200.
            threshold = new TimeZoneThreshold(4725565200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(4741290000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4757014800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(4772739600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4788464400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(4804189200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4819914000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(4835638800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4851363600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(4867088400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4882813200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // Last step of the regular stretch: 4899142800 − 4882813200 = 16329600.
            threshold = new TimeZoneThreshold(4899142800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            // From here to 6210954000, each step from a CET entry to the next CEST entry is either
            // 18144000 or 18748800. Each step from a CEST entry to the next CET entry is either
            // 13305600 or 12700800. Both pairs of sizes differ by 604800.
            threshold = new TimeZoneThreshold(4917286800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // Example of the shorter step: 4930592400 − 4917286800 = 13305600.
            threshold = new TimeZoneThreshold(4930592400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4948736400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(4962042000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(4980186000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(4993491600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            // Example of the other sizes: 5012240400 − 4993491600 = 18748800, and the next step,
            // to 5024941200, is 12700800.
            threshold = new TimeZoneThreshold(5012240400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5024941200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5043690000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5056390800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5075139600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // An 18748800 step into a CEST entry can be followed by a 13305600 step out of it
            // (5088445200 − 5075139600), so the two sizes are not fixed pairs.
            threshold = new TimeZoneThreshold(5088445200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5106589200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5119894800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5138038800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5151344400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5170093200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5182794000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5201542800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5214243600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5232992400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5245693200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5264442000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5277747600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5295891600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // Step 5309197200 − 5295891600 = 13305600. These boundaries still rise strictly, which
            // keeps the whole table ascending.
            threshold = new TimeZoneThreshold(5309197200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5327341200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5340646800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5359395600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5372096400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5390845200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5403546000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5422294800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5435600400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5453744400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5467050000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5485194000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5498499600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5516643600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5529949200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            // Step 5548698000 − 5529949200 = 18748800.
            threshold = new TimeZoneThreshold(5548698000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5561398800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5580147600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5592848400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5611597200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5624902800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5643046800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5656352400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5674496400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // Step 5687802000 − 5674496400 = 13305600.
            threshold = new TimeZoneThreshold(5687802000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5706550800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5719251600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5738000400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5750701200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5769450000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5782755600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5800899600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5814205200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5832349200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // Step 5845654800 − 5832349200 = 13305600, then 18144000 to 5863798800.
            threshold = new TimeZoneThreshold(5845654800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5863798800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5877104400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5895853200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5908554000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5927302800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(5940003600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5958752400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // Step 5972058000 − 5958752400 = 13305600 after three consecutive CEST steps of
            // 18748800.
            threshold = new TimeZoneThreshold(5972058000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(5990202000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(6003507600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(6021651600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(6034957200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(6053706000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(6066406800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(6085155600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // Step 6097856400 − 6085155600 = 12700800.
            threshold = new TimeZoneThreshold(6097856400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(6116605200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(6129306000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(6148054800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(6161360400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            threshold = new TimeZoneThreshold(6179504400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            threshold = new TimeZoneThreshold(6192810000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
            // Last CEST entry, at 6210954000, 18144000 after the CET boundary before it.
            threshold = new TimeZoneThreshold(6210954000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
            // Final entry, labelled CET. 6216822000 − 6210954000 = 5868000, the smallest step
            // anywhere in the table. No later boundary follows it.
            threshold = new TimeZoneThreshold(6216822000, offsets);
            thresholds.Add(threshold);
            // ReadOnlyCollection wraps the list rather than copying it. Since the thresholds list
            // is never exposed elsewhere, the table's contents and order are fixed from here on,
            // with Count equal to 171. Casting the result to IList<T> and calling Add or Remove
            // throws NotSupportedException.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }
    }
}
