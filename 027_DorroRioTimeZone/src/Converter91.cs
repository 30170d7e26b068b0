/*
 * Converts between universal instants and clock readings for one zone by comparing a DateTime's
 * tick count against hard-coded bounds and then adding or subtracting a fixed offset of four
 * hours, five hours, or 185700000000 ticks. UtcToLocal and LocalToUtc each walk nested if-chains
 * of ascending upper bounds, and the first bound greater than the ticks picks the offset.
 * GetNextDSTChange walks the universal change points to find the next one after its input, first
 * sending any non-Utc input through LocalToUtc. Two lazily built, read-only lists give the same
 * kind of changes in seconds, one keyed by universal time and one by local time. A third lazily
 * built object wraps the converter, and each of the three caches has its own lock object.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
	#pragma warning disable 1591

	/// <summary>
	/// Sealed, internal converter for a single zone. Apart from the two name properties, every
	/// member implements an interface explicitly: UtcToLocal, LocalToUtc, GetNextDSTChange, both
	/// threshold getters and ThresholdInfo. Code can only reach them through an ITimeConverter or
	/// ITimeZoneThresholdInfoProvider reference, and that is why GetNextDSTChange casts this before
	/// calling LocalToUtc. The instance holds no conversion state, only three caches that are
	/// filled once and their lock objects. Any number of conversions can therefore run on one
	/// instance.
	/// </summary>
	internal sealed class Converter91 : ITimeConverter,
		ITimeZoneThresholdInfoProvider
	{
		/// <summary>
		/// Constant identifier with no backing field; each read returns the literal "91". None of
		/// the conversion code below reads it, so changing it cannot alter any result those methods
		/// produce.
		/// </summary>
		public string TimeZoneId { get { return "91"; } }
		/// <summary>
		/// Zone name as a constant literal. Like TimeZoneId, it plays no part in the arithmetic
		/// below: the offsets and bounds are written directly into the methods and are not looked
		/// up by this name.
		/// </summary>
		public string TimeZoneName { get { return "America/Nassau"; } }

		/// <summary>
		/// Maps a universal instant to this zone's clock reading by finding the span its tick count
		/// falls in and subtracting that span's offset. The offset is 180000000000 ticks (five
		/// hours), 144000000000 ticks (four hours), or 185700000000 ticks before the first bound.
		/// An outer chain picks a block, and an inner chain of upper bounds picks the span. Because
		/// the first bound greater than ticks wins, a value equal to a bound belongs to the span
		/// after it. Every return marks the result Unspecified rather than Local or Utc.
		/// </summary>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
		{
			// Only Ticks is read and Kind is ignored, so a value already marked Local or
			// Unspecified is still handled as a universal instant and shifted again. Callers
			// holding a reading of this zone's clock must use LocalToUtc, or GetNextDSTChange,
			// which checks Kind itself.
			Int64 ticks = utc.Ticks;

			// First split of the search. Values below 634670460000000000 go through the ten blocks
			// nested here, and larger values fall to the later blocks. For example,
			// 640000000000000000 fails this test and the next three outer tests, then enters the
			// block below 640984572000000000. There it fails the tests against 639611640000000000
			// and 639720540000000000 but passes the one against 640035036000000000. It therefore
			// takes five hours and becomes 639999820000000000.
			if (ticks < 634670460000000000L)
			{
				// Block for everything before 620669304000000000: the earliest instants and the
				// first alternating spans. The chain is ordered, so each test only needs the upper
				// bound of its span; the lower bound follows from the tests that already failed.
				// Reordering any two tests would send values to the wrong span.
				if (ticks < 620669304000000000L)
				{
					// Before the first transition the zone used 5 h 9 min 30 s behind universal
					// time. A result below zero ticks is clamped to DateTime.MinValue.
					if (ticks < 603105017700000000L)
					{
						// Math.Max keeps the constructor argument from going negative; without it,
						// any ticks below 185700000000 would make new DateTime throw
						// ArgumentOutOfRangeException. Those clamped inputs do not survive a round
						// trip: LocalToUtc turns the resulting zero ticks into 185700000000 ticks,
						// not the original value.
						return new DateTime(Math.Max(ticks - 185700000000L, 0L), DateTimeKind.Unspecified);
					}
					else if (ticks < 619462260000000000L)
					{
						// The bound 619462260000000000 splits a five-hour span into two branches
						// that compute the same thing, so nothing changes there. For example,
						// 619462259999999999 becomes 619462079999999999 and 619462260000000000
						// becomes 619462080000000000, still one tick apart. GetNextDSTChange
						// leaves this bound out for that reason.
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 619562556000000000L)
					{
						// Last five-hour span before the first four-hour span. It ends at
						// 619562556000000000, the first point where one hour less is subtracted.
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 619719768000000000L)
					{
						// First four-hour span, from 619562556000000000 up to 619719768000000000.
						// Crossing into it moves the reading forward by an hour:
						// 619562555999999999 maps to 619562375999999999, while 619562556000000000
						// maps to 619562412000000000. Readings between those two values are never
						// produced, and LocalToUtc has to give them an offset anyway.
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 619877052000000000L)
					{
						// Five hours again from 619719768000000000, which moves the reading back
						// an hour. 619719767999999999 maps to 619719623999999999, but
						// 619719768000000000 maps to 619719588000000000. One hour of readings is
						// therefore produced twice, once from each side of the bound. LocalToUtc
						// can return only one of those two instants.
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 620040312000000000L)
					{
						// From here the chain alternates four-hour and five-hour spans. Each
						// return differs from its neighbours only in the subtracted constant, so
						// moving one bound moves one edge between two adjacent spans and leaves
						// every other span alone.
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 620191548000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 620354808000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 620512092000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					// Fall-through for [620512092000000000, 620669304000000000), at four hours.
					// For example, 620600000000000000 becomes 620599856000000000. The block's
					// upper bound, tested one level up, closes this span, and the next block opens
					// with a five-hour span.
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 622247832000000000L)
				{
					// Block for [620669304000000000, 622247832000000000). The spans here keep a
					// steady rhythm: 620826588000000000 minus 620669304000000000 is
					// 157284000000000 ticks of five hours, and the next four-hour span is
					// 157212000000000. A value of 621000000000000000 is not below
					// 620826588000000000 or 620983800000000000 but is below 621141084000000000. It
					// takes five hours and becomes 620999820000000000.
					if (ticks < 620826588000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 620983800000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 621141084000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 621298296000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 621455580000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 621612792000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 621770076000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 621933336000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 622090620000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					// Fall-through for the last span of this block, [622090620000000000,
					// 622247832000000000), at four hours. The next block opens with the five-hour
					// span that follows.
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 623663100000000000L)
				{
					// Block for [622247832000000000, 623663100000000000). A value of
					// 622300000000000000 is below the first bound, 622405116000000000. It takes
					// five hours and becomes 622299820000000000; LocalToUtc adds the five hours
					// back, because that reading lies outside any repeated hour.
					if (ticks < 622405116000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 622562328000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 622719612000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 622876824000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 623034108000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 623191320000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 623249172000000000L)
					{
						// Like 619462260000000000 earlier, 623249172000000000 splits one five-hour
						// span between two branches with identical results. 623249172000000000
						// maps to 623248992000000000 whichever branch takes it. GetNextDSTChange
						// has no entry for this bound, and LocalToUtc has no matching local bound.
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 623348604000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 623511864000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					// Fall-through for [623511864000000000, 623663100000000000), at five hours.
					// Unlike the earlier blocks, this block ends on a five-hour span, so the next
					// one starts with a four-hour span. The block edges do not line up with one
					// kind of span, so the branch order inside each block must be read on its own.
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 625241628000000000L)
				{
					// Block for [623663100000000000, 625241628000000000). A value of
					// 624000000000000000 fails the tests against 623826360000000000 and
					// 623983644000000000 but is below 624140856000000000. Four hours are
					// subtracted, giving 623999856000000000.
					if (ticks < 623826360000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 623983644000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 624140856000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 624298140000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 624455352000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 624612636000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 624769848000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 624927132000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 625084344000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 626802012000000000L)
				{
					// Block for [625241628000000000, 626802012000000000). A value of
					// 625500000000000000 is past 625404888000000000 but below 625556124000000000.
					// It takes five hours and becomes 625499820000000000; GetNextDSTChange returns
					// 625556124000000000 for the same value.
					if (ticks < 625404888000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 625556124000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 625719384000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 625876668000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 626033880000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 626191164000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 626348376000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 626505660000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 626662872000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 628380540000000000L)
				{
					// Block for [626802012000000000, 628380540000000000). The four-hour span
					// tested first runs from 626802012000000000 to 626977368000000000, which is
					// 175356000000000 ticks, longer than the 157212000000000-tick spans earlier.
					// The five-hour span after it is 139140000000000 ticks, correspondingly
					// shorter. Span lengths are not a fixed step, so each bound has to be kept
					// exactly as listed. A value of 627000000000000000 takes the five-hour branch
					// and becomes 626999820000000000.
					if (ticks < 626977368000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 627116508000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 627297912000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 627431004000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 627612408000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 627745500000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 627926904000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 628066044000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 628241400000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 629959068000000000L)
				{
					// Block for [628380540000000000, 629959068000000000). A value of
					// 628500000000000000 is below the first bound, 628555896000000000. Four hours
					// are subtracted, giving 628499856000000000.
					if (ticks < 628555896000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 628695036000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 628876440000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 629009532000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 629190936000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 629324028000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 629505432000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 629644572000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 629819928000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 631537596000000000L)
				{
					// Block for [629959068000000000, 631537596000000000). A value of
					// 630200000000000000 is past 630134424000000000 but below 630273564000000000.
					// It takes five hours and becomes 630199820000000000.
					if (ticks < 630134424000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 630273564000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 630448920000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 630588060000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 630769464000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 630902556000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 631083960000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 631217052000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 631398456000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 633091932000000000L)
				{
					// Block for [631537596000000000, 633091932000000000), the last nested block in
					// the first outer range. A value of 631800000000000000 is past
					// 631712952000000000 but below 631852092000000000. It takes five hours and
					// becomes 631799820000000000.
					if (ticks < 631712952000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 631852092000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 632027448000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 632166588000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 632347992000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 632481084000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 632662488000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 632795580000000000L)
					{
						return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
					}
					else if (ticks < 632976984000000000L)
					{
						return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
					}
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 633297528000000000L)
				{
					// From 633091932000000000 the chain continues flat, with no inner block, up to
					// 634670460000000000. The four-hour span here is 205596000000000 ticks long
					// and the next five-hour span only 108900000000000 ticks, so the two kinds of
					// span are no longer close in length. A value of 633100000000000000 becomes
					// 633099856000000000.
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 633406428000000000L)
				{
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 633612024000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 633720924000000000L)
				{
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 633926520000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 634041468000000000L)
				{
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 634247064000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 634355964000000000L)
				{
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 634561560000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				// Fall-through for [634561560000000000, 634670460000000000), at five hours. The
				// outer test at the top closes this span, and the second outer block begins at
				// that same value.
				return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
			}
			else if (ticks < 636248988000000000L)
			{
				// Second outer block, [634670460000000000, 636248988000000000). Its first span, up
				// to 634876056000000000, subtracts four hours, so 634700000000000000 becomes
				// 634699856000000000. The five-hour spans in these later blocks are not all one
				// length: 634984956000000000 minus 634876056000000000 is 108900000000000 ticks,
				// but 635934492000000000 minus 635819544000000000 is 114948000000000.
				if (ticks < 634876056000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 634984956000000000L)
				{
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 635190552000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 635299452000000000L)
				{
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 635505048000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 635613948000000000L)
				{
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 635819544000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 635934492000000000L)
				{
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 636140088000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				// Fall-through for [636140088000000000, 636248988000000000), at five hours. The
				// next block starts at that same bound with a four-hour span.
				return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
			}
			else if (ticks < 637827516000000000L)
			{
				// Block for [636248988000000000, 637827516000000000). A value of
				// 636500000000000000 is past 636454584000000000 but below 636563484000000000. It
				// takes five hours and becomes 636499820000000000.
				if (ticks < 636454584000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 636563484000000000L)
				{
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 636769080000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 636877980000000000L)
				{
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 637083576000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 637192476000000000L)
				{
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 637398072000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 637513020000000000L)
				{
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 637718616000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
			}
			else if (ticks < 639406044000000000L)
			{
				// Block for [637827516000000000, 639406044000000000). A value of
				// 638100000000000000 is past 638033112000000000 but below 638142012000000000. It
				// takes five hours, giving 638099820000000000.
				if (ticks < 638033112000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 638142012000000000L)
				{
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 638347608000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 638456508000000000L)
				{
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 638662104000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 638771004000000000L)
				{
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 638976600000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 639085500000000000L)
				{
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 639291096000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
			}
			else if (ticks < 640984572000000000L)
			{
				// Block for [639406044000000000, 640984572000000000). A value of
				// 639700000000000000 is past 639611640000000000 but below 639720540000000000. Five
				// hours are subtracted and the result is 639699820000000000.
				if (ticks < 639611640000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 639720540000000000L)
				{
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 639926136000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 640035036000000000L)
				{
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 640240632000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 640349532000000000L)
				{
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 640555128000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 640664028000000000L)
				{
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 640869624000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
			}
			else if (ticks < 642557052000000000L)
			{
				// Block for [640984572000000000, 642557052000000000). A value of
				// 641400000000000000 fails the tests against 641190168000000000 and
				// 641299068000000000 but is below 641504664000000000. It takes four hours and
				// becomes 641399856000000000.
				if (ticks < 641190168000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 641299068000000000L)
				{
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 641504664000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 641613564000000000L)
				{
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 641819160000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 641928060000000000L)
				{
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 642133656000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 642242556000000000L)
				{
					return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 642448152000000000L)
				{
					return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
				}
				return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
			}
			else if (ticks < 642762648000000000L)
			{
				// Last four-hour span, [642557052000000000, 642762648000000000). GetNextDSTChange
				// returns 642762648000000000 for any universal value in this span.
				return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
			}
			// Every instant from 642762648000000000 on, up to DateTime.MaxValue, takes five hours,
			// and no further change is tested. Ticks is at least 642762648000000000 here, so the
			// subtraction cannot go negative. DateTime.MaxValue, with 3155378975999999999 ticks,
			// becomes 3155378795999999999.
			return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
		}
		
		/// <summary>
		/// Inverse of UtcToLocal. It reads the tick count as this zone's clock, adds back the
		/// offset in force, and marks the result Utc. Each bound is a UtcToLocal bound minus the
		/// offset on one side of it. Readings skipped when the clock jumps forward still get the
		/// earlier offset. A repeated hour is bracketed by two bounds one hour apart and given four
		/// hours, which picks the earlier of its two instants. So LocalToUtc(UtcToLocal(u)) returns
		/// u except for the later copy of a repeated hour, where it returns u minus 36000000000.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
			// Kind is not checked, so a value already marked Utc is still read as this zone's
			// clock and shifted again. In this class only GetNextDSTChange tests Kind before
			// calling here.
			Int64 ticks = local.Ticks;

			// First split at 629644428000000000, which is 629644572000000000 minus four hours: the
			// reading just after a change to four hours. Readings below it go through nine nested
			// blocks and a flat run. The rest fall to the later blocks. These split points differ
			// from UtcToLocal's, so the two methods cannot be edited as mirror images line by
			// line.
			if (ticks < 629644428000000000L)
			{
				// Block for readings before 620354628000000000, which is 620354808000000000 minus
				// five hours and the start of a repeated hour. It starts with the offset used
				// before the first change.
				if (ticks < 620354628000000000L)
				{
					// 603104837700000000 is the first universal bound, 603105017700000000, minus
					// five hours. Just before that bound the clock read 603104832000000000, so
					// readings from 603104832000000000 up to this value never occur, yet they take
					// the earlier offset here. For example, 603104835000000000 becomes
					// 603105020700000000. UtcToLocal maps that back to 603104840700000000, which
					// is 5700000000 ticks (nine and a half minutes) later than the input.
					if (ticks < 603104837700000000L)
					{
						// Adds 185700000000 ticks, so 600000000000000000 becomes
						// 600000185700000000. The clamp in UtcToLocal sends its smallest inputs to
						// zero ticks, and this branch then returns 185700000000 ticks for them
						// rather than the original instant.
						return new DateTime(ticks + 185700000000L, DateTimeKind.Utc);
					}
					else if (ticks < 619462080000000000L)
					{
						// 619462080000000000 mirrors the universal split at 619462260000000000,
						// where five hours apply on both sides. Readings on either side get the
						// same shift, and removing this test would change no result.
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 619562412000000000L)
					{
						// Five hours up to 619562412000000000, the reading just after the first
						// change to four hours. Readings from 619562376000000000 up to this bound
						// are skipped by the clock but still take five hours here. That lands them
						// past the change at 619562556000000000.
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 619719588000000000L)
					{
						// Four hours up to 619719588000000000, where the first repeated hour
						// starts; that value is 619719768000000000 minus five hours.
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 619719624000000000L)
					{
						// The repeated hour, [619719588000000000, 619719624000000000), is
						// 36000000000 ticks wide. The universal instants 619719744000000000 and
						// 619719780000000000 both read as 619719600000000000 in UtcToLocal. This
						// branch adds four hours and so returns the earlier one,
						// 619719744000000000. Five hours here would return the later instant
						// instead.
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 619876908000000000L)
					{
						// Five hours from the end of the repeated hour up to 619876908000000000,
						// which is 619877052000000000 minus four hours. A reading of
						// 619800000000000000 becomes 619800180000000000, and UtcToLocal maps it
						// straight back.
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 620040132000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 620040168000000000L)
					{
						// Second repeated hour, [620040132000000000, 620040168000000000), again
						// given four hours. The same pair of bounds one hour apart recurs at later
						// changes back to five hours.
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 620191404000000000L)
					{
						// Five hours up to 620191404000000000, which includes the skipped hour
						// [620191368000000000, 620191404000000000). For example,
						// 620191380000000000 becomes 620191560000000000, past the universal change
						// at 620191548000000000. UtcToLocal then turns it into 620191416000000000,
						// one hour later than the reading passed in.
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					// Four hours for [620191404000000000, 620354628000000000). This block's upper
					// bound is the start of the next repeated hour, so the next block handles that
					// hour.
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 621298152000000000L)
				{
					// Block for [620354628000000000, 621298152000000000). It opens inside a
					// repeated hour: [620354628000000000, 620354664000000000) takes four hours,
					// the same as the span just before it, so the block edge changes no result.
					if (ticks < 620354664000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 620511948000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 620669124000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 620669160000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 620826444000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 620983620000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 620983656000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 621140940000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					// Four hours up to 621298152000000000. This span already holds the repeated
					// hour that starts at 621298116000000000. It needs no separate test because it
					// gets four hours like the readings before it.
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 622404972000000000L)
				{
					// Block for [621298152000000000, 622404972000000000). A reading of
					// 621400000000000000 is below 621455436000000000, so five hours are added,
					// giving 621400180000000000. UtcToLocal maps that straight back, since it lies
					// between 621298296000000000 and 621455580000000000.
					if (ticks < 621455436000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 621612612000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 621612648000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 621769932000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 621933156000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 621933192000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 622090476000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 622247652000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 622247688000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					// Five hours for [622247688000000000, 622404972000000000). 622404972000000000
					// is 622405116000000000 minus four hours, the reading just after the next
					// change to four hours.
					return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 623348460000000000L)
				{
					// Block for [622404972000000000, 623348460000000000). A reading of
					// 622500000000000000 is below 622562148000000000, so four hours are added,
					// giving 622500144000000000.
					if (ticks < 622562148000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 622562184000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 622719468000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 622876644000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 622876680000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 623033964000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 623191140000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 623191176000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					// Five hours for the whole of [623191176000000000, 623348460000000000). No
					// local bound here matches the universal split at 623249172000000000, because
					// five hours apply on both of its sides.
					return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 624455172000000000L)
				{
					// Block for [623348460000000000, 624455172000000000). A reading of
					// 623400000000000000 is below 623511684000000000, so four hours are added,
					// giving 623400144000000000.
					if (ticks < 623511684000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 623511720000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 623662956000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 623826180000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 623826216000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 623983500000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 624140676000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 624140712000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 624297996000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 625404744000000000L)
				{
					// Block for [624455172000000000, 625404744000000000). It opens with the
					// repeated hour that ends at 624455208000000000. A reading of
					// 624455190000000000 becomes 624455334000000000, still before the universal
					// change at 624455352000000000, so UtcToLocal maps it back unchanged.
					if (ticks < 624455208000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 624612492000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 624769668000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 624769704000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 624926988000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 625084164000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 625084200000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 625241484000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 626505516000000000L)
				{
					// Block for [625404744000000000, 626505516000000000). A reading of
					// 625500000000000000 is below 625555980000000000, so five hours are added,
					// giving 625500180000000000.
					if (ticks < 625555980000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 625719204000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 625719240000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 625876524000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 626033700000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 626033736000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 626191020000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 626348196000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 626348232000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 627612228000000000L)
				{
					// Block for [626505516000000000, 627612228000000000). A reading of
					// 626600000000000000 is below 626662692000000000, so four hours are added,
					// giving 626600144000000000.
					if (ticks < 626662692000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 626662728000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 626801868000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 626977188000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 626977224000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 627116364000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 627297732000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 627297768000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 627430860000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 628555752000000000L)
				{
					// Block for [627612228000000000, 628555752000000000), where the repeated hour
					// up to 627612264000000000 comes first. A reading of 627700000000000000 falls
					// below 627745356000000000 and gets five hours, giving 627700180000000000.
					if (ticks < 627612264000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 627745356000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 627926724000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 627926760000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 628065900000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 628241220000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 628241256000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 628380396000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 628694892000000000L)
				{
					// From 628555752000000000 the chain runs flat up to 629644428000000000. A
					// reading of 628600000000000000 is below 628694892000000000 and gets five
					// hours, giving 628600180000000000.
					return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 628876260000000000L)
				{
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 628876296000000000L)
				{
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 629009388000000000L)
				{
					return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 629190756000000000L)
				{
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 629190792000000000L)
				{
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 629323884000000000L)
				{
					return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 629505252000000000L)
				{
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 629505288000000000L)
				{
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				// Five hours for [629505288000000000, 629644428000000000), which closes the first
				// outer range at the bound tested at the top.
				return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 640240452000000000L)
			{
				// The second outer range covers readings below 640240452000000000, and its first
				// block is [629644428000000000, 630769284000000000). A reading of
				// 629700000000000000 is below 629819748000000000 and gets four hours, giving
				// 629700144000000000.
				if (ticks < 630769284000000000L)
				{
					if (ticks < 629819748000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 629819784000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 629958924000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 630134244000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 630134280000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 630273420000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 630448740000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 630448776000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 630587916000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 631712808000000000L)
				{
					// Block for [630769284000000000, 631712808000000000). It opens with the
					// repeated hour that ends at 630769320000000000. A reading of
					// 630800000000000000 then falls below 630902412000000000 and gets five hours,
					// giving 630800180000000000.
					if (ticks < 630769320000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 630902412000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 631083780000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 631083816000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 631216908000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 631398276000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 631398312000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 631537452000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 632795436000000000L)
				{
					// Block for [631712808000000000, 632795436000000000). A reading of
					// 631800000000000000 is below 631851948000000000, so five hours are added,
					// giving 631800180000000000.
					if (ticks < 631851948000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 632027268000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 632027304000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 632166444000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 632347812000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 632347848000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 632480940000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 632662308000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 632662344000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 633926340000000000L)
				{
					// Block for [632795436000000000, 633926340000000000). A reading of
					// 632900000000000000 is below 632976804000000000, so four hours are added,
					// giving 632900144000000000.
					if (ticks < 632976804000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 632976840000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 633091788000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 633297348000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 633297384000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 633406284000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 633611844000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 633611880000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 633720780000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 634875912000000000L)
				{
					// Block for [633926340000000000, 634875912000000000), which opens with the
					// repeated hour up to 633926376000000000. A reading of 633926350000000000
					// becomes 633926494000000000, which is before the universal change at
					// 633926520000000000.
					if (ticks < 633926376000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 634041324000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 634246884000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 634246920000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 634355820000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 634561380000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 634561416000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 634670316000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 635934348000000000L)
				{
					// Block for [634875912000000000, 635934348000000000). A reading of
					// 634900000000000000 is below 634984812000000000, so five hours are added,
					// giving 634900180000000000.
					if (ticks < 634984812000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 635190372000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 635190408000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 635299308000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 635504868000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 635504904000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 635613804000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 635819364000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 635819400000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 637083396000000000L)
				{
					// Block for [635934348000000000, 637083396000000000). A reading of
					// 636000000000000000 is below 636139908000000000, so four hours are added,
					// giving 636000144000000000.
					if (ticks < 636139908000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 636139944000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 636248844000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 636454404000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 636454440000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 636563340000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 636768900000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 636768936000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 636877836000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 638032968000000000L)
				{
					// Block for [637083396000000000, 638032968000000000). The repeated hour
					// [637083396000000000, 637083432000000000) comes first and gets four hours, as
					// the other such pairs in this method do.
					if (ticks < 637083432000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 637192332000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 637397892000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 637397928000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 637512876000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 637718436000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 637718472000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 637827372000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 639085356000000000L)
				{
					// Block for [638032968000000000, 639085356000000000). A reading of
					// 638100000000000000 is below 638141868000000000, so five hours are added,
					// giving 638100180000000000.
					if (ticks < 638141868000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 638347428000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 638347464000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 638456364000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 638661924000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 638661960000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 638770860000000000L)
					{
						return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 638976420000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 638976456000000000L)
					{
						return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
					}
					return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 639290916000000000L)
				{
					// Flat run from 639085356000000000 up to 640240452000000000. A reading of
					// 639100000000000000 gets four hours, giving 639100144000000000.
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 639290952000000000L)
				{
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 639405900000000000L)
				{
					return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 639611460000000000L)
				{
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 639611496000000000L)
				{
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 639720396000000000L)
				{
					return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 639925956000000000L)
				{
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 639925992000000000L)
				{
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 640034892000000000L)
				{
					return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
				}
				// Four hours up to 640240452000000000, the start of a repeated hour that straddles
				// the outer bound. The next block gives four hours to the rest of that hour, up to
				// 640240488000000000.
				return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 641190024000000000L)
			{
				// Block for [640240452000000000, 641190024000000000). Its first branch finishes
				// the repeated hour begun above. A reading of 640300000000000000 then falls below
				// 640349388000000000 and gets five hours, giving 640300180000000000.
				if (ticks < 640240488000000000L)
				{
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 640349388000000000L)
				{
					return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 640554948000000000L)
				{
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 640554984000000000L)
				{
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 640663884000000000L)
				{
					return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 640869444000000000L)
				{
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 640869480000000000L)
				{
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 640984428000000000L)
				{
					return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
				}
				return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 642242412000000000L)
			{
				// Block for [641190024000000000, 642242412000000000). A reading of
				// 641200000000000000 is below 641298924000000000 and gets five hours, giving
				// 641200180000000000.
				if (ticks < 641298924000000000L)
				{
					return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 641504484000000000L)
				{
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 641504520000000000L)
				{
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 641613420000000000L)
				{
					return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 641818980000000000L)
				{
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 641819016000000000L)
				{
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 641927916000000000L)
				{
					return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 642133476000000000L)
				{
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 642133512000000000L)
				{
					return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
				}
				return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 642447972000000000L)
			{
				// Final flat run from 642242412000000000. A reading of 642300000000000000 is below
				// 642447972000000000 and gets four hours, giving 642300144000000000.
				return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 642448008000000000L)
			{
				return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 642556908000000000L)
			{
				return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 642762468000000000L)
			{
				return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 642762504000000000L)
			{
				// Last repeated hour, [642762468000000000, 642762504000000000), given four hours
				// like the others.
				return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
			}
			// Every later reading takes five hours. Above 3155378795999999999 the sum exceeds
			// DateTime.MaxValue.Ticks, 3155378975999999999, and the DateTime constructor throws
			// ArgumentOutOfRangeException. Passing DateTime.MaxValue as a local reading therefore
			// throws.
			return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
		}
		
		/// <summary>
		/// Returns the next universal instant at which the offset used by UtcToLocal changes,
		/// always marked Utc. Input not marked Utc first becomes a universal instant through
		/// LocalToUtc. The tick count is then compared against ascending change points arranged in
		/// nested blocks. A value equal to a change point does not count as before it, so the
		/// following change point comes back.
		/// </summary>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
		{
			// Local and Unspecified are both treated as a reading of this zone's clock, not of the
			// machine's; only a value marked Utc skips the conversion.
			if (current.Kind != DateTimeKind.Utc)
			{
				// The cast is needed because LocalToUtc is an explicit interface implementation
				// and cannot be called on this directly. A reading in a repeated hour resolves to
				// the earlier instant. For example, 620040150000000000 Unspecified becomes
				// 620040294000000000, so the answer is 620040312000000000. Readings above
				// 3155378795999999999 make LocalToUtc throw, and that exception leaves this method
				// too.
				current = ((ITimeConverter)this).LocalToUtc(current);
			}
			
			// The bounds below are universal ticks matching UtcToLocal. Each branch returns its
			// own bound, so the answer is always the smallest listed transition greater than ticks.
			Int64 ticks = current.Ticks;

			// First split at 634984956000000000. Below it the search goes through nested blocks;
			// above it, through the later blocks. These block edges differ from the ones in
			// UtcToLocal and LocalToUtc, so moving a change point means editing each method where
			// that value appears.
			if (ticks < 634984956000000000L)
			{
				if (ticks < 620826588000000000L)
				{
					if (ticks < 603105017700000000L)
					{
						// Anything before the first change gets 603105017700000000.
						// DateTime.MinValue has Kind Unspecified, so LocalToUtc first shifts it to
						// 185700000000 ticks and it then lands here. A Utc value of zero ticks
						// lands here directly.
						return new DateTime(603105017700000000L, DateTimeKind.Utc);
					}
					else if (ticks < 619562556000000000L)
					{
						// The next change after 603105017700000000 is 619562556000000000.
						// UtcToLocal's bound at 619462260000000000 is left out because five hours
						// apply on both sides of it. So 610000000000000000 returns
						// 619562556000000000, passing over that split.
						return new DateTime(619562556000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 619719768000000000L)
					{
						return new DateTime(619719768000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 619877052000000000L)
					{
						return new DateTime(619877052000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 620040312000000000L)
					{
						// An example of the linear chain: 620000000000000000 fails the four tests
						// above and is below 620040312000000000, which is returned. A value of
						// exactly 620040312000000000 fails this test and gets 620191548000000000
						// from the next one.
						return new DateTime(620040312000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 620191548000000000L)
					{
						return new DateTime(620191548000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 620354808000000000L)
					{
						return new DateTime(620354808000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 620512092000000000L)
					{
						return new DateTime(620512092000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 620669304000000000L)
					{
						return new DateTime(620669304000000000L, DateTimeKind.Utc);
					}
					// Values in [620669304000000000, 620826588000000000) get this block's upper
					// bound as their next change.
					return new DateTime(620826588000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 622405116000000000L)
				{
					// Block for [620826588000000000, 622405116000000000). A value of
					// 621000000000000000 fails the first test and is below 621141084000000000,
					// which is returned. That is the end of the five-hour span UtcToLocal uses for
					// the same value.
					if (ticks < 620983800000000000L)
					{
						return new DateTime(620983800000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 621141084000000000L)
					{
						return new DateTime(621141084000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 621298296000000000L)
					{
						return new DateTime(621298296000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 621455580000000000L)
					{
						return new DateTime(621455580000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 621612792000000000L)
					{
						return new DateTime(621612792000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 621770076000000000L)
					{
						return new DateTime(621770076000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 621933336000000000L)
					{
						return new DateTime(621933336000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 622090620000000000L)
					{
						return new DateTime(622090620000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 622247832000000000L)
					{
						return new DateTime(622247832000000000L, DateTimeKind.Utc);
					}
					return new DateTime(622405116000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 623983644000000000L)
				{
					// Block for [622405116000000000, 623983644000000000). A value equal to the
					// previous block's last result, 622405116000000000, lands here and gets
					// 622562328000000000. So feeding each result back in walks the changes one by
					// one.
					if (ticks < 622562328000000000L)
					{
						return new DateTime(622562328000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 622719612000000000L)
					{
						return new DateTime(622719612000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 622876824000000000L)
					{
						return new DateTime(622876824000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 623034108000000000L)
					{
						return new DateTime(623034108000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 623191320000000000L)
					{
						return new DateTime(623191320000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 623348604000000000L)
					{
						// 623348604000000000 follows 623191320000000000 directly. UtcToLocal's
						// split at 623249172000000000 has no entry because five hours apply on
						// both of its sides. A value of 623200000000000000 therefore returns
						// 623348604000000000.
						return new DateTime(623348604000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 623511864000000000L)
					{
						return new DateTime(623511864000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 623663100000000000L)
					{
						return new DateTime(623663100000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 623826360000000000L)
					{
						return new DateTime(623826360000000000L, DateTimeKind.Utc);
					}
					return new DateTime(623983644000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 625556124000000000L)
				{
					// Block for [623983644000000000, 625556124000000000). A value of
					// 624500000000000000 fails three tests and is below 624612636000000000, which
					// is returned.
					if (ticks < 624140856000000000L)
					{
						return new DateTime(624140856000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 624298140000000000L)
					{
						return new DateTime(624298140000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 624455352000000000L)
					{
						return new DateTime(624455352000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 624612636000000000L)
					{
						return new DateTime(624612636000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 624769848000000000L)
					{
						return new DateTime(624769848000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 624927132000000000L)
					{
						return new DateTime(624927132000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 625084344000000000L)
					{
						return new DateTime(625084344000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 625241628000000000L)
					{
						return new DateTime(625241628000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 625404888000000000L)
					{
						return new DateTime(625404888000000000L, DateTimeKind.Utc);
					}
					return new DateTime(625556124000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 627116508000000000L)
				{
					// Block for [625556124000000000, 627116508000000000). A value of
					// 626000000000000000 fails two tests and is below 626033880000000000, which is
					// returned.
					if (ticks < 625719384000000000L)
					{
						return new DateTime(625719384000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 625876668000000000L)
					{
						return new DateTime(625876668000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 626033880000000000L)
					{
						return new DateTime(626033880000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 626191164000000000L)
					{
						return new DateTime(626191164000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 626348376000000000L)
					{
						return new DateTime(626348376000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 626505660000000000L)
					{
						return new DateTime(626505660000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 626662872000000000L)
					{
						return new DateTime(626662872000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 626802012000000000L)
					{
						return new DateTime(626802012000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 626977368000000000L)
					{
						return new DateTime(626977368000000000L, DateTimeKind.Utc);
					}
					return new DateTime(627116508000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 628695036000000000L)
				{
					// Block for [627116508000000000, 628695036000000000). A value of
					// 627500000000000000 fails two tests and is below 627612408000000000, which is
					// returned.
					if (ticks < 627297912000000000L)
					{
						return new DateTime(627297912000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 627431004000000000L)
					{
						return new DateTime(627431004000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 627612408000000000L)
					{
						return new DateTime(627612408000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 627745500000000000L)
					{
						return new DateTime(627745500000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 627926904000000000L)
					{
						return new DateTime(627926904000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 628066044000000000L)
					{
						return new DateTime(628066044000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 628241400000000000L)
					{
						return new DateTime(628241400000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 628380540000000000L)
					{
						return new DateTime(628380540000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 628555896000000000L)
					{
						return new DateTime(628555896000000000L, DateTimeKind.Utc);
					}
					return new DateTime(628695036000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 630273564000000000L)
				{
					// Block for [628695036000000000, 630273564000000000). A value of
					// 629000000000000000 fails the first test and is below 629009532000000000,
					// which is returned.
					if (ticks < 628876440000000000L)
					{
						return new DateTime(628876440000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 629009532000000000L)
					{
						return new DateTime(629009532000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 629190936000000000L)
					{
						return new DateTime(629190936000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 629324028000000000L)
					{
						return new DateTime(629324028000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 629505432000000000L)
					{
						return new DateTime(629505432000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 629644572000000000L)
					{
						return new DateTime(629644572000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 629819928000000000L)
					{
						return new DateTime(629819928000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 629959068000000000L)
					{
						return new DateTime(629959068000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 630134424000000000L)
					{
						return new DateTime(630134424000000000L, DateTimeKind.Utc);
					}
					return new DateTime(630273564000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 631852092000000000L)
				{
					// Block for [630273564000000000, 631852092000000000). A value of
					// 631000000000000000 fails four tests and is below 631083960000000000, which
					// is returned.
					if (ticks < 630448920000000000L)
					{
						return new DateTime(630448920000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 630588060000000000L)
					{
						return new DateTime(630588060000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 630769464000000000L)
					{
						return new DateTime(630769464000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 630902556000000000L)
					{
						return new DateTime(630902556000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 631083960000000000L)
					{
						return new DateTime(631083960000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 631217052000000000L)
					{
						return new DateTime(631217052000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 631398456000000000L)
					{
						return new DateTime(631398456000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 631537596000000000L)
					{
						return new DateTime(631537596000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 631712952000000000L)
					{
						return new DateTime(631712952000000000L, DateTimeKind.Utc);
					}
					return new DateTime(631852092000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 633406428000000000L)
				{
					// Block for [631852092000000000, 633406428000000000). A value of
					// 632500000000000000 fails four tests and is below 632662488000000000, which
					// is returned.
					if (ticks < 632027448000000000L)
					{
						return new DateTime(632027448000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 632166588000000000L)
					{
						return new DateTime(632166588000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 632347992000000000L)
					{
						return new DateTime(632347992000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 632481084000000000L)
					{
						return new DateTime(632481084000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 632662488000000000L)
					{
						return new DateTime(632662488000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 632795580000000000L)
					{
						return new DateTime(632795580000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 632976984000000000L)
					{
						return new DateTime(632976984000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 633091932000000000L)
					{
						return new DateTime(633091932000000000L, DateTimeKind.Utc);
					}
					else if (ticks < 633297528000000000L)
					{
						return new DateTime(633297528000000000L, DateTimeKind.Utc);
					}
					return new DateTime(633406428000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 633612024000000000L)
				{
					// Flat run from 633406428000000000 up to the outer bound 634984956000000000. A
					// value of 633500000000000000 returns 633612024000000000.
					return new DateTime(633612024000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 633720924000000000L)
				{
					return new DateTime(633720924000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 633926520000000000L)
				{
					return new DateTime(633926520000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 634041468000000000L)
				{
					return new DateTime(634041468000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 634247064000000000L)
				{
					return new DateTime(634247064000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 634355964000000000L)
				{
					return new DateTime(634355964000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 634561560000000000L)
				{
					return new DateTime(634561560000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 634670460000000000L)
				{
					return new DateTime(634670460000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 634876056000000000L)
				{
					return new DateTime(634876056000000000L, DateTimeKind.Utc);
				}
				// Values in [634876056000000000, 634984956000000000) get the outer bound itself.
				// The next call, made with that result, starts in the block below.
				return new DateTime(634984956000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 636563484000000000L)
			{
				// Block for [634984956000000000, 636563484000000000). A value of
				// 635000000000000000 is below the first bound and returns 635190552000000000.
				if (ticks < 635190552000000000L)
				{
					return new DateTime(635190552000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 635299452000000000L)
				{
					return new DateTime(635299452000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 635505048000000000L)
				{
					return new DateTime(635505048000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 635613948000000000L)
				{
					return new DateTime(635613948000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 635819544000000000L)
				{
					return new DateTime(635819544000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 635934492000000000L)
				{
					return new DateTime(635934492000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 636140088000000000L)
				{
					return new DateTime(636140088000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 636248988000000000L)
				{
					return new DateTime(636248988000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 636454584000000000L)
				{
					return new DateTime(636454584000000000L, DateTimeKind.Utc);
				}
				return new DateTime(636563484000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 638142012000000000L)
			{
				// Block for [636563484000000000, 638142012000000000). A value of
				// 637000000000000000 fails two tests and returns 637083576000000000.
				if (ticks < 636769080000000000L)
				{
					return new DateTime(636769080000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 636877980000000000L)
				{
					return new DateTime(636877980000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 637083576000000000L)
				{
					return new DateTime(637083576000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 637192476000000000L)
				{
					return new DateTime(637192476000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 637398072000000000L)
				{
					return new DateTime(637398072000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 637513020000000000L)
				{
					return new DateTime(637513020000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 637718616000000000L)
				{
					return new DateTime(637718616000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 637827516000000000L)
				{
					return new DateTime(637827516000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 638033112000000000L)
				{
					return new DateTime(638033112000000000L, DateTimeKind.Utc);
				}
				return new DateTime(638142012000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 639720540000000000L)
			{
				// Block for [638142012000000000, 639720540000000000). A value of
				// 639000000000000000 fails five tests and returns 639085500000000000.
				if (ticks < 638347608000000000L)
				{
					return new DateTime(638347608000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 638456508000000000L)
				{
					return new DateTime(638456508000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 638662104000000000L)
				{
					return new DateTime(638662104000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 638771004000000000L)
				{
					return new DateTime(638771004000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 638976600000000000L)
				{
					return new DateTime(638976600000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 639085500000000000L)
				{
					return new DateTime(639085500000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 639291096000000000L)
				{
					return new DateTime(639291096000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 639406044000000000L)
				{
					return new DateTime(639406044000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 639611640000000000L)
				{
					return new DateTime(639611640000000000L, DateTimeKind.Utc);
				}
				return new DateTime(639720540000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 641299068000000000L)
			{
				// Block for [639720540000000000, 641299068000000000). A value of
				// 640000000000000000 fails the first test and returns 640035036000000000. That is
				// the end of the five-hour span UtcToLocal uses for that same value.
				if (ticks < 639926136000000000L)
				{
					return new DateTime(639926136000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 640035036000000000L)
				{
					return new DateTime(640035036000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 640240632000000000L)
				{
					return new DateTime(640240632000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 640349532000000000L)
				{
					return new DateTime(640349532000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 640555128000000000L)
				{
					return new DateTime(640555128000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 640664028000000000L)
				{
					return new DateTime(640664028000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 640869624000000000L)
				{
					return new DateTime(640869624000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 640984572000000000L)
				{
					return new DateTime(640984572000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 641190168000000000L)
				{
					return new DateTime(641190168000000000L, DateTimeKind.Utc);
				}
				return new DateTime(641299068000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 641504664000000000L)
			{
				// Flat run after 641299068000000000. A value of 641300000000000000 returns
				// 641504664000000000.
				return new DateTime(641504664000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 641613564000000000L)
			{
				return new DateTime(641613564000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 641819160000000000L)
			{
				return new DateTime(641819160000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 641928060000000000L)
			{
				return new DateTime(641928060000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 642133656000000000L)
			{
				return new DateTime(642133656000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 642242556000000000L)
			{
				return new DateTime(642242556000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 642448152000000000L)
			{
				return new DateTime(642448152000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 642557052000000000L)
			{
				return new DateTime(642557052000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 642762648000000000L)
			{
				// Values in [642557052000000000, 642762648000000000) get 642762648000000000, the
				// last bound UtcToLocal tests.
				return new DateTime(642762648000000000L, DateTimeKind.Utc);
			}
			// Past the final table entry, the fixed value 642815316000000000 is returned
			// regardless of ticks. For inputs at or beyond that value, the result is not later than
			// the input.
			return new DateTime(642815316000000000L, DateTimeKind.Utc);
		}

		/// <summary>
		/// Guards the first build of _utcThresholds. It is a separate object from the other two
		/// lock objects, so the three caches are filled independently and never wait on one
		/// another.
		/// </summary>
		private readonly object _lockUtcObj = new object();
		/// <summary>
		/// Null until the first GetUtcThresholds call, then the read-only list built by
		/// InitializeUtcThresholds. No code in this class resets it.
		/// </summary>
		private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
		/// <summary>
		/// Returns the universal threshold list, building it on first use. The unlocked null test
		/// lets later calls return without taking the lock. Concurrent first calls wait on
		/// _lockUtcObj, and the second null test inside the lock stops a thread that waited from
		/// building the list again. Every call after the first build returns the same list
		/// instance.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
		{
			if (_utcThresholds == null)
			{
				lock(_lockUtcObj)
				{
					// Checked again because another caller may have filled the field while this
					// one waited for the lock.
					if (_utcThresholds == null)
					{
						_utcThresholds = InitializeUtcThresholds();
					}
				}
			}
			return _utcThresholds;
		}
		
		/// <summary>
		/// Builds the universal thresholds in ascending order. Each entry pairs a count of seconds
		/// with an offset in seconds, negative here, that UtcToLocal applies just before the
		/// matching tick bound. The first entry holds -18570, the 185700000000 ticks of
		/// UtcToLocal's first branch, and the next holds -18000, its five hours. The gaps between
		/// entries equal the gaps between those tick bounds divided by 10,000,000. The method is
		/// static and builds a fresh list on each call; the getter calls it once.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			// Collects the thresholds. The ReadOnlyCollection returned at the end wraps this list
			// rather than copying it, and no other reference to it leaves the method.
			List<ITimeZoneThreshold> tempList = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> tempOffsetList = new List<ITimeZoneOffset>();
			// -18570 seconds is the same span as the 185700000000 ticks that UtcToLocal's first
			// branch subtracts.
			tempOffsetList.Add(new TimeZoneOffset(-18570, "LMT"));
			// 2245813770 matches UtcToLocal's first bound, 603105017700000000. The gap to the next
			// entry, 3881538000 minus 2245813770 = 1635724230 seconds, equals 619462260000000000
			// minus 603105017700000000 ticks divided by 10,000,000.
			ITimeZoneThreshold tempThreshold = new TimeZoneThreshold(2245813770L, tempOffsetList);
			tempList.Add(tempThreshold);
			// A new list is made for every entry, so no two thresholds are handed the same list
			// object, and adding an offset for one entry cannot show up in another.
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(3881538000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			// Two entries in a row carry -18000. 3881538000 and 3891567600 match UtcToLocal's
			// bounds at 619462260000000000 and 619562556000000000, and the first of those
			// separates two five-hour spans. The split is kept here even though the offset does
			// not change across it.
			tempThreshold = new TimeZoneThreshold(3891567600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			// First -14400 entry, four hours. 3907288800 minus 3891567600 is 15721200 seconds, the
			// length of UtcToLocal's first four-hour span, 157212000000000 ticks.
			tempThreshold = new TimeZoneThreshold(3907288800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			// Back to -18000. 3923017200 minus 3907288800 is 15728400 seconds, matching the
			// five-hour span of 157284000000000 ticks that follows. From here the entries
			// alternate between the two offsets.
			tempThreshold = new TimeZoneThreshold(3923017200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(3939343200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(3954466800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(3970792800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(3986521200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4002242400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4017970800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4033692000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4049420400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4065141600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4080870000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4096591200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4112319600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4128645600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4144374000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4160095200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4175823600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4191544800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4207273200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4222994400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4238722800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4254444000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			// 4260229200 matches UtcToLocal's split at 623249172000000000, the second place where
			// two -18000 entries follow each other.
			tempThreshold = new TimeZoneThreshold(4260229200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			// -18000 again at 4270172400. The span from 4260229200 to here, 9943200 seconds, is
			// the second half of the split five-hour span. It ends where UtcToLocal switches to
			// four hours, at 623348604000000000, which is 99432000000000 ticks after the split.
			tempThreshold = new TimeZoneThreshold(4270172400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4286498400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4301622000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4317948000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4333676400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4349397600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4365126000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4380847200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4396575600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4412296800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4428025200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4443746400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4459474800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4475800800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4490924400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4507250400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4522978800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4538700000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4554428400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4570149600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4585878000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4601599200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4615513200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			// 4633048800 minus 4615513200 is 17535600 seconds, the longer four-hour span
			// UtcToLocal holds between 626802012000000000 and 626977368000000000. The five-hour
			// span before it, 4615513200 minus 4601599200 = 13914000 seconds, is correspondingly
			// shorter.
			tempThreshold = new TimeZoneThreshold(4633048800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4646962800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4665103200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4678412400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4696552800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4709862000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4728002400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4741916400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4759452000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4773366000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4790901600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4804815600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4822956000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4836265200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4854405600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4867714800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4885855200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4899769200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4917304800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4931218800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4948754400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4962668400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4980204000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4994118000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5012258400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5025567600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5043708000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5057017200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5075157600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5089071600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5106607200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5120521200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5138056800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5151970800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5170111200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5183420400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5201560800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5214870000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5233010400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5244505200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			// 5265064800 minus 5244505200 is 20559600 seconds, the 205596000000000-tick four-hour
			// span UtcToLocal tests first after 633091932000000000.
			tempThreshold = new TimeZoneThreshold(5265064800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5275954800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5296514400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5307404400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5327964000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5339458800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5360018400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5370908400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5391468000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5402358000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5422917600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5433807600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5454367200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5465257200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5485816800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5496706800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5517266400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5528761200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5549320800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5560210800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5580770400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5591660400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5612220000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5623110000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5643669600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5654559600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5675119200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5686614000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5707173600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5718063600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5738623200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5749513200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5770072800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5780962800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5801522400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5812412400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5832972000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5843862000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5864421600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5875916400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5896476000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5907366000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5927925600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5938815600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5959375200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5970265200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5990824800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(6001714800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(6022274400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(6033769200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(6054328800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(6065218800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(6085778400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(6096668400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(6117228000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(6128118000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(6148677600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(6159567600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(6180127200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(6191017200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(6211576800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			// Last entry, -18000 at 6216843600. It lies 5266800 seconds after 6211576800, which
			// matches UtcToLocal's last bound 642762648000000000. 642762648000000000 plus
			// 52668000000000 ticks is 642815316000000000, the fixed value GetNextDSTChange returns
			// once its listed changes run out.
			tempThreshold = new TimeZoneThreshold(6216843600L, tempOffsetList);
			tempList.Add(tempThreshold);
			
			// Callers get a read-only view; the list cannot be changed through the returned
			// IReadOnlyList.
			return new ReadOnlyCollection<ITimeZoneThreshold>(tempList);
		}

		/// <summary>
		/// Lock for the local-time list, separate from _lockUtcObj so building one list never holds
		/// up the other.
		/// </summary>
		private readonly object _lockLocalObj = new object();
		/// <summary>
		/// Null until the first GetLocalThresholds call, then the list from
		/// InitializeLocalThresholds. It is never reset in this class.
		/// </summary>
		private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
		/// <summary>
		/// Same double-checked pattern as GetUtcThresholds: an unlocked null test for calls after
		/// the first, the lock around the first build, and a second test inside it so only one list
		/// is ever stored.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
		{
			if (_localThresholds == null)
			{
				lock(_lockLocalObj)
				{
					if (_localThresholds == null)
					{
						_localThresholds = InitializeLocalThresholds();
					}
				}
			}
			return _localThresholds;
		}
		
		/// <summary>
		/// Builds the thresholds keyed by local clock readings, in seconds, ascending. Most values
		/// are a universal entry minus an offset: 3881520000 is 3881538000 minus 18000. Where the
		/// clock falls back, an entry one hour wide lists both offsets, -14400 first, for the
		/// repeated hour. Where it springs forward, the skipped hour has no entry of its own and
		/// falls under the entry before it. LocalToUtc gives those same readings five hours.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		{
			List<ITimeZoneThreshold> tempList = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18570, "LMT"));
			// 2245795770 is 2245813770 minus 18000, the reading just after the first change;
			// LocalToUtc's first bound, 603104837700000000, is the same point. The 570 seconds
			// before it, from 2245795200 (2245813770 minus 18570), never occur on the clock, yet
			// they stay under this -18570 entry.
			ITimeZoneThreshold tempThreshold = new TimeZoneThreshold(2245795770L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			// 3881520000 is 3881538000 minus 18000. With the same offset on both sides of that
			// universal split, the local split sits exactly five hours earlier and leaves no
			// skipped or repeated readings.
			tempThreshold = new TimeZoneThreshold(3881520000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			// 3891553200 is 3891567600 minus 14400, the reading just after the change to four
			// hours. Readings from 3891549600 (3891567600 minus 18000) up to here are skipped by
			// the clock and fall under this -18000 entry.
			tempThreshold = new TimeZoneThreshold(3891553200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			// 3907270800 is 3907288800 minus 18000, where the repeated hour begins; up to it only
			// -14400 applies.
			tempThreshold = new TimeZoneThreshold(3907270800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			// First entry with two offsets, -14400 then -18000, for the repeated hour [3907270800,
			// 3907274400), which is 3600 seconds long. 3907274400 is 3907288800 minus 14400.
			// LocalToUtc gives the same hour four hours, which matches the first offset listed.
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(3907274400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			// 3923002800 is 3923017200 minus 14400, the reading just after the next change to four
			// hours. It closes the -18000 span that began after the repeated hour.
			tempThreshold = new TimeZoneThreshold(3923002800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(3939325200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(3939328800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(3954452400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(3970774800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(3970778400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(3986506800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4002224400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4002228000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4017956400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4033674000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4033677600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4049406000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4065123600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4065127200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4080855600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4096573200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4096576800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4112305200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4128627600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4128631200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4144359600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4160077200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4160080800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4175809200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4191526800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4191530400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4207258800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4222976400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4222980000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4238708400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4254426000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4254429600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			// 4260211200 is 4260229200 minus 18000. Like 3881520000, it mirrors a universal split
			// with -18000 on both sides, so no repeated or skipped hour surrounds it.
			tempThreshold = new TimeZoneThreshold(4260211200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			// 4270158000 is 4270172400 minus 14400, the reading just after a change to four hours.
			// The skipped hour from 4270154400 ends here.
			tempThreshold = new TimeZoneThreshold(4270158000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4286480400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4286484000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4301607600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4317930000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4317933600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4333662000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4349379600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4349383200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4365111600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4380829200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4380832800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4396561200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4412278800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4412282400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4428010800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4443728400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4443732000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4459460400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4475782800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4475786400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4490910000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4507232400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4507236000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4522964400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4538682000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4538685600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4554414000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4570131600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4570135200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4585863600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4601581200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4601584800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4615498800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4633030800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4633034400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4646948400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4665085200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4665088800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4678398000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4696534800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4696538400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4709847600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4727984400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4727988000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4741902000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4759434000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4759437600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4773351600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4790883600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4790887200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4804801200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4822938000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4822941600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4836250800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4854387600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4854391200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4867700400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4885837200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4885840800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4899754800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4917286800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4917290400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4931204400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4948736400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4948740000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4962654000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(4980186000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4980189600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(4994103600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5012240400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5012244000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5025553200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5043690000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5043693600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5057002800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5075139600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5075143200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5089057200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5106589200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5106592800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5120506800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5138038800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5138042400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5151956400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5170093200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5170096800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5183406000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5201542800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5201546400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5214855600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5232992400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5232996000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5244490800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5265046800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5265050400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5275940400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5296496400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			// 5296500000 is 5296514400 minus 14400, and the entry before it, 5296496400, is the
			// same instant minus 18000. Together they bracket another one-hour repeated span.
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5296500000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5307390000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5327946000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5327949600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5339444400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5360000400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5360004000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5370894000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5391450000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5391453600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5402343600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5422899600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5422903200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5433793200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5454349200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5454352800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5465242800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5485798800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5485802400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5496692400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5517248400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5517252000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5528746800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5549302800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5549306400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5560196400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5580752400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5580756000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5591646000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5612202000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5612205600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5623095600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5643651600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5643655200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5654545200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5675101200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5675104800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5686599600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5707155600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5707159200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5718049200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5738605200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5738608800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5749498800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5770054800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5770058400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5780948400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5801504400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5801508000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5812398000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5832954000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5832957600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5843847600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5864403600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5864407200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5875902000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5896458000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5896461600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5907351600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5927907600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5927911200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5938801200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5959357200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5959360800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5970250800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(5990806800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(5990810400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(6001700400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(6022256400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(6022260000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(6033754800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(6054310800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(6054314400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(6065204400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(6085760400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(6085764000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(6096654000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(6117210000L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(6117213600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(6128103600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(6148659600L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(6148663200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(6159553200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(6180109200L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(6180112800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			tempThreshold = new TimeZoneThreshold(6191002800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempThreshold = new TimeZoneThreshold(6211558800L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-14400, "EDT"));
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			// Last repeated hour, [6211558800, 6211562400). 6211562400 is 6211576800 minus 14400.
			tempThreshold = new TimeZoneThreshold(6211562400L, tempOffsetList);
			tempList.Add(tempThreshold);
			tempOffsetList = new List<ITimeZoneOffset>();
			tempOffsetList.Add(new TimeZoneOffset(-18000, "EST"));
			// Final entry: 6216825600 is 6216843600 minus 18000, matching the last universal
			// entry.
			tempThreshold = new TimeZoneThreshold(6216825600L, tempOffsetList);
			tempList.Add(tempThreshold);
			
			// Wrapped read-only like the universal list; the getter stores this one instance for
			// all later calls.
			return new ReadOnlyCollection<ITimeZoneThreshold>(tempList);
		}

		/// <summary>
		/// Lock for the one-time creation of _infoObj, separate from the two list locks.
		/// </summary>
		private readonly object _lockInfoObj = new object();
		/// <summary>
		/// Null until ThresholdInfo is first read, then the object built around this converter.
		/// </summary>
		private TimeZoneThresholdInfo _infoObj;
		/// <summary>
		/// Creates one TimeZoneThresholdInfo for this converter on first read and returns that same
		/// object on every later read. It uses the same double-checked locking as the two list
		/// getters.
		/// </summary>
		TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
		{
			get
			{
				if (_infoObj == null)
				{
					lock(_lockInfoObj)
					{
						if (_infoObj == null)
						{
							// The info object is given this converter itself, not either threshold
							// list.
							_infoObj = new TimeZoneThresholdInfo(this);
						}
					}
				}
				return _infoObj;
			}
		}
	}
	#pragma warning restore 1591
}
