/*
 * Converts DateTime values between universal time and the America/Montevideo wall clock by walking
 * hard-coded, ascending tick cut-offs, and exposes the same offset history as cached threshold
 * lists. UtcToLocal subtracts the offset in force at a UTC instant and marks the result
 * Unspecified. LocalToUtc adds an offset back and marks the result Utc. GetNextDSTChange returns
 * the next UTC cut-off, and sends non-UTC input through LocalToUtc first. The UTC list, the local
 * list and the info object are each built on first request under their own lock, so no call order
 * is needed. The tick tables and the second-based threshold lists describe the same instants, so
 * editing one means editing the others.
 */
#pragma warning disable 1591
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 693

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
	/// <summary>
	/// Time converter for "89, America/Montevideo" <br />
	/// Generated on Friday, December 13, 2019
	/// Source: Olson database version TZ-VERSION=tzdata2013e TZCODE-VERSION=tzcode2013e TZDATA-VERSION=2013e API-VERSION=2014-07-18
	/// </summary>
	internal sealed class Converter89 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		/// <summary>
		/// Lock taken only by GetUtcThresholds. Each cache has its own lock object, so a thread
		/// building the UTC list does not hold up a thread that wants the local list or the info
		/// object.
		/// </summary>
		private readonly object _lockUtcObj = new object();
		/// <summary>
		/// Lock taken only by GetLocalThresholds while _localThresholds is first built; it is
		/// separate from the UTC lock for the same reason.
		/// </summary>
		private readonly object _lockLocalObj = new object();
		/// <summary>
		/// Lock taken only by the ThresholdInfo getter while _infoObj is first created.
		/// </summary>
		private readonly object _lockInfoObj = new object();
		/// <summary>
		/// Cache for the UTC threshold list. Null means it has not been built yet; once set, later
		/// calls to GetUtcThresholds return this same instance.
		/// </summary>
		private IReadOnlyList<ITimeZoneThreshold> _utcThresholds = null;
		/// <summary>
		/// Cache for the local threshold list, filled on the first GetLocalThresholds call and
		/// returned as-is afterwards.
		/// </summary>
		private IReadOnlyList<ITimeZoneThreshold> _localThresholds = null;
		/// <summary>
		/// Cache for the info object built from this converter. It stays null until the
		/// ThresholdInfo getter first runs.
		/// </summary>
		private TimeZoneThresholdInfo _infoObj = null;
		/// <summary>
		/// The timezone id used by Epic for this time zone
		/// </summary>
		public string TimeZoneId { get { return "89"; } }

		/// <summary>
		/// The timezone location name is the Unicode CLDR implementation for fallback timezone names in English (http://www.unicode.org/repos/cldr-tmp/trunk/diff/supplemental/zone_tzid.html)
		/// </summary>
		public string TimeZoneName { get { return "America/Montevideo"; } }

		/// <summary>
		/// Maps a UTC instant to wall-clock time by finding the band its ticks fall in and
		/// subtracting that band's offset. Ticks are 100 ns, so 134840000000 is 13484 s,
		/// 126000000000 is 12600 s (3.5 h), 108000000000 is 3 h, 90000000000 is 2.5 h and
		/// 72000000000 is 2 h. The search has two levels: the first outer bound that is true picks
		/// a block, then the first inner bound that is true returns. Bounds must therefore stay in
		/// ascending order, or values will reach the wrong band.
		/// </summary>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
		{
			// The Kind of the argument is never read. The raw tick count is taken as universal
			// time, so a value marked Local or Unspecified is converted as though it were already
			// UTC.
			long utcLong = utc.Ticks;
			// Outer bounds split the table into blocks of ten bands. A lookup costs the outer
			// tests plus at most ten inner ones, instead of a scan over the whole table. An outer
			// bound is the upper end of its block's last band, and the closing return of the block
			// covers the span just below that bound.
			if(utcLong < 610073100000000000L)
			{
				// Instants before the first listed change use the oldest offset, 13484 seconds
				// behind universal time. A result below zero ticks is clamped to DateTime.MinValue.
				if(utcLong < 598789286840000000L) return new DateTime(Math.Max(utcLong - 134840000000, 0L), DateTimeKind.Unspecified);
				// The band starting at 598789286840000000 keeps the same 13484 s offset, so the
				// local clock does not move at this cut-off. No clamp is needed:
				// 598789286840000000 − 134840000000 = 598789152000000000, which is well above zero
				// and is also the first local bound in LocalToUtc.
				if(utcLong < 605681414840000000L) return new DateTime(utcLong - 134840000000, DateTimeKind.Unspecified);
				// From 605681414840000000 the offset drops to 12600 s. Just before this cut-off
				// the local result is 605681414840000000 − 134840000000 = 605681280000000000; at
				// the cut-off it is 605681414840000000 − 126000000000 = 605681288840000000. Local
				// readings therefore jump forward by 884 s, and the values in between are never
				// produced by this method.
				if(utcLong < 606760542000000000L) return new DateTime(utcLong - 126000000000, DateTimeKind.Unspecified);
				// From here to the end of the block the bands alternate between 3 h and 3.5 h. At
				// 606760542000000000 the switch from 3.5 h to 3 h moves the local result from
				// 606760416000000000 to 606760434000000000, which skips 1800 s of local time.
				// 606760434000000000 reappears as a bound in LocalToUtc.
				if(utcLong < 606917772000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				// Going back from 3 h to 3.5 h at 606917772000000000 makes local time repeat. The
				// last instant before the cut-off gives nearly 606917664000000000, while the
				// cut-off itself gives 606917772000000000 − 126000000000 = 606917646000000000.
				// Local readings from 606917646000000000 to 606917664000000000 therefore come out
				// twice, and LocalToUtc lists both numbers as separate bounds.
				if(utcLong < 607075902000000000L) return new DateTime(utcLong - 126000000000, DateTimeKind.Unspecified);
				if(utcLong < 607233132000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 607391262000000000L) return new DateTime(utcLong - 126000000000, DateTimeKind.Unspecified);
				if(utcLong < 607548492000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				// A long 3.5 h band. No cut-off falls between 607548492000000000 and
				// 609940062000000000, so the whole span converts with the same subtraction.
				if(utcLong < 609940062000000000L) return new DateTime(utcLong - 126000000000, DateTimeKind.Unspecified);
				// Block tail covering 609940062000000000 up to, but not including, the outer bound
				// 610073100000000000. At the bound itself the first line of the next block applies
				// and gives 3.5 h.
				return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
			}
			// This block continues the alternation of 3.5 h and 3 h. Worked case: utc
			// 610300000000000000 passes this outer test and fails the first inner test
			// (610254558000000000). It then passes the second inner test, so it becomes
			// 610300000000000000 − 108000000000 = 610299892000000000.
			if(utcLong < 611645580000000000L)
			{
				if(utcLong < 610254558000000000L) return new DateTime(utcLong - 126000000000, DateTimeKind.Unspecified);
				if(utcLong < 610387596000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 610569054000000000L) return new DateTime(utcLong - 126000000000, DateTimeKind.Unspecified);
				if(utcLong < 610702092000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 610889598000000000L) return new DateTime(utcLong - 126000000000, DateTimeKind.Unspecified);
				if(utcLong < 611016588000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 611204094000000000L) return new DateTime(utcLong - 126000000000, DateTimeKind.Unspecified);
				if(utcLong < 611331084000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 611518590000000000L) return new DateTime(utcLong - 126000000000, DateTimeKind.Unspecified);
				return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
			}
			// This block holds the first 2 h bands (72000000000 ticks) alongside the 3.5 h and 3 h
			// ones. Because the steps between these offsets differ, the jumps and repeats in local
			// time here are 30 minutes, one hour or 1.5 hours wide.
			if(utcLong < 618159240000000000L)
			{
				if(utcLong < 611833086000000000L) return new DateTime(utcLong - 126000000000, DateTimeKind.Unspecified);
				if(utcLong < 611966124000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 612147582000000000L) return new DateTime(utcLong - 126000000000, DateTimeKind.Unspecified);
				if(utcLong < 612280620000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 612387774000000000L) return new DateTime(utcLong - 126000000000, DateTimeKind.Unspecified);
				if(utcLong < 612519948000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 612819774000000000L) return new DateTime(utcLong - 126000000000, DateTimeKind.Unspecified);
				// At 612819774000000000 the offset goes straight from 3.5 h to 2 h, a 1.5 h step.
				// Local results jump from 612819648000000000 to 612819702000000000, leaving
				// 54000000000 ticks (5400 s) of local time that this method never returns.
				if(utcLong < 612897480000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				// Back to 3 h at 612897480000000000. Local results from 612897372000000000 up to
				// 612897408000000000 occur both in the 2 h band that just ended and in this 3 h
				// band, which makes a one-hour repeat.
				if(utcLong < 618008076000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				// Block tail: 618008076000000000 up to the outer bound 618159240000000000 is a 2 h
				// band, so for example 618100000000000000 becomes 618099928000000000.
				return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
			}
			if(utcLong < 621014778000000000L)
			{
				// This band starts at 618159240000000000, where 2 h gives way to 3 h, so local
				// time repeats for one hour. LocalToUtc handles the repeat with its pair of bounds
				// 618159132000000000 and 618159168000000000, which are this cut-off minus 3 h and
				// minus 2 h.
				if(utcLong < 618213708000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 618256008000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 619858764000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 620009928000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 620173260000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 620355528000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 620487756000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 620670888000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				// A 3 h band ending at 620851500000000000. After it the offset becomes 2.5 h, so
				// local results jump from 620851392000000000 to 620851410000000000, a step of 30
				// minutes.
				if(utcLong < 620851500000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				// Block tail at 2.5 h, covering 620851500000000000 up to 621014778000000000.
				// Example: 620900000000000000 − 90000000000 = 620899910000000000.
				return new DateTime(utcLong - 90000000000, DateTimeKind.Unspecified);
			}
			if(utcLong < 623856492000000000L)
			{
				// At 621014778000000000 the offset grows from 2.5 h to 3 h. Local results from
				// 621014670000000000 to 621014688000000000 are therefore produced twice, a
				// half-hour repeat.
				if(utcLong < 621166860000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 621330138000000000L) return new DateTime(utcLong - 90000000000, DateTimeKind.Unspecified);
				if(utcLong < 621482220000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 621645498000000000L) return new DateTime(utcLong - 90000000000, DateTimeKind.Unspecified);
				if(utcLong < 622085292000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 622182888000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 622677132000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				// A 2.5 h band again. It is entered from 3 h at 622677132000000000 and left for 2
				// h at 622925082000000000, and both changes move local time forward by 30 minutes.
				if(utcLong < 622925082000000000L) return new DateTime(utcLong - 90000000000, DateTimeKind.Unspecified);
				if(utcLong < 623485800000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				// Block tail at 3 h, entered from 2 h at 623485800000000000. Local results from
				// 623485692000000000 to 623485728000000000 occur twice.
				return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
			}
			// From this block to the end of the method only the 2 h and 3 h offsets appear. A
			// switch from 3 h to 2 h moves local time forward one hour, and a switch from 2 h to 3
			// h repeats one hour.
			if(utcLong < 627920748000000000L)
			{
				if(utcLong < 623958408000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 624431916000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 624615912000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				// A long 3 h band from 624615912000000000 to 627020460000000000, with no cut-off
				// inside it.
				if(utcLong < 627020460000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 627099048000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 627334092000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 627412680000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 627612300000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 627721128000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
			}
			if(utcLong < 632952756000000000L)
			{
				if(utcLong < 628035624000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 628241292000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 628350120000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 628549740000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 628664616000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				// A long 3 h band from 628664616000000000 to 632311596000000000. Any instant in it
				// subtracts 108000000000 ticks.
				if(utcLong < 632311596000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 632474928000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 632644308000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 632777328000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
			}
			// From block 108 onward the layout is regular. Each block opens with a 2 h band and
			// closes with a 3 h band, and its outer bound is the start of the next block's first 2
			// h band.
			if(utcLong < 634531284000000000L)
			{
				// At 632952756000000000 the previous 3 h band ends and 2 h begins. Local results
				// jump from 632952648000000000 to 632952684000000000, and the second value is a
				// bound in LocalToUtc.
				if(utcLong < 633091824000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				// Switching from 2 h back to 3 h at 633091824000000000 repeats the local hour from
				// 633091716000000000 to 633091752000000000, which LocalToUtc brackets with a pair
				// of bounds.
				if(utcLong < 633273300000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 633406320000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 633587796000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 633720816000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 633902292000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 634041360000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 634216788000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 634355856000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
			}
			// Worked case: utc 635000000000000000 fails the inner tests at 634670352000000000,
			// 634851828000000000 and 634984848000000000. It passes the test at 635166324000000000
			// and becomes 635000000000000000 − 108000000000 = 634999892000000000.
			if(utcLong < 636109812000000000L)
			{
				// At 634531284000000000 the 3 h band of the previous block ends and 2 h begins.
				// Local results jump from 634531176000000000 to 634531212000000000.
				if(utcLong < 634670352000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 634851828000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 634984848000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 635166324000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 635299344000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 635480820000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 635613840000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 635795316000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 635934384000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
			}
			// Worked case: utc 637000000000000000 falls through the inner tests up to
			// 636877872000000000. It passes the test at 637059348000000000 and gives
			// 637000000000000000 − 108000000000 = 636999892000000000.
			if(utcLong < 637688340000000000L)
			{
				if(utcLong < 636248880000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 636424308000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 636563376000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 636744852000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 636877872000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 637059348000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 637192368000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 637373844000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 637512912000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
			}
			// Worked case: utc 638400000000000000 fails the tests through 638317332000000000 and
			// passes the test at 638456400000000000. It takes 2 h, giving 638399928000000000.
			if(utcLong < 639266868000000000L)
			{
				if(utcLong < 637827408000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 638002836000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 638141904000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 638317332000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 638456400000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 638637876000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 638770896000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 638952372000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 639085392000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
			}
			// A value equal to a cut-off takes the band that starts there. Utc 639405936000000000
			// fails the strict test on the first inner line, gets 3 h from the second, and gives
			// 639405828000000000.
			if(utcLong < 640845396000000000L)
			{
				if(utcLong < 639405936000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 639581364000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 639720432000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 639895860000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 640034928000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 640216404000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 640349424000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 640530900000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 640663920000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
			}
			// This is the last full block. Its 2 h and 3 h bands follow the same opening and
			// closing pattern, and the final three tests below carry the alternation past
			// 642423924000000000.
			if(utcLong < 642423924000000000L)
			{
				if(utcLong < 640984464000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 641159892000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 641298960000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 641474388000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 641613456000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 641788884000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 641927952000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				if(utcLong < 642109428000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
				if(utcLong < 642242448000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
				return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
			}
			// Past the last block, 642423924000000000 up to 642556944000000000 is a 2 h band.
			if(utcLong < 642556944000000000L) return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
			// 3 h from 642556944000000000 up to 642738420000000000.
			if(utcLong < 642738420000000000L) return new DateTime(utcLong - 108000000000, DateTimeKind.Unspecified);
			// Everything from 642738420000000000 up to DateTime.MaxValue takes 2 h. Subtracting
			// 72000000000 from a tick count this large cannot go below zero, so no clamp is
			// needed.
			return new DateTime(utcLong - 72000000000, DateTimeKind.Unspecified);
		}

		/// <summary>
		/// Maps a wall-clock value back to UTC by finding its local band and adding that band's
		/// offset, then marks the result Utc. Local bounds are UTC cut-offs shifted by an offset,
		/// and they come in two kinds. A single bound marks a place where local time jumps forward.
		/// A pair of bounds encloses a span where local time repeats. Both members of a pair add
		/// the same offset, the one in force before the change, so a repeated reading resolves to
		/// the earlier instant.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
			// As in UtcToLocal, Kind is not checked. The ticks are read as wall-clock time of this
			// zone, whatever the argument is marked.
			long localLong = local.Ticks;
			// The search here has three levels. The first bound splits the table at
			// 632644236000000000, blocks of about ten bounds sit below it, and inside those the
			// first true test returns. A bound placed in the wrong block, or out of ascending
			// order, would send readings to the wrong offset.
			if(localLong < 632644236000000000L)
			{
				// Sub-block holding the oldest bands, with the 13484 s, 3.5 h and 3 h offsets.
				if(localLong < 607548366000000000L)
				{
					// Before 598789152000000000 the 13484 s offset applies. Adding a positive
					// offset cannot push a valid tick count below zero, so unlike UtcToLocal this
					// method uses no clamp.
					if(localLong < 598789152000000000L) return new DateTime(localLong + 134840000000, DateTimeKind.Utc);
					// The same 13484 s applies to the band ending at 605681288840000000, which is
					// the UTC cut-off 605681414840000000 minus the new 12600 s offset. The 884 s
					// of local time that UtcToLocal never produces, from 605681280000000000 up to
					// this bound, also land here. Example: 605681285000000000 + 134840000000 =
					// 605681419840000000, which lies after the cut-off.
					if(localLong < 605681288840000000L) return new DateTime(localLong + 134840000000, DateTimeKind.Utc);
					// 3.5 h up to 606760434000000000. The skipped half hour just below that bound
					// also takes 3.5 h: 606760420000000000 becomes 606760546000000000, which is
					// past the UTC cut-off 606760542000000000.
					if(localLong < 606760434000000000L) return new DateTime(localLong + 126000000000, DateTimeKind.Utc);
					// First half of a repeat pair. Readings below 606917646000000000 belong only
					// to the 3 h band.
					if(localLong < 606917646000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					// Readings from 606917646000000000 to 606917664000000000 exist in both the 3 h
					// band and the 3.5 h band that follows, and this line keeps 3 h. Example:
					// 606917650000000000 + 108000000000 = 606917758000000000, which is before the
					// cut-off 606917772000000000, and UtcToLocal maps it straight back.
					if(localLong < 606917664000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 607075794000000000L) return new DateTime(localLong + 126000000000, DateTimeKind.Utc);
					if(localLong < 607233006000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					// A second repeat pair, from 607233006000000000 to 607233024000000000, around
					// UTC 607233132000000000. It also resolves with 3 h, the offset in force
					// before that cut-off.
					if(localLong < 607233024000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 607391154000000000L) return new DateTime(localLong + 126000000000, DateTimeKind.Utc);
					return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				}
				if(localLong < 610701984000000000L)
				{
					// This pair is split across sub-blocks. 607548366000000000 is the bound of the
					// sub-block above, and this line closes the repeat at 607548384000000000,
					// still adding 3 h.
					if(localLong < 607548384000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					// A long 3.5 h band from 607548384000000000 to 609939954000000000, which is
					// the UTC cut-off 609940062000000000 minus 3 h.
					if(localLong < 609939954000000000L) return new DateTime(localLong + 126000000000, DateTimeKind.Utc);
					if(localLong < 610072974000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					// Repeat pair around UTC 610073100000000000: subtracting 126000000000 gives
					// 610072974000000000, and subtracting 108000000000 gives 610072992000000000.
					if(localLong < 610072992000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 610254450000000000L) return new DateTime(localLong + 126000000000, DateTimeKind.Utc);
					if(localLong < 610387470000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 610387488000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 610568946000000000L) return new DateTime(localLong + 126000000000, DateTimeKind.Utc);
					return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				}
				if(localLong < 611832978000000000L)
				{
					if(localLong < 610889490000000000L) return new DateTime(localLong + 126000000000, DateTimeKind.Utc);
					if(localLong < 611016462000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 611016480000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 611203986000000000L) return new DateTime(localLong + 126000000000, DateTimeKind.Utc);
					if(localLong < 611330958000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 611330976000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 611518482000000000L) return new DateTime(localLong + 126000000000, DateTimeKind.Utc);
					if(localLong < 611645454000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 611645472000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					// The closing band adds 3.5 h for readings from 611645472000000000 up to the
					// sub-block bound 611832978000000000. That bound is the next UTC cut-off,
					// 611833086000000000, minus 3 h.
					return new DateTime(localLong + 126000000000, DateTimeKind.Utc);
				}
				if(localLong < 612897372000000000L)
				{
					if(localLong < 611965998000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 611966016000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 612147474000000000L) return new DateTime(localLong + 126000000000, DateTimeKind.Utc);
					if(localLong < 612280494000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 612280512000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 612387666000000000L) return new DateTime(localLong + 126000000000, DateTimeKind.Utc);
					if(localLong < 612519822000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 612519840000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					// 3.5 h up to 612819702000000000. The 1.5 h of local time skipped when the
					// offset jumped to 2 h, from 612819648000000000 up to this bound, is converted
					// with 3.5 h and lands after the UTC cut-off 612819774000000000.
					if(localLong < 612819702000000000L) return new DateTime(localLong + 126000000000, DateTimeKind.Utc);
					// 2 h for readings from 612819702000000000 up to 612897372000000000, where the
					// one-hour repeat begins.
					return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				}
				if(localLong < 620009856000000000L)
				{
					// The repeated hour from 612897372000000000 to 612897408000000000 resolves
					// with 2 h, the band before the change. Example: 612897390000000000 +
					// 72000000000 = 612897462000000000, which is earlier than the cut-off
					// 612897480000000000.
					if(localLong < 612897408000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
					// 3 h up to 618008004000000000, which is UTC 618008076000000000 minus 2 h. The
					// skipped hour below this bound is converted with 3 h.
					if(localLong < 618008004000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 618159132000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
					if(localLong < 618159168000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
					if(localLong < 618213636000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 618255900000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
					// Another one-hour repeat, around UTC 618256008000000000. The bounds
					// 618255900000000000 and 618255936000000000 are that cut-off minus 3 h and
					// minus 2 h.
					if(localLong < 618255936000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
					if(localLong < 619858692000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				}
				if(localLong < 621166770000000000L)
				{
					if(localLong < 620173188000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 620355420000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
					if(localLong < 620355456000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
					if(localLong < 620487684000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 620670780000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
					if(localLong < 620670816000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
					// 3 h up to 620851410000000000. This range also covers the 30-minute jump,
					// starting at 620851392000000000, made when the offset moved to 2.5 h.
					if(localLong < 620851410000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 621014670000000000L) return new DateTime(localLong + 90000000000, DateTimeKind.Utc);
					// Half-hour repeat from 621014670000000000 to 621014688000000000. It resolves
					// with 2.5 h, the offset in force before UTC 621014778000000000.
					if(localLong < 621014688000000000L) return new DateTime(localLong + 90000000000, DateTimeKind.Utc);
					return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				}
				if(localLong < 622925010000000000L)
				{
					if(localLong < 621330030000000000L) return new DateTime(localLong + 90000000000, DateTimeKind.Utc);
					if(localLong < 621330048000000000L) return new DateTime(localLong + 90000000000, DateTimeKind.Utc);
					if(localLong < 621482130000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 621645390000000000L) return new DateTime(localLong + 90000000000, DateTimeKind.Utc);
					if(localLong < 621645408000000000L) return new DateTime(localLong + 90000000000, DateTimeKind.Utc);
					// 3 h up to 622085220000000000, which is UTC 622085292000000000 minus 2 h. The
					// hour of local time below this bound that UtcToLocal never produces is
					// converted with 3 h.
					if(localLong < 622085220000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 622182780000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
					if(localLong < 622182816000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
					// 3 h up to 622677042000000000, which is UTC 622677132000000000 minus 2.5 h.
					if(localLong < 622677042000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					// Closing 2.5 h band from 622677042000000000 up to 622925010000000000. The
					// half hour skipped at the following switch to 2 h, starting at
					// 622924992000000000, is included here.
					return new DateTime(localLong + 90000000000, DateTimeKind.Utc);
				}
				if(localLong < 627098940000000000L)
				{
					if(localLong < 623485692000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
					// The repeated hour from 623485692000000000 to 623485728000000000 resolves
					// with 2 h, so the result stays before UTC 623485800000000000.
					if(localLong < 623485728000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
					if(localLong < 623856420000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 623958300000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
					// Pair around UTC 623958408000000000, where 2 h returns to 3 h. The two bounds
					// are 36000000000 ticks apart, one hour.
					if(localLong < 623958336000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
					if(localLong < 624431844000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 624615804000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
					if(localLong < 624615840000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
					if(localLong < 627020388000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				}
				if(localLong < 628035552000000000L)
				{
					if(localLong < 627098976000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
					if(localLong < 627334020000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 627412572000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
					if(localLong < 627412608000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
					if(localLong < 627612228000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					if(localLong < 627721020000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
					if(localLong < 627721056000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
					if(localLong < 627920676000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
					return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				}
				// Readings at or above 628035552000000000, which is UTC 628035624000000000 minus 2
				// h, reach these final tests of the lower half.
				if(localLong < 628241220000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				if(localLong < 628350012000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 628350048000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 628549668000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				if(localLong < 628664508000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 628664544000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				// A long 3 h band, up to 632311524000000000.
				if(localLong < 632311524000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				if(localLong < 632474820000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 632474856000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				// Closing branch of the lower half: 3 h for readings from 632474856000000000 up to
				// 632644236000000000. A reading in the skipped hour that follows also lands here.
				// Example: 632644220000000000 + 108000000000 = 632644328000000000, and UtcToLocal
				// turns that into 632644256000000000, one hour later than the reading that was
				// given.
				return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
			}
			// Upper half. The blocks alternate 2 h and 3 h bands, and the two bounds of each
			// repeat pair are 36000000000 ticks (one hour) apart.
			if(localLong < 633720708000000000L)
			{
				if(localLong < 632777220000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				// Repeat pair around UTC 632777328000000000: 632777220000000000 and
				// 632777256000000000 are that cut-off minus 3 h and minus 2 h. Both take 2 h.
				if(localLong < 632777256000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				// 3 h up to 632952684000000000, which is UTC 632952756000000000 minus 2 h. This
				// range includes the skipped hour from 632952648000000000.
				if(localLong < 632952684000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				if(localLong < 633091716000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 633091752000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 633273228000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				if(localLong < 633406212000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 633406248000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 633587724000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
			}
			// Worked case: local 634000000000000000 passes this bound, fails 633720744000000000
			// and 633902220000000000, and passes 634041252000000000. Adding 2 h gives
			// 634000072000000000, and UtcToLocal maps that back to 634000000000000000.
			if(localLong < 634670280000000000L)
			{
				if(localLong < 633720744000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 633902220000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				if(localLong < 634041252000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 634041288000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 634216716000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				if(localLong < 634355748000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 634355784000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 634531212000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
			}
			// Worked case: local 635700000000000000 falls through to the closing line and adds 3
			// h, giving 635700108000000000. That value lies in the 3 h band of UtcToLocal that
			// ends at 635795316000000000.
			if(localLong < 635795244000000000L)
			{
				if(localLong < 634851756000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				if(localLong < 634984740000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 634984776000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 635166252000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				if(localLong < 635299236000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 635299272000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 635480748000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				if(localLong < 635613732000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 635613768000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
			}
			// A reading exactly on a block bound belongs to the next block. Local
			// 636877764000000000 fails this test and is handled by the next block's first line,
			// which adds 2 h. The result, 636877836000000000, is before the UTC cut-off
			// 636877872000000000.
			if(localLong < 636877764000000000L)
			{
				if(localLong < 635934276000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 635934312000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 636109740000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				if(localLong < 636248772000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 636248808000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 636424236000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				if(localLong < 636563268000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 636563304000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 636744780000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
			}
			// Same layout of 2 h bands, 3 h bands and one-hour repeat pairs. The block bound
			// 637827336000000000 is UTC 637827408000000000 minus 2 h.
			if(localLong < 637827336000000000L)
			{
				if(localLong < 636877800000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 637059276000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				if(localLong < 637192260000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 637192296000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 637373772000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				if(localLong < 637512804000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 637512840000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 637688268000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
			}
			// The block bound 638952300000000000 is UTC 638952372000000000 minus 2 h. It marks the
			// start of a skipped hour, and the closing line converts that hour with 3 h.
			if(localLong < 638952300000000000L)
			{
				if(localLong < 638002764000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				if(localLong < 638141796000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 638141832000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 638317260000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				if(localLong < 638456292000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 638456328000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 638637804000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				if(localLong < 638770788000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 638770824000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
			}
			// The first two tests form the repeat pair around UTC 639085392000000000. Subtracting
			// 3 h gives 639085284000000000 and subtracting 2 h gives 639085320000000000, and both
			// add 2 h.
			if(localLong < 640034820000000000L)
			{
				if(localLong < 639085284000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 639085320000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 639266796000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				if(localLong < 639405828000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 639405864000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 639581292000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				if(localLong < 639720324000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 639720360000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 639895788000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
			}
			// The block bound 640984392000000000 is UTC 640984464000000000 minus 2 h. The closing
			// line adds 2 h to readings between the previous repeat pair and this bound.
			if(localLong < 640984392000000000L)
			{
				if(localLong < 640034856000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 640216332000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				if(localLong < 640349316000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 640349352000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 640530828000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				if(localLong < 640663812000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 640663848000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 640845324000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
			}
			// This is the last block before the tail. Its repeat pairs, 641298852000000000 /
			// 641298888000000000, 641613348000000000 / 641613384000000000 and 641927844000000000 /
			// 641927880000000000, each resolve with 2 h.
			if(localLong < 642109356000000000L)
			{
				if(localLong < 641159820000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				if(localLong < 641298852000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 641298888000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 641474316000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				if(localLong < 641613348000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 641613384000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 641788812000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
				if(localLong < 641927844000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				if(localLong < 641927880000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
				return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
			}
			// Tail. These tests cover the last listed changes in the same way, with the repeat
			// pair here and another at 642556836000000000 / 642556872000000000.
			if(localLong < 642242340000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
			if(localLong < 642242376000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
			if(localLong < 642423852000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
			if(localLong < 642556836000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
			if(localLong < 642556872000000000L) return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
			if(localLong < 642738348000000000L) return new DateTime(localLong + 108000000000, DateTimeKind.Utc);
			// Everything from 642738348000000000 up adds 2 h. For a reading above
			// 3155378903999999999 the sum exceeds DateTime.MaxValue.Ticks, and the DateTime
			// constructor throws ArgumentOutOfRangeException.
			return new DateTime(localLong + 72000000000, DateTimeKind.Utc);
		}

		/// <summary>
		/// Returns the first UTC cut-off strictly after the given instant, marked Utc. The cut-offs
		/// are the instants where UtcToLocal changes its offset. The boundary at 598789286840000000
		/// is left out because the offset is 13484 s on both sides, so any earlier instant gets
		/// 605681414840000000.
		/// </summary>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
		{
			// Input not marked Utc, whether Local or Unspecified, is treated as wall-clock time of
			// this zone and converted first, so a repeated reading resolves to the earlier
			// instant. Example: local 606917650000000000 becomes 606917758000000000, and the next
			// change returned is 606917772000000000, 1400 s later.
			if(current.Kind != DateTimeKind.Utc) current = ((ITimeConverter)this).LocalToUtc(current);
			long utcLong = current.Ticks;
			// The outer bounds here are not those of UtcToLocal. Each is the last cut-off of its
			// block, and the block's closing line returns that bound itself.
			if(utcLong < 610254558000000000L)
			{
				// The test is strict less-than, so an instant equal to a cut-off gets the
				// following one. For example, 605681414840000000 itself yields 606760542000000000.
				if(utcLong < 605681414840000000L) return new DateTime(605681414840000000L, DateTimeKind.Utc);
				if(utcLong < 606760542000000000L) return new DateTime(606760542000000000L, DateTimeKind.Utc);
				if(utcLong < 606917772000000000L) return new DateTime(606917772000000000L, DateTimeKind.Utc);
				if(utcLong < 607075902000000000L) return new DateTime(607075902000000000L, DateTimeKind.Utc);
				if(utcLong < 607233132000000000L) return new DateTime(607233132000000000L, DateTimeKind.Utc);
				if(utcLong < 607391262000000000L) return new DateTime(607391262000000000L, DateTimeKind.Utc);
				if(utcLong < 607548492000000000L) return new DateTime(607548492000000000L, DateTimeKind.Utc);
				if(utcLong < 609940062000000000L) return new DateTime(609940062000000000L, DateTimeKind.Utc);
				if(utcLong < 610073100000000000L) return new DateTime(610073100000000000L, DateTimeKind.Utc);
				return new DateTime(610254558000000000L, DateTimeKind.Utc);
			}
			if(utcLong < 611833086000000000L)
			{
				if(utcLong < 610387596000000000L) return new DateTime(610387596000000000L, DateTimeKind.Utc);
				if(utcLong < 610569054000000000L) return new DateTime(610569054000000000L, DateTimeKind.Utc);
				if(utcLong < 610702092000000000L) return new DateTime(610702092000000000L, DateTimeKind.Utc);
				if(utcLong < 610889598000000000L) return new DateTime(610889598000000000L, DateTimeKind.Utc);
				if(utcLong < 611016588000000000L) return new DateTime(611016588000000000L, DateTimeKind.Utc);
				if(utcLong < 611204094000000000L) return new DateTime(611204094000000000L, DateTimeKind.Utc);
				if(utcLong < 611331084000000000L) return new DateTime(611331084000000000L, DateTimeKind.Utc);
				if(utcLong < 611518590000000000L) return new DateTime(611518590000000000L, DateTimeKind.Utc);
				if(utcLong < 611645580000000000L) return new DateTime(611645580000000000L, DateTimeKind.Utc);
				return new DateTime(611833086000000000L, DateTimeKind.Utc);
			}
			// Worked case: utc 612850000000000000 fails the first two outer tests, passes this
			// one, and falls through the inner tests to 612897480000000000. That is the end of the
			// first 2 h band.
			if(utcLong < 618213708000000000L)
			{
				if(utcLong < 611966124000000000L) return new DateTime(611966124000000000L, DateTimeKind.Utc);
				if(utcLong < 612147582000000000L) return new DateTime(612147582000000000L, DateTimeKind.Utc);
				if(utcLong < 612280620000000000L) return new DateTime(612280620000000000L, DateTimeKind.Utc);
				if(utcLong < 612387774000000000L) return new DateTime(612387774000000000L, DateTimeKind.Utc);
				if(utcLong < 612519948000000000L) return new DateTime(612519948000000000L, DateTimeKind.Utc);
				if(utcLong < 612819774000000000L) return new DateTime(612819774000000000L, DateTimeKind.Utc);
				if(utcLong < 612897480000000000L) return new DateTime(612897480000000000L, DateTimeKind.Utc);
				if(utcLong < 618008076000000000L) return new DateTime(618008076000000000L, DateTimeKind.Utc);
				if(utcLong < 618159240000000000L) return new DateTime(618159240000000000L, DateTimeKind.Utc);
				return new DateTime(618213708000000000L, DateTimeKind.Utc);
			}
			// Worked case: utc 620900000000000000, inside the first 2.5 h band, gets
			// 621014778000000000, where that band ends.
			if(utcLong < 621166860000000000L)
			{
				if(utcLong < 618256008000000000L) return new DateTime(618256008000000000L, DateTimeKind.Utc);
				if(utcLong < 619858764000000000L) return new DateTime(619858764000000000L, DateTimeKind.Utc);
				if(utcLong < 620009928000000000L) return new DateTime(620009928000000000L, DateTimeKind.Utc);
				if(utcLong < 620173260000000000L) return new DateTime(620173260000000000L, DateTimeKind.Utc);
				if(utcLong < 620355528000000000L) return new DateTime(620355528000000000L, DateTimeKind.Utc);
				if(utcLong < 620487756000000000L) return new DateTime(620487756000000000L, DateTimeKind.Utc);
				if(utcLong < 620670888000000000L) return new DateTime(620670888000000000L, DateTimeKind.Utc);
				if(utcLong < 620851500000000000L) return new DateTime(620851500000000000L, DateTimeKind.Utc);
				if(utcLong < 621014778000000000L) return new DateTime(621014778000000000L, DateTimeKind.Utc);
				return new DateTime(621166860000000000L, DateTimeKind.Utc);
			}
			if(utcLong < 623958408000000000L)
			{
				if(utcLong < 621330138000000000L) return new DateTime(621330138000000000L, DateTimeKind.Utc);
				if(utcLong < 621482220000000000L) return new DateTime(621482220000000000L, DateTimeKind.Utc);
				if(utcLong < 621645498000000000L) return new DateTime(621645498000000000L, DateTimeKind.Utc);
				if(utcLong < 622085292000000000L) return new DateTime(622085292000000000L, DateTimeKind.Utc);
				if(utcLong < 622182888000000000L) return new DateTime(622182888000000000L, DateTimeKind.Utc);
				if(utcLong < 622677132000000000L) return new DateTime(622677132000000000L, DateTimeKind.Utc);
				if(utcLong < 622925082000000000L) return new DateTime(622925082000000000L, DateTimeKind.Utc);
				if(utcLong < 623485800000000000L) return new DateTime(623485800000000000L, DateTimeKind.Utc);
				if(utcLong < 623856492000000000L) return new DateTime(623856492000000000L, DateTimeKind.Utc);
				return new DateTime(623958408000000000L, DateTimeKind.Utc);
			}
			if(utcLong < 628035624000000000L)
			{
				if(utcLong < 624431916000000000L) return new DateTime(624431916000000000L, DateTimeKind.Utc);
				if(utcLong < 624615912000000000L) return new DateTime(624615912000000000L, DateTimeKind.Utc);
				if(utcLong < 627020460000000000L) return new DateTime(627020460000000000L, DateTimeKind.Utc);
				if(utcLong < 627099048000000000L) return new DateTime(627099048000000000L, DateTimeKind.Utc);
				if(utcLong < 627334092000000000L) return new DateTime(627334092000000000L, DateTimeKind.Utc);
				if(utcLong < 627412680000000000L) return new DateTime(627412680000000000L, DateTimeKind.Utc);
				if(utcLong < 627612300000000000L) return new DateTime(627612300000000000L, DateTimeKind.Utc);
				if(utcLong < 627721128000000000L) return new DateTime(627721128000000000L, DateTimeKind.Utc);
				if(utcLong < 627920748000000000L) return new DateTime(627920748000000000L, DateTimeKind.Utc);
				return new DateTime(628035624000000000L, DateTimeKind.Utc);
			}
			if(utcLong < 633091824000000000L)
			{
				if(utcLong < 628241292000000000L) return new DateTime(628241292000000000L, DateTimeKind.Utc);
				if(utcLong < 628350120000000000L) return new DateTime(628350120000000000L, DateTimeKind.Utc);
				if(utcLong < 628549740000000000L) return new DateTime(628549740000000000L, DateTimeKind.Utc);
				if(utcLong < 628664616000000000L) return new DateTime(628664616000000000L, DateTimeKind.Utc);
				// Any instant in the long 3 h band from 628664616000000000 up to
				// 632311596000000000 gets 632311596000000000 from this line.
				if(utcLong < 632311596000000000L) return new DateTime(632311596000000000L, DateTimeKind.Utc);
				if(utcLong < 632474928000000000L) return new DateTime(632474928000000000L, DateTimeKind.Utc);
				if(utcLong < 632644308000000000L) return new DateTime(632644308000000000L, DateTimeKind.Utc);
				// A reading in a skipped local hour goes through LocalToUtc and then skips ahead.
				// Local 632644220000000000 becomes 632644328000000000, which is already past
				// 632644308000000000, so this line returns 632777328000000000.
				if(utcLong < 632777328000000000L) return new DateTime(632777328000000000L, DateTimeKind.Utc);
				if(utcLong < 632952756000000000L) return new DateTime(632952756000000000L, DateTimeKind.Utc);
				return new DateTime(633091824000000000L, DateTimeKind.Utc);
			}
			// Worked case: utc 634000000000000000 fails the tests at 633273300000000000 through
			// 633902292000000000 and gets 634041360000000000.
			if(utcLong < 634670352000000000L)
			{
				if(utcLong < 633273300000000000L) return new DateTime(633273300000000000L, DateTimeKind.Utc);
				if(utcLong < 633406320000000000L) return new DateTime(633406320000000000L, DateTimeKind.Utc);
				if(utcLong < 633587796000000000L) return new DateTime(633587796000000000L, DateTimeKind.Utc);
				if(utcLong < 633720816000000000L) return new DateTime(633720816000000000L, DateTimeKind.Utc);
				if(utcLong < 633902292000000000L) return new DateTime(633902292000000000L, DateTimeKind.Utc);
				if(utcLong < 634041360000000000L) return new DateTime(634041360000000000L, DateTimeKind.Utc);
				if(utcLong < 634216788000000000L) return new DateTime(634216788000000000L, DateTimeKind.Utc);
				if(utcLong < 634355856000000000L) return new DateTime(634355856000000000L, DateTimeKind.Utc);
				if(utcLong < 634531284000000000L) return new DateTime(634531284000000000L, DateTimeKind.Utc);
				return new DateTime(634670352000000000L, DateTimeKind.Utc);
			}
			if(utcLong < 636248880000000000L)
			{
				if(utcLong < 634851828000000000L) return new DateTime(634851828000000000L, DateTimeKind.Utc);
				if(utcLong < 634984848000000000L) return new DateTime(634984848000000000L, DateTimeKind.Utc);
				if(utcLong < 635166324000000000L) return new DateTime(635166324000000000L, DateTimeKind.Utc);
				if(utcLong < 635299344000000000L) return new DateTime(635299344000000000L, DateTimeKind.Utc);
				if(utcLong < 635480820000000000L) return new DateTime(635480820000000000L, DateTimeKind.Utc);
				if(utcLong < 635613840000000000L) return new DateTime(635613840000000000L, DateTimeKind.Utc);
				if(utcLong < 635795316000000000L) return new DateTime(635795316000000000L, DateTimeKind.Utc);
				if(utcLong < 635934384000000000L) return new DateTime(635934384000000000L, DateTimeKind.Utc);
				if(utcLong < 636109812000000000L) return new DateTime(636109812000000000L, DateTimeKind.Utc);
				return new DateTime(636248880000000000L, DateTimeKind.Utc);
			}
			if(utcLong < 637827408000000000L)
			{
				if(utcLong < 636424308000000000L) return new DateTime(636424308000000000L, DateTimeKind.Utc);
				if(utcLong < 636563376000000000L) return new DateTime(636563376000000000L, DateTimeKind.Utc);
				if(utcLong < 636744852000000000L) return new DateTime(636744852000000000L, DateTimeKind.Utc);
				if(utcLong < 636877872000000000L) return new DateTime(636877872000000000L, DateTimeKind.Utc);
				if(utcLong < 637059348000000000L) return new DateTime(637059348000000000L, DateTimeKind.Utc);
				if(utcLong < 637192368000000000L) return new DateTime(637192368000000000L, DateTimeKind.Utc);
				if(utcLong < 637373844000000000L) return new DateTime(637373844000000000L, DateTimeKind.Utc);
				if(utcLong < 637512912000000000L) return new DateTime(637512912000000000L, DateTimeKind.Utc);
				// An instant equal to the block's last inner cut-off, 637688340000000000, fails
				// this strict test and gets 637827408000000000 from the closing line.
				if(utcLong < 637688340000000000L) return new DateTime(637688340000000000L, DateTimeKind.Utc);
				return new DateTime(637827408000000000L, DateTimeKind.Utc);
			}
			if(utcLong < 639405936000000000L)
			{
				if(utcLong < 638002836000000000L) return new DateTime(638002836000000000L, DateTimeKind.Utc);
				if(utcLong < 638141904000000000L) return new DateTime(638141904000000000L, DateTimeKind.Utc);
				if(utcLong < 638317332000000000L) return new DateTime(638317332000000000L, DateTimeKind.Utc);
				if(utcLong < 638456400000000000L) return new DateTime(638456400000000000L, DateTimeKind.Utc);
				if(utcLong < 638637876000000000L) return new DateTime(638637876000000000L, DateTimeKind.Utc);
				if(utcLong < 638770896000000000L) return new DateTime(638770896000000000L, DateTimeKind.Utc);
				if(utcLong < 638952372000000000L) return new DateTime(638952372000000000L, DateTimeKind.Utc);
				if(utcLong < 639085392000000000L) return new DateTime(639085392000000000L, DateTimeKind.Utc);
				if(utcLong < 639266868000000000L) return new DateTime(639266868000000000L, DateTimeKind.Utc);
				return new DateTime(639405936000000000L, DateTimeKind.Utc);
			}
			if(utcLong < 640984464000000000L)
			{
				if(utcLong < 639581364000000000L) return new DateTime(639581364000000000L, DateTimeKind.Utc);
				if(utcLong < 639720432000000000L) return new DateTime(639720432000000000L, DateTimeKind.Utc);
				if(utcLong < 639895860000000000L) return new DateTime(639895860000000000L, DateTimeKind.Utc);
				if(utcLong < 640034928000000000L) return new DateTime(640034928000000000L, DateTimeKind.Utc);
				if(utcLong < 640216404000000000L) return new DateTime(640216404000000000L, DateTimeKind.Utc);
				if(utcLong < 640349424000000000L) return new DateTime(640349424000000000L, DateTimeKind.Utc);
				if(utcLong < 640530900000000000L) return new DateTime(640530900000000000L, DateTimeKind.Utc);
				if(utcLong < 640663920000000000L) return new DateTime(640663920000000000L, DateTimeKind.Utc);
				if(utcLong < 640845396000000000L) return new DateTime(640845396000000000L, DateTimeKind.Utc);
				return new DateTime(640984464000000000L, DateTimeKind.Utc);
			}
			if(utcLong < 642556944000000000L)
			{
				if(utcLong < 641159892000000000L) return new DateTime(641159892000000000L, DateTimeKind.Utc);
				if(utcLong < 641298960000000000L) return new DateTime(641298960000000000L, DateTimeKind.Utc);
				if(utcLong < 641474388000000000L) return new DateTime(641474388000000000L, DateTimeKind.Utc);
				if(utcLong < 641613456000000000L) return new DateTime(641613456000000000L, DateTimeKind.Utc);
				if(utcLong < 641788884000000000L) return new DateTime(641788884000000000L, DateTimeKind.Utc);
				if(utcLong < 641927952000000000L) return new DateTime(641927952000000000L, DateTimeKind.Utc);
				if(utcLong < 642109428000000000L) return new DateTime(642109428000000000L, DateTimeKind.Utc);
				if(utcLong < 642242448000000000L) return new DateTime(642242448000000000L, DateTimeKind.Utc);
				if(utcLong < 642423924000000000L) return new DateTime(642423924000000000L, DateTimeKind.Utc);
				return new DateTime(642556944000000000L, DateTimeKind.Utc);
			}
			// Past the last block only two results remain.
			if(utcLong < 642738420000000000L) return new DateTime(642738420000000000L, DateTimeKind.Utc);
			// From 642738420000000000 on, the fixed value 642815208000000000 is returned, and the
			// same value comes back for inputs at or after it. It matches the last cut-off in
			// InitializeUtcThresholds.
			return new DateTime(642815208000000000L, DateTimeKind.Utc);
		}

		/// <summary>
		/// Returns the cached UTC threshold list and builds it on the first call. Later callers
		/// share the same read-only instance.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
		{
			// Unlocked first check, so calls after the list exists skip taking the lock.
			if(_utcThresholds == null)
			{
				// Only the UTC list build waits here; callers of the local list and the info
				// object use their own locks.
				lock(_lockUtcObj)
				{
					// Second check inside the lock. A thread that saw null above but waited for
					// the lock finds the list already set and does not build a second copy.
					if(_utcThresholds == null) _utcThresholds = InitializeUtcThresholds();
				}
			}
			return _utcThresholds;
		}

		/// <summary>
		/// Builds the UTC history as ascending entries, each pairing a cut-off in seconds with an
		/// offset. The cut-offs line up with the tick bounds of UtcToLocal: adding 58064688000 and
		/// multiplying by 10000000 gives ticks. For example, 1814240684 + 58064688000 = 59878928684
		/// s, which is 598789286840000000 ticks. Each entry's offset is the one UtcToLocal
		/// subtracts just below that cut-off.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			var thresholds = new List<ITimeZoneThreshold>();
			// A fresh offsets list is made for every entry. The variable is reassigned before each
			// entry, so no two thresholds share a list.
			var offsets = new List<ITimeZoneOffset>();
			// Offsets are signed seconds, negative here because local time is behind UTC. −13484 s
			// is the 134840000000 ticks that UtcToLocal subtracts below 598789286840000000.
			offsets.Add(new TimeZoneOffset(-13484, "LMT"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(1814240684L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			// The second entry keeps −13484 s under a different label, so the span between the
			// cut-offs 1814240684 and 2503453484 has no offset change. GetNextDSTChange does not
			// report the first of these cut-offs.
			offsets.Add(new TimeZoneOffset(-13484, "MMT"));
			threshold = new TimeZoneThreshold(2503453484L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			// −12600 s (3.5 h) is in force up to 2611366200. 2611366200 + 58064688000 =
			// 60676054200 s, which is the 606760542000000000 tick bound in UtcToLocal.
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(2611366200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			// −10800 s up to 2627089200. From here the entries alternate between −12600 and −10800
			// up to 3217289400, following the alternating bands of UtcToLocal.
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			threshold = new TimeZoneThreshold(2627089200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(2642902200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			threshold = new TimeZoneThreshold(2658625200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(2674438200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			threshold = new TimeZoneThreshold(2690161200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(2929318200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			threshold = new TimeZoneThreshold(2942622000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(2960767800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			threshold = new TimeZoneThreshold(2974071600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(2992217400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			threshold = new TimeZoneThreshold(3005521200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(3024271800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			threshold = new TimeZoneThreshold(3036970800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(3055721400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			threshold = new TimeZoneThreshold(3068420400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(3087171000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			threshold = new TimeZoneThreshold(3099870000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(3118620600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			threshold = new TimeZoneThreshold(3131924400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(3150070200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			threshold = new TimeZoneThreshold(3163374000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(3174089400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			threshold = new TimeZoneThreshold(3187306800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			// The last −12600 entry. The next entry is −7200 s, the direct step from 3.5 h to 2 h
			// at 3217289400 that UtcToLocal shows at 612819774000000000.
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(3217289400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			// −7200 s up to 3225060000, a short span before the offset goes back to −10800 s.
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(3225060000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			// A long −10800 s span up to 3736119600. 3736119600 + 58064688000 = 61800807600 s,
			// which is the 618008076000000000 bound in UtcToLocal.
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(3736119600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(3751236000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(3756682800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(3760912800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(3921188400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(3936304800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(3952638000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(3970864800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(3984087600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(4002400800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4020462000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			// The first −9000 s (2.5 h) entry, up to 4036789800. 4036789800 + 58064688000 =
			// 62101477800 s, which is the 621014778000000000 bound.
			offsets.Add(new TimeZoneOffset(-9000, "UYHST2H"));
			threshold = new TimeZoneThreshold(4036789800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4051998000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-9000, "UYHST2H"));
			threshold = new TimeZoneThreshold(4068325800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4083534000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-9000, "UYHST2H"));
			threshold = new TimeZoneThreshold(4099861800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4143841200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(4153600800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4203025200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			// A −9000 s entry between a −10800 and a −7200 entry. The offset steps from 3 h to 2.5
			// h at 4203025200 and on to 2 h at 4227820200, two half-hour forward jumps in a row.
			offsets.Add(new TimeZoneOffset(-9000, "UYHST2H"));
			threshold = new TimeZoneThreshold(4227820200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			// −7200 s up to 4283892000. After this entry the list alternates between −10800 and
			// −7200 up to its last entry.
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(4283892000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4320961200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(4331152800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4378503600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(4396903200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			// A long −10800 s span up to 4637358000. It matches the 3 h band of UtcToLocal from
			// 624615912000000000 to 627020460000000000.
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4637358000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(4645216800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4668721200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(4676580000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4696542000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(4707424800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4727386800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(4738874400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4759441200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(4770324000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4790286000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(4801773600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			// A long −10800 s span up to 5166471600, which matches the UtcToLocal band ending at
			// 632311596000000000.
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5166471600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5182804800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5199742800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5213044800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5230587600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5244494400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5262642000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5275944000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5294091600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5307393600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5325541200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5339448000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5356990800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5370897600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5388440400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5402347200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5420494800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5433796800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5451944400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5465246400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5483394000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5496696000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5514843600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5528750400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5546293200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5560200000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5577742800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5591649600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5609797200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5623099200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5641246800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5654548800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5672696400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5686603200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5704146000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5718052800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5735595600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5749502400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5767045200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5780952000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5799099600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5812401600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5830549200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5843851200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5861998800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5875905600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5893448400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5907355200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5924898000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5938804800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5956952400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5970254400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5988402000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(6001704000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(6019851600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(6033758400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(6051301200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(6065208000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(6082750800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(6096657600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(6114200400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(6128107200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(6146254800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(6159556800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(6177704400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(6191006400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(6209154000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			// Last entry: −7200 s up to 6216832800. 6216832800 + 58064688000 = 64281520800 s,
			// which is the fixed value GetNextDSTChange returns once an input is past
			// 642738420000000000.
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(6216832800L, offsets);
			thresholds.Add(threshold);
			// The list is wrapped in a ReadOnlyCollection, so callers holding the cached list
			// cannot add, remove or replace entries through it.
			return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
		}

		/// <summary>
		/// Returns the cached local threshold list and builds it on the first call, using the same
		/// check, lock and check-again sequence as the UTC getter.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
		{
			// Unlocked check, so callers skip the lock once the list is set.
			if(_localThresholds == null)
			{
				lock(_lockLocalObj)
				{
					// The repeated check stops a second build by a thread that waited on the lock
					// while another thread filled the field.
					if(_localThresholds == null) _localThresholds = InitializeLocalThresholds();
				}
			}
			return _localThresholds;
		}

		/// <summary>
		/// Builds the wall-clock version of the history. A local cut-off is the UTC cut-off shifted
		/// by the offset that starts there; for example, 2611366200 − 10800 = 2611355400. Where
		/// local time jumps forward there is one entry. Where it repeats, the repeated span gets an
		/// extra entry carrying both offsets, with the earlier offset first, matching the pairs of
		/// bounds in LocalToUtc.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		{
			var thresholds = new List<ITimeZoneThreshold>();
			var offsets = new List<ITimeZoneOffset>();
			// The first local cut-off is 1814227200 = 1814240684 − 13484.
			offsets.Add(new TimeZoneOffset(-13484, "LMT"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(1814227200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			// 2503440884 = 2503453484 − 12600. The cut-off is shifted by the −12600 s offset that
			// begins at this UTC cut-off, not by the −13484 s listed here, so the 884 s of skipped
			// local time before it count under this entry.
			offsets.Add(new TimeZoneOffset(-13484, "MMT"));
			threshold = new TimeZoneThreshold(2503440884L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			// 2611355400 = 2611366200 − 10800. The half hour of skipped local time below this
			// cut-off stays with this −12600 entry.
			threshold = new TimeZoneThreshold(2611355400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			// −10800 s alone up to 2627076600 (2627089200 − 12600), where the repeated half hour
			// begins.
			threshold = new TimeZoneThreshold(2627076600L, offsets);
			thresholds.Add(threshold);
			// Repeat entry. Local seconds from 2627076600 up to 2627078400 (2627089200 − 10800)
			// occur under both offsets, so both are listed, with the offset in force before the
			// change first. LocalToUtc's pair 606917646000000000 / 606917664000000000 covers the
			// same span.
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(2627078400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(2642891400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			threshold = new TimeZoneThreshold(2658612600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(2658614400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(2674427400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			threshold = new TimeZoneThreshold(2690148600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(2690150400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(2929307400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			threshold = new TimeZoneThreshold(2942609400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(2942611200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(2960757000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			threshold = new TimeZoneThreshold(2974059000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(2974060800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(2992206600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			threshold = new TimeZoneThreshold(3005508600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(3005510400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(3024261000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			threshold = new TimeZoneThreshold(3036958200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(3036960000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(3055710600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			threshold = new TimeZoneThreshold(3068407800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(3068409600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(3087160200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			threshold = new TimeZoneThreshold(3099857400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(3099859200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(3118609800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			threshold = new TimeZoneThreshold(3131911800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(3131913600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(3150059400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			threshold = new TimeZoneThreshold(3163361400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(3163363200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(3174078600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			threshold = new TimeZoneThreshold(3187294200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYHST3"));
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			threshold = new TimeZoneThreshold(3187296000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-12600, "UYT3H"));
			// A forward step from 3.5 h to 2 h: 3217289400 − 7200 = 3217282200. The 1.5 h of local
			// time below this cut-off never occurs and is counted under this −12600 entry.
			threshold = new TimeZoneThreshold(3217282200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			// 3225060000 − 10800 = 3225049200 and 3225060000 − 7200 = 3225052800. Between these
			// two values the hour is seen twice, which is why the next entry lists both −7200 and
			// −10800.
			threshold = new TimeZoneThreshold(3225049200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(3225052800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			// A long −10800 s span up to 3736112400 = 3736119600 − 7200. This cut-off marks a
			// forward jump, so no repeat entry follows it.
			threshold = new TimeZoneThreshold(3736112400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(3751225200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(3751228800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(3756675600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(3760902000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(3760905600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(3921181200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(3936294000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(3936297600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(3952630800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(3970854000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(3970857600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(3984080400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(4002390000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4002393600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4020453000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			// The move from −9000 to −10800 repeats half an hour: 4036789800 − 10800 = 4036779000
			// and 4036789800 − 9000 = 4036780800 bound the two-offset entry that follows.
			offsets.Add(new TimeZoneOffset(-9000, "UYHST2H"));
			threshold = new TimeZoneThreshold(4036779000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-9000, "UYHST2H"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4036780800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4051989000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-9000, "UYHST2H"));
			threshold = new TimeZoneThreshold(4068315000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-9000, "UYHST2H"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4068316800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4083525000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-9000, "UYHST2H"));
			threshold = new TimeZoneThreshold(4099851000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-9000, "UYHST2H"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4099852800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4143834000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(4153590000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4153593600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			// Two forward steps in a row produce no repeat entries. 4203016200 = 4203025200 −
			// 9000, and the next cut-off, 4227813000, is 4227820200 − 7200.
			threshold = new TimeZoneThreshold(4203016200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-9000, "UYHST2H"));
			threshold = new TimeZoneThreshold(4227813000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			// 4283892000 − 10800 = 4283881200 and 4283892000 − 7200 = 4283884800. From here on the
			// list pairs each −7200 entry with a one-hour repeat entry.
			threshold = new TimeZoneThreshold(4283881200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4283884800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4320954000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(4331142000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4331145600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4378496400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(4396892400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4396896000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4637350800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(4645206000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4645209600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4668714000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(4676569200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4676572800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4696534800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(4707414000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4707417600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4727379600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(4738863600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4738867200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4759434000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(4770313200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4770316800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4790278800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(4801762800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(4801766400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5166464400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5182794000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5182797600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5199735600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5213034000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5213037600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5230580400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5244483600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5244487200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5262634800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5275933200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5275936800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5294084400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5307382800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5307386400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5325534000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5339437200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5339440800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5356983600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5370886800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5370890400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5388433200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5402336400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5402340000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5420487600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5433786000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5433789600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5451937200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5465235600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5465239200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5483386800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5496685200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5496688800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5514836400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5528739600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5528743200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5546286000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5560189200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5560192800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5577735600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5591638800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5591642400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5609790000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5623088400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5623092000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5641239600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5654538000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5654541600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5672689200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5686592400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5686596000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5704138800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5718042000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5718045600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5735588400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5749491600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5749495200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5767038000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5780941200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5780944800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5799092400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5812390800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5812394400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5830542000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5843840400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5843844000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5861991600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5875894800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5875898400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5893441200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5907344400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5907348000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5924890800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5938794000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5938797600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5956945200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(5970243600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5970247200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(5988394800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(6001693200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(6001696800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(6019844400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(6033747600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(6033751200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(6051294000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(6065197200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(6065200800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(6082743600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(6096646800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(6096650400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(6114193200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(6128096400L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(6128100000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(6146247600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(6159546000L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(6159549600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(6177697200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			threshold = new TimeZoneThreshold(6190995600L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(6190999200L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "UYT3"));
			threshold = new TimeZoneThreshold(6209146800L, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-7200, "UYST2"));
			// The last local entry is 6216825600 = 6216832800 − 7200. It closes the list and is
			// not followed by a repeat entry.
			threshold = new TimeZoneThreshold(6216825600L, offsets);
			thresholds.Add(threshold);
			return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
		}

		/// <summary>
		/// Lazily creates one TimeZoneThresholdInfo from this converter and returns that same
		/// object on later reads.
		/// </summary>
		TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
		{
			get
			{
				// Unlocked check, so reads after creation skip the lock.
				if(_infoObj == null)
				{
					lock(_lockInfoObj)
					{
						// The check is repeated inside the lock, so two threads that both saw null
						// do not create two info objects.
						if(_infoObj == null) _infoObj = new TimeZoneThresholdInfo(this);
					}
				}
				return _infoObj;
			}
		}
	}
}
