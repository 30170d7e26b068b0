/*
 * Builds a fixed, ordered table of time zone thresholds for Converter173 and returns it as a
 * read-only collection. The single method creates a new TimeZoneThreshold for each entry, pairing
 * a large integer threshold value with a list that holds one TimeZoneOffset, itself a number and a
 * label such as "CET" or "CEST". Entries are appended in the order they are written, and callers
 * see them in that order, with threshold values rising from the first entry to the last. Each call
 * allocates new lists, offset objects and threshold objects, so two calls never hand back the same
 * instances.
 */
using DorroRio;
using System;

namespace DorroRio.TimeZone
{
	internal sealed partial class Converter173 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		/// <summary>
		/// Takes no input and has no branches, so every call yields the same entries in the same
		/// order. Being static, it reads no instance state of Converter173 and can run before any
		/// instance exists. The threshold literals span three C# integer types, int, uint and long,
		/// so the TimeZoneThreshold constructor must accept a value as wide as long, or the later
		/// entries will not compile.
		/// </summary>
		private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			// Collects the thresholds in insertion order. The list never leaves the method on its
			// own; it is returned only inside the read-only wrapper at the end, so no caller can
			// append to it, remove from it or reorder it.
			var result = new System.Collections.Generic.List<ITimeZoneThreshold>();
			// Holds the offsets for the entry being built. Every entry in this table puts exactly
			// one offset into its list, although the list type would allow several.
			var offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();

			// The table opens with the number 5040 labelled "LMT". The next entry keeps 5040 but
			// changes the label to "WMT", so neighbouring entries can differ only in their label.
			offsets.Add(new TimeZoneOffset(5040, "LMT"));
			// The local is typed as the interface so that it can be reassigned for every later
			// entry. The literal 1230762960 is below int.MaxValue (2147483647), so C# types it as
			// int.
			ITimeZoneThreshold threshold = new TimeZoneThreshold(1230762960, offsets);
			// Each threshold is appended right after it is built, which keeps result in the same
			// order as the blocks below. Moving a block therefore moves that entry's position in
			// the returned collection.
			result.Add(threshold);

			// A new list is created here instead of clearing the previous one, because the
			// previous threshold received that list. If TimeZoneThreshold keeps the reference it
			// is given rather than copying it, clearing or refilling the list would also change
			// the earlier entry.
			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(5040, "WMT"));
			// 2353876560 exceeds int.MaxValue (2147483647) but fits in uint, whose maximum is
			// 4294967295, so C# types this literal as uint. Narrowing the constructor's parameter
			// to int would stop this line from compiling.
			threshold = new TimeZoneThreshold(2353876560, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			// This is the first entry with 3600 and the label "CET". From here the table mostly
			// alternates between this pair and 7200 with "CEST", with the exceptions noted below.
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(2377202400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// The steps between neighbouring thresholds are uneven. 2390425200 minus 2377202400 is
			// 13222800, while the next step, to 2407453200, is 17028000. Code that walks the table
			// must read each value rather than assume a fixed spacing.
			threshold = new TimeZoneThreshold(2390425200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(2407453200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(2420758800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// Each threshold literal in this method is larger than the one before it; here
			// 2438902800 follows 2420758800. The method neither sorts nor checks this, so a value
			// inserted out of place lands in result exactly where it is written.
			threshold = new TimeZoneThreshold(2438902800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(2452208400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			// The number 7200 appears here with the label "EET-2" instead of "CEST". Offsets with
			// the same number can carry different labels, so comparing the number alone cannot
			// tell this entry from a "CEST" one.
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(2470435200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			// The number 10800 occurs only in this entry, paired with "EEST-3". It is the largest
			// offset number in the table, above the 7200 shared by "CEST" and "EET-2".
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(2483740800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			// The number drops back to 7200, and the entry keeps the "EET-2" label rather than
			// returning to "CEST".
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(2569183200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// The gap before this entry is wide: 3139174800 minus 2569183200 is 569991600. Between
			// the "EET-2" and "EEST-3" entries above, the gap is only 13305600. Code that treats
			// the table as evenly spaced would misplace this entry.
			threshold = new TimeZoneThreshold(3139174800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// From here the alternation of 3600 "CET" and 7200 "CEST" resumes. It runs to the end
			// of the method, apart from the repeated entries noted further down.
			threshold = new TimeZoneThreshold(3213651600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3226352400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3242682000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3258406800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3274034400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// Two "CEST" entries with 7200 follow each other here. 3274300800 minus 3274034400 is
			// only 266400, far below the usual steps. Consecutive entries do not always change the
			// offset, and removing one of the pair would reduce the number of entries returned.
			threshold = new TimeZoneThreshold(3274300800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// After the repeated "CEST" pair, the alternation resumes with "CET" at 3292182000.
			threshold = new TimeZoneThreshold(3292182000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3308248800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3322422000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3337635600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3355693200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// The steps keep varying in this run. 3368998800 minus 3355693200 is 13305600, while
			// 3355693200 minus 3337635600 is 18057600, so no single interval describes the
			// spacing.
			threshold = new TimeZoneThreshold(3368998800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3385933200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3400448400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3416778000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3431898000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// Another wide gap: 3673814400 minus 3431898000 is 241916400. The labels still
			// alternate across it, "CEST" before and "CET" here, so the jump shows only in the
			// threshold values.
			threshold = new TimeZoneThreshold(3673814400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3684096000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3699820800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3715545600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3736713600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3747600000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3763324800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// The steps differ from the earlier block. 3779049600 minus 3763324800 is 15724800,
			// and the next step, 3799612800 minus 3779049600, is 20563200.
			threshold = new TimeZoneThreshold(3779049600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3799612800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3810499200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3831062400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3841948800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3862512000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3873398400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3894566400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3904848000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// 4291830000 comes 386982000 after 3904848000. It is still below uint's maximum of
			// 4294967295, so it is the last literal in the table that C# types as uint.
			threshold = new TimeZoneThreshold(4291830000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// 4299782400 is above 4294967295, so from this entry on every literal is typed long.
			// It is also a second "CET" with 3600 straight after the previous one, 7952400 later,
			// so the alternation pauses here as it did for the "CEST" pair above.
			threshold = new TimeZoneThreshold(4299782400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// The alternation restarts with "CEST". From here to the final entry it holds except
			// for one more repeated pair.
			threshold = new TimeZoneThreshold(4314902400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4331232000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4346956800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4362681600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4378406400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4394736000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4409856000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// Steps in this stretch are often 15724800, as from 4425580800 to 4441305600. But
			// 4409856000 minus 4394736000 is 15120000, so even within one stretch the interval is
			// not constant.
			threshold = new TimeZoneThreshold(4425580800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4441305600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4457030400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4472755200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4488480000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4504204800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4519929600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4536259200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// Between entries with the same label the distance is usually 31449600, for example
			// "CET" at 4488480000 to 4519929600. The next "CET", at 4551984000, comes 32054400
			// later instead. Adding one fixed interval would drift away from these values.
			threshold = new TimeZoneThreshold(4551984000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4567708800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4583433600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4599158400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4614883200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4630608000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// 4638898800 is only 8290800 after the preceding "CEST" at 4630608000, shorter than
			// the surrounding steps.
			threshold = new TimeZoneThreshold(4638898800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// This is the last place where neighbouring entries share both number and label: "CET"
			// at 4638898800 and again at 4646336400, 7437600 apart. Callers of the returned
			// collection see both entries.
			threshold = new TimeZoneThreshold(4646336400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// Here both steps of a cycle have the same length. 4677786000 minus 4662061200 is
			// 15724800, and 4693510800 minus 4677786000 is also 15724800.
			threshold = new TimeZoneThreshold(4662061200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4677786000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4693510800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4709235600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// 4725565200 minus 4709235600 is 16329600, longer than the 15724800 step just before
			// it, so the spacing here is not fully regular.
			threshold = new TimeZoneThreshold(4725565200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4741290000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4757014800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4772739600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4788464400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4804189200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4819914000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4835638800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4851363600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4867088400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4882813200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4899142800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// 4917286800 minus 4899142800 is 18144000, while the following step, to 4930592400, is
			// 13305600. Steps in this part of the table come in uneven pairs like this.
			threshold = new TimeZoneThreshold(4917286800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4930592400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4948736400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4962042000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(4980186000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(4993491600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// The step from "CET" to "CEST" grows again here. 5012240400 minus 4993491600 is
			// 18748800, while the step to the next "CET", 5024941200, is 12700800.
			threshold = new TimeZoneThreshold(5012240400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5024941200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5043690000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5056390800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5075139600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5088445200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5106589200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5119894800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5138038800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5151344400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5170093200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5182794000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5201542800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5214243600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5232992400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5245693200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5264442000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5277747600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// The same uneven pair reappears: 5295891600 minus 5277747600 is 18144000, and the
			// step to 5309197200 is 13305600. Entries here are written out in full, like every
			// other entry.
			threshold = new TimeZoneThreshold(5295891600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5309197200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5327341200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5340646800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5359395600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5372096400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5390845200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5403546000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5422294800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5435600400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5453744400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5467050000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5485194000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5498499600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5516643600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5529949200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5548698000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5561398800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// 5580147600 minus 5561398800 is 18748800, and the step to 5592848400 is 12700800.
			// These are the same lengths as near 5012240400, but they do not recur at regular
			// positions.
			threshold = new TimeZoneThreshold(5580147600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5592848400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5611597200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5624902800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5643046800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5656352400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5674496400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5687802000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5706550800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5719251600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5738000400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5750701200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5769450000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5782755600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5800899600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5814205200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5832349200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5845654800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// 5863798800 minus 5845654800 is 18144000, and 5877104400 minus 5863798800 is
			// 13305600. Values still rise strictly from one entry to the next.
			threshold = new TimeZoneThreshold(5863798800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5877104400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5895853200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5908554000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5927302800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5940003600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5958752400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(5972058000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(5990202000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6003507600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6021651600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6034957200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6053706000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6066406800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6085155600, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6097856400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6116605200, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6129306000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// 6148054800 minus 6129306000 is 18748800, while the step to 6161360400 is 13305600.
			// This pairing differs from the 18748800 and 12700800 seen around 5580147600.
			threshold = new TimeZoneThreshold(6148054800, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6161360400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(6179504400, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(6192810000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// This is the last "CEST" entry, 18144000 after the "CET" at 6192810000.
			threshold = new TimeZoneThreshold(6210954000, offsets);
			result.Add(threshold);

			offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// This is the final entry, "CET" with 3600. 6216822000 minus 6210954000 is 5868000,
			// much shorter than the steps before it. The method adds nothing after it, so the
			// returned collection ends on this threshold.
			threshold = new TimeZoneThreshold(6216822000, offsets);
			result.Add(threshold);

			// ReadOnlyCollection wraps result rather than exposing it, so callers cannot add,
			// remove or replace entries through the returned object. Since result is held nowhere
			// else, the set and order of entries cannot change once the method returns.
			return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(result);
		}
	}
}
