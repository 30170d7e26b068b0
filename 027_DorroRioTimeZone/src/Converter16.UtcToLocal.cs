/*
 * Converts a UTC instant to local wall-clock time for one fixed schedule of offsets, with every
 * threshold and every offset written into the code as tick constants. The method reads the tick
 * count once and walks a chain of comparisons. That chain first picks a large block, then usually
 * a group of about ten ranges, then the range itself, and subtracts that range's offset. The
 * method reads no fields and keeps nothing between calls, so calls need no particular order. Where
 * the offset changes, some local values are skipped and others are produced twice, so the mapping
 * can't simply be reversed.
 */
namespace DorroRio.TimeZone
{
	internal sealed partial class Converter16 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		/// <summary>
		/// Maps a UTC instant to local wall-clock time by picking an offset from a fixed set of
		/// half-open tick ranges and subtracting it. Each range holds from the previous threshold
		/// (inclusive) up to its own threshold (exclusive). The input's Kind is never checked, so a
		/// Local or Unspecified value is treated as UTC without conversion. For example,
		/// 126520000000 ticks is 12652 seconds, or 3 h 30 min 52 s. A result below zero ticks is
		/// clamped to DateTime.MinValue.
		/// </summary>
		System.DateTime ITimeConverter.UtcToLocal (System.DateTime utc)
		{
			// Every comparison below works on this raw 64-bit tick count, so a threshold applies
			// to the exact tick with no rounding to seconds or minutes. The same value is then
			// reduced by the offset of whichever range it falls in.
			long utctix = utc.Ticks;
			// The outermost chain splits the timeline into large blocks, and this first block is
			// split again into groups, so a lookup makes a few coarse tests before the fine ones.
			// Each block's bound must equal the exclusive upper limit of the last range inside it.
			// If an inner threshold were moved past its block's bound, the range behind it could
			// never be reached.
			if (utctix < 620191494000000000L)
			{
				// First group. Its ranges use two offsets, 126520000000 and 90520000000 ticks; the
				// second is 9052 seconds, or 2 h 30 min 52 s, exactly one hour less than the
				// first. For example, 600000000000000000 ticks passes this test, is not below
				// 594216990520000000 but is below 604630782520000000, and so maps to
				// 599999873480000000.
				if (utctix < 605454966520000000L)
				{
					// Only the range behind this test needs the clamp. Every later range starts
					// far above the largest offset subtracted, so its difference can't go below
					// zero.
					if (utctix < 594216990520000000L)
					{
						// Everything before the first threshold, back to DateTime.MinValue, uses
						// this offset. A result below zero ticks is clamped to DateTime.MinValue.
						return new System.DateTime (System.Math.Max(utctix - 126520000000L, 0L), System.DateTimeKind.Unspecified);
					}
					else if (utctix < 604630782520000000L)
					{
						// This range and the one before it subtract the same offset, so local time
						// runs on without a jump across the threshold between them.
						return new System.DateTime (utctix - 126520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 604714662520000000L)
					{
						// Same offset as the range before, so local time stays continuous here
						// too. Each branch marks its result DateTimeKind.Unspecified, so the value
						// carries no claim of being Local or Utc.
						return new System.DateTime (utctix - 126520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 604854594520000000L)
					{
						// The switch to the smaller offset moves local time ahead by one hour. At
						// T = 604714662520000000, the tick T - 1 still maps to T - 126520000001,
						// but T maps to T - 90520000000, which is 36000000001 ticks later. The
						// local hour in between is never produced.
						return new System.DateTime (utctix - 90520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 604946142520000000L)
					{
						// Going back to the larger offset moves local time back one hour. At T =
						// 604854594520000000, local values from T - 126520000000 up to T -
						// 90520000000 are produced once by the UTC hour before T and again by the
						// UTC hour after it.
						return new System.DateTime (utctix - 126520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 605035206520000000L)
					{
						// Same larger offset as the range before, so there is no jump at this
						// range's lower bound.
						return new System.DateTime (utctix - 126520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 605204514520000000L)
					{
						// The smaller offset returns, so local time jumps ahead one hour at
						// 605035206520000000, just as it does in the earlier switch.
						return new System.DateTime (utctix - 90520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 605261502520000000L)
					{
						// Back to the larger offset. The local hour just before this range's start
						// is produced a second time by the first UTC hour of the range.
						return new System.DateTime (utctix - 126520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 605369466520000000L)
					{
						// Same offset as the previous range, so this threshold leaves the result
						// continuous.
						return new System.DateTime (utctix - 126520000000L, System.DateTimeKind.Unspecified);
					}
					else
					{
						// This else covers the rest of the group, from 605369466520000000 up to
						// the group's bound of 605454966520000000, where the next group begins.
						return new System.DateTime (utctix - 90520000000L, System.DateTimeKind.Unspecified);
					}
				}
				else if (utctix < 607098294520000000L)
				{
					// Second group, reached only when the ticks are at least 605454966520000000.
					// Here the two offsets alternate range by range, larger then smaller, so each
					// of its thresholds moves local time one hour forward or back.
					if (utctix < 605683098520000000L)
					{
						return new System.DateTime (utctix - 126520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 605840310520000000L)
					{
						// The smaller offset, so local time jumps ahead one hour at this range's
						// lower bound, 605683098520000000.
						return new System.DateTime (utctix - 90520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 605997594520000000L)
					{
						// The larger offset, so the local hour before 605840310520000000 minus
						// 126520000000 ticks is produced twice.
						return new System.DateTime (utctix - 126520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 606154806520000000L)
					{
						return new System.DateTime (utctix - 90520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 606318138520000000L)
					{
						return new System.DateTime (utctix - 126520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 606469302520000000L)
					{
						return new System.DateTime (utctix - 90520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 606632634520000000L)
					{
						return new System.DateTime (utctix - 126520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 606783798520000000L)
					{
						return new System.DateTime (utctix - 90520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 606947130520000000L)
					{
						return new System.DateTime (utctix - 126520000000L, System.DateTimeKind.Unspecified);
					}
					else
					{
						// The group's last range runs up to 607098294520000000, the same value the
						// outer chain uses to close this group. It uses the smaller offset, and
						// the next group opens with the larger one.
						return new System.DateTime (utctix - 90520000000L, System.DateTimeKind.Unspecified);
					}
				}
				else if (utctix < 608676822520000000L)
				{
					// Third group, covering ticks from 607098294520000000 up to
					// 608676822520000000, with the same strict alternation of the two offsets over
					// ten ranges.
					if (utctix < 607261626520000000L)
					{
						return new System.DateTime (utctix - 126520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 607412790520000000L)
					{
						return new System.DateTime (utctix - 90520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 607576122520000000L)
					{
						return new System.DateTime (utctix - 126520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 607733334520000000L)
					{
						return new System.DateTime (utctix - 90520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 607890618520000000L)
					{
						return new System.DateTime (utctix - 126520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 608047830520000000L)
					{
						return new System.DateTime (utctix - 90520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 608211162520000000L)
					{
						return new System.DateTime (utctix - 126520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 608362326520000000L)
					{
						return new System.DateTime (utctix - 90520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 608525658520000000L)
					{
						return new System.DateTime (utctix - 126520000000L, System.DateTimeKind.Unspecified);
					}
					else
					{
						// Last range of this group, ending at 608676822520000000 with the smaller
						// offset.
						return new System.DateTime (utctix - 90520000000L, System.DateTimeKind.Unspecified);
					}
				}
				else if (utctix < 610255350520000000L)
				{
					// Fourth group, again ten ranges alternating larger and smaller. The previous
					// group ended on the smaller offset and this one opens with the larger, so the
					// alternation carries across the group boundary.
					if (utctix < 608840154520000000L)
					{
						return new System.DateTime (utctix - 126520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 608991318520000000L)
					{
						return new System.DateTime (utctix - 90520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 609154650520000000L)
					{
						return new System.DateTime (utctix - 126520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 609305814520000000L)
					{
						return new System.DateTime (utctix - 90520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 609469146520000000L)
					{
						return new System.DateTime (utctix - 126520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 609626358520000000L)
					{
						return new System.DateTime (utctix - 90520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 609789690520000000L)
					{
						return new System.DateTime (utctix - 126520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 609940854520000000L)
					{
						return new System.DateTime (utctix - 90520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 610104186520000000L)
					{
						return new System.DateTime (utctix - 126520000000L, System.DateTimeKind.Unspecified);
					}
					else
					{
						return new System.DateTime (utctix - 90520000000L, System.DateTimeKind.Unspecified);
					}
				}
				else if (utctix < 611688798000000000L)
				{
					// In this group the offsets change to whole-minute values. The first range
					// still subtracts 126520000000 ticks, but from 610386750520000000 on, the two
					// offsets are 126000000000 ticks (3 h 30 min) and 90000000000 ticks (2 h 30
					// min).
					if (utctix < 610386750520000000L)
					{
						return new System.DateTime (utctix - 126520000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 610418682000000000L)
					{
						// Going from 126520000000 to 126000000000 lowers the offset by 520000000
						// ticks, which is 52 seconds. Local time jumps ahead by that much at
						// 610386750520000000, and local values from 610386624000000000 up to
						// 610386624520000000 are never produced.
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 610569846000000000L)
					{
						// The smaller whole-minute offset, 9000 seconds. Like the older pair, it
						// differs from the larger one by 36000000000 ticks, so each later switch
						// between them still moves local time by exactly one hour.
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 610739262000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 610866234000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 611053758000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 611180730000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 611368254000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 611495226000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
				}
				else if (utctix < 613895526000000000L)
				{
					// Group starting at 611688798000000000. It continues the alternation on the
					// smaller offset, since the previous group ended on the larger.
					if (utctix < 611809722000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 612003294000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 612130266000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 612317790000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 612444762000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 612632286000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 613662012000000000L)
					{
						// This range and the next both subtract 90000000000 ticks, so local time
						// stays continuous across 613662012000000000. This range also spans far
						// more ticks than its neighbours.
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 613701954000000000L)
					{
						// Same offset as the range before, so the split here only marks a boundary
						// and gives the same result on both sides.
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else
					{
						// The larger offset returns at 613701954000000000, and local time steps
						// back one hour there.
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
				}
				else if (utctix < 615461958000000000L)
				{
					// Group from 613895526000000000 to 615461958000000000 with ten ranges
					// alternating smaller then larger, ending on the larger.
					if (utctix < 614022498000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 614210022000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 614336994000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 614524518000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 614651490000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 614839014000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 614965986000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 615159558000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 615286530000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
				}
				else if (utctix < 617040486000000000L)
				{
					// Group from 615461958000000000 to 617040486000000000, same pattern: smaller
					// first, larger last.
					if (utctix < 615594978000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 615776454000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 615909474000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 616090950000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 616223970000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 616405446000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 616538466000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 616719942000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 616852962000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
				}
				else if (utctix < 618619014000000000L)
				{
					// Group from 617040486000000000 to 618619014000000000, again ten ranges
					// alternating from the smaller offset.
					if (utctix < 617173506000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 617354982000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 617488002000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 617669478000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 617802498000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 617983974000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 618116994000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 618298470000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 618461730000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
				}
				else if (utctix < 618776226000000000L)
				{
					// After the last nested group, the first block ends with ten ranges tested in
					// order at this level, continuing the alternation from the smaller offset.
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 618933510000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 619090722000000000L)
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 619248006000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 619405218000000000L)
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 619562502000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 619719714000000000L)
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 619876998000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 620040258000000000L)
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else
				{
					// The first block's final else covers ticks from 620040258000000000 up to
					// 620191494000000000, the bound tested at the very top.
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
			}
			else if (utctix < 635819490000000000L)
			{
				// Second block, for ticks from 620191494000000000 up to 635819490000000000. It is
				// built the same way: nested groups of ten ranges, then a flat chain.
				if (utctix < 621770022000000000L)
				{
					if (utctix < 620354754000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 620512038000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 620669250000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 620826534000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 620983746000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 621141030000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 621298242000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 621455526000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 621612738000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
				}
				else if (utctix < 623348550000000000L)
				{
					// Group from 621770022000000000 to 623348550000000000, with offsets
					// alternating from the smaller one.
					if (utctix < 621933282000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 622090566000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 622247778000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 622405062000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 622562274000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 622719558000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 622876770000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 623034054000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 623191266000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
				}
				else if (utctix < 624927078000000000L)
				{
					// Group from 623348550000000000 to 624927078000000000, same alternation.
					if (utctix < 623511810000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 623663046000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 623826306000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 623983590000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 624140802000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 624298086000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 624455298000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 624612582000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 624769794000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
				}
				else if (utctix < 626505606000000000L)
				{
					// Group from 624927078000000000 to 626505606000000000, same alternation,
					// ending on the larger offset.
					if (utctix < 625084290000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 625241574000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 625404834000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 625556070000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 625719330000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 625876614000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 626033826000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 626191110000000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 626348322000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
				}
				else if (utctix < 628065918600000000L)
				{
					// Group from 626505606000000000 to 628065918600000000. It holds the one range
					// that uses a third offset.
					if (utctix < 626662818000000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 626801886600000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 626977242600000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 627116382600000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 627297750600000000L)
					{
						// For this range only, the offset drops to 54000000000 ticks, 1 h 30 min.
						// Coming from 126000000000, local time jumps ahead two hours: the tick
						// 627116382600000000 maps to 627116328600000000, while the tick before it
						// maps to 627116256599999999.
						return new System.DateTime (utctix - 54000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 627430878600000000L)
					{
						// Leaving that range, the offset rises by 72000000000 ticks. The two local
						// hours starting at 627297624600000000 are produced twice, once from each
						// side of 627297750600000000.
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 627612282600000000L)
					{
						// The usual smaller offset returns, so from here on the one-hour
						// alternation continues as before.
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 627745374600000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 627926778600000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
				}
				else if (utctix < 629644446600000000L)
				{
					// Group from 628065918600000000 to 629644446600000000, ten ranges alternating
					// from the smaller offset.
					if (utctix < 628241274600000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 628380414600000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 628555770600000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 628694910600000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 628876314600000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 629009406600000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 629190810600000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 629323902600000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 629505306600000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
				}
				else if (utctix < 631216926600000000L)
				{
					// Group from 629644446600000000 to 631216926600000000, same alternation.
					if (utctix < 629819802600000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 629958942600000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 630134298600000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 630273438600000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 630448794600000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 630587934600000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 630769338600000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 630902430600000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 631083834600000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
				}
				else if (utctix < 632795454600000000L)
				{
					// Group from 631216926600000000 to 632795454600000000, same alternation.
					if (utctix < 631398330600000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 631537470600000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 631712826600000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 631851966600000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 632027322600000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 632166462600000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 632347866600000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 632480958600000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 632662362600000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
				}
				else if (utctix < 634355838600000000L)
				{
					// Group from 632795454600000000 to 634355838600000000. It alternates as
					// before, with ranges of unequal lengths.
					if (utctix < 632976858600000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 633091806600000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 633297402600000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 633406302600000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 633611898600000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 633720798600000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 633926394600000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 634041342600000000L)
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
					else if (utctix < 634246938600000000L)
					{
						return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
					}
					else
					{
						return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
					}
				}
				else if (utctix < 634557114000000000L)
				{
					// The second block ends with a flat chain. This range and the next both
					// subtract 90000000000 ticks, so local time stays continuous across
					// 634557114000000000.
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 634561506000000000L)
				{
					// Same offset as the range before. The larger offset comes back at
					// 634561506000000000, where local time steps back one hour.
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 634670406000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 634876002000000000L)
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 634984902000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 635190498000000000L)
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 635299398000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 635504994000000000L)
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 635613894000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else
				{
					// The block's last range runs up to 635819490000000000 and uses the smaller
					// offset, so the next block starts on the larger one.
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
			}
			else if (utctix < 637398018000000000L)
			{
				// Third block, with no nested groups: ten ranges tested in order, alternating the
				// two whole-minute offsets, larger first.
				if (utctix < 635934438000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 636140034000000000L)
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 636248934000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 636454530000000000L)
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 636563430000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 636769026000000000L)
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 636877926000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 637083522000000000L)
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 637192422000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
			}
			else if (utctix < 638976546000000000L)
			{
				// Fourth block, covering 637398018000000000 up to 638976546000000000, in the same
				// flat form and pattern as the third.
				if (utctix < 637512966000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 637718562000000000L)
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 637827462000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 638033058000000000L)
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 638141958000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 638347554000000000L)
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 638456454000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 638662050000000000L)
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 638770950000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
			}
			else if (utctix < 640555074000000000L)
			{
				// Fifth block, up to 640555074000000000, again ten ranges alternating from the
				// larger offset.
				if (utctix < 639085446000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 639291042000000000L)
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 639405990000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 639611586000000000L)
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 639720486000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 639926082000000000L)
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 640034982000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 640240578000000000L)
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 640349478000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
			}
			else if (utctix < 642133602000000000L)
			{
				// Sixth block, up to 642133602000000000, same flat pattern.
				if (utctix < 640663974000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 640869570000000000L)
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 640984518000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 641190114000000000L)
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 641299014000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 641504610000000000L)
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 641613510000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 641819106000000000L)
				{
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
				else if (utctix < 641928006000000000L)
				{
					return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
				}
				else
				{
					// Last range of this block. Its upper limit, 642133602000000000, is where the
					// top-level chain takes over again.
					return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
				}
			}
			else if (utctix < 642242502000000000L)
			{
				// Past the last block, the top-level chain itself holds four bounded ranges, still
				// alternating, before the open-ended one.
				return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
			}
			else if (utctix < 642448098000000000L)
			{
				return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
			}
			else if (utctix < 642556998000000000L)
			{
				return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
			}
			else if (utctix < 642762594000000000L)
			{
				return new System.DateTime (utctix - 90000000000L, System.DateTimeKind.Unspecified);
			}
			else
			{
				// Every tick from 642762594000000000 up to DateTime.MaxValue lands here and gets
				// the larger offset, however far ahead the input lies. The subtraction can't leave
				// the valid range: for DateTime.MaxValue, 3155378975999999999 ticks, the result is
				// 3155378849999999999.
				return new System.DateTime (utctix - 126000000000L, System.DateTimeKind.Unspecified);
			}
		}
	}
}
