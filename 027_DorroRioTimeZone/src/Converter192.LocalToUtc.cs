/*
 * Converts a local wall-clock DateTime to UTC. It finds the fixed range the input's tick count
 * falls into and subtracts the offset tied to that range. The ranges exist only as literal tick
 * thresholds in a nested if/else tree: an outer test picks a coarse span, an inner chain of
 * ascending thresholds picks the exact range, and each leaf builds a new Utc-kind DateTime. The
 * offsets used are 11 h 39 min 4 s, 11 h 30 min, 12 h, 12 h 30 min and 13 h. The method reads and
 * writes no state, so its result depends only on the input ticks and calls need no particular
 * order.
 */
using System;

namespace DorroRio.TimeZone 
{
    sealed partial class Converter192 : ITimeConverter, ITimeZoneThresholdInfoProvider 
    {
        /// <summary>
        /// Returns the UTC equivalent for a local date given this timezone.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local) 
        {
            // Being an explicit ITimeConverter implementation, this method is reachable only
            // through that interface. Only Ticks is read, so the input's Kind is ignored: a value
            // already marked Utc is still treated as local wall-clock time of this zone and
            // shifted again.
            Int64 value = local.Ticks;

            // Every test uses strict less-than on ascending thresholds, so a value exactly equal
            // to a threshold belongs to the range above it, and each else-if takes the previous
            // threshold as its lower bound. This outer split, and the later ones at
            // 639260748000000000, 640373544000000000, 641317068000000000 and 642417804000000000,
            // only narrow the search. Every inner threshold must stay inside the outer range that
            // encloses it, or some values could never reach their leaf.
            if (value < 628682796000000000L) 
            {
                // Within the first outer range, block bounds are tested in ascending order before
                // an inner chain is entered, so later values pass more comparisons but all get the
                // same kind of leaf.
                if (value < 608796918000000000L) 
                {
                    // The offset in this branch is 419440000000 ticks. At 10,000,000 ticks per
                    // second that is 41,944 s, or 11 h 39 min 4 s. Only this branch can produce a
                    // negative tick count: a local value of 100000000000 ticks gives 100000000000
                    // - 419440000000, which is below zero, and Math.Max turns it into 0.
                    if (value < 589432026560000000L) 
                    {
                        // A result below zero ticks is clamped to DateTime.MinValue.
                        return new DateTime(Math.Max(value - 419440000000L, 0L), DateTimeKind.Utc);
                    }
                    else if (value < 607785984000000000L) 
                    {
                        // 414000000000 ticks is 41,400 s, an offset of 11 h 30 min. For example, a
                        // local value of 600000000000000000 lands here and returns
                        // 599999586000000000.
                        return new DateTime(value - 414000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 608053068000000000L) 
                    {
                        // This branch subtracts the same 11 h 30 min as the one above, so crossing
                        // 607785984000000000 leaves the result unchanged; that boundary only
                        // splits one run of equal offsets into two leaves.
                        return new DateTime(value - 414000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 608155812000000000L) 
                    {
                        // 450000000000 ticks is 45,000 s, or 12 h 30 min. The rise from 11 h 30
                        // min to 12 h 30 min at 608053068000000000 has no window leaf. Just below
                        // the threshold T the result is T - 11 h 30 min, while T + 30 min gives T
                        // - 12 h, so local values in the hour after a rise map to earlier UTC
                        // instants than values just before it.
                        return new DateTime(value - 450000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 608155848000000000L) 
                    {
                        // This leaf spans 608155848000000000 - 608155812000000000 = 36000000000
                        // ticks, exactly one hour. It keeps 12 h 30 min even though the next leaf
                        // drops to 11 h 30 min. A local value inside this hour is therefore read
                        // with the larger offset; with 11 h 30 min the same value would give a UTC
                        // instant one hour later.
                        return new DateTime(value - 450000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 608349402000000000L) 
                    {
                        // From 608155848000000000 the offset is 11 h 30 min again, until the rise
                        // to 12 h at 608349402000000000. As with every rise in offset here, no
                        // window leaf comes before it.
                        return new DateTime(value - 414000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 608482422000000000L) 
                    {
                        // 432000000000 ticks is 43,200 s, an offset of 12 h.
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 608482440000000000L) 
                    {
                        // This is a half-hour window: 608482440000000000 - 608482422000000000 =
                        // 18000000000 ticks, or 1,800 s. It keeps 12 h before the drop to 11 h 30
                        // min. Trace: 608482430000000000 lands here and returns
                        // 608481998000000000, whereas the 11 h 30 min leaf would have given
                        // 608482016000000000.
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 608663898000000000L) 
                    {
                        // 11 h 30 min applies up to 608663898000000000. After that, the else below
                        // gives 12 h for the rest of this block.
                        return new DateTime(value - 414000000000L, DateTimeKind.Utc);
                    }
                    else 
                    {
                        // This else gives 12 h from 608663898000000000 up to the block bound
                        // 608796918000000000, and the same offset continues past that bound in the
                        // next block.
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                }
                else if (value < 609746472000000000L) 
                {
                    // The half-hour window from 608796918000000000 to 608796936000000000 straddles
                    // the block bound. The else above covers values below the bound with 12 h, and
                    // this leaf keeps 12 h for the next 18000000000 ticks, so the outer split
                    // changes no result.
                    if (value < 608796936000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 608978394000000000L) 
                    {
                        // The offset is 11 h 30 min again until 608978394000000000, where 12 h
                        // begins with no window leaf in front of it.
                        return new DateTime(value - 414000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 609111414000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 609111432000000000L) 
                    {
                        // This is another 18000000000-tick (30-minute) window, from
                        // 609111414000000000 to 609111432000000000. It repeats the 12 h of the
                        // leaf above, so the half hour before the fall to 11 h 30 min gets the
                        // larger offset.
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 609292890000000000L) 
                    {
                        return new DateTime(value - 414000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 609431958000000000L) 
                    {
                        // A long 12 h span from 609292890000000000; its last half hour is split
                        // off into the window leaf below.
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 609431976000000000L) 
                    {
                        // This window runs from 609431958000000000 to 609431976000000000,
                        // 18000000000 ticks. It must stay adjacent to the 12 h leaf above; if it
                        // were moved after an 11 h 30 min leaf, its values would lose 30 minutes
                        // less.
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 609607386000000000L) 
                    {
                        return new DateTime(value - 414000000000L, DateTimeKind.Utc);
                    }
                    else 
                    {
                        // This else gives 12 h up to the block bound 609746472000000000, and the
                        // offset falls to 11 h 30 min exactly at that bound.
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                }
                else if (value < 610859322000000000L) 
                {
                    // At 609746472000000000 the offset falls from 12 h to 11 h 30 min right on the
                    // block bound. The 12 h run in the else above reaches all the way to the
                    // bound, so this block needs no window leaf for that change and starts
                    // directly with 11 h 30 min.
                    if (value < 609921882000000000L) 
                    {
                        return new DateTime(value - 414000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 610097238000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 610097256000000000L) 
                    {
                        // This window covers 610097238000000000 up to 610097256000000000. It
                        // returns the same 12 h as the leaf above, and the 11 h 30 min of the next
                        // leaf applies only from the window's upper threshold.
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 610230330000000000L) 
                    {
                        // The 11 h 30 min span runs from 610097256000000000 to the rise at
                        // 610230330000000000.
                        return new DateTime(value - 414000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 610411734000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 610411752000000000L) 
                    {
                        // This window covers 610411734000000000 up to 610411752000000000, half an
                        // hour of 12 h before the fall.
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 610544826000000000L) 
                    {
                        return new DateTime(value - 414000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 610726230000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 610726248000000000L) 
                    {
                        // The window from 610726230000000000 to 610726248000000000 is the last 12
                        // h leaf in this block.
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else 
                    {
                        // This else gives 11 h 30 min from 610726248000000000 up to the block
                        // bound 610859322000000000, where the next block starts with 12 h.
                        return new DateTime(value - 414000000000L, DateTimeKind.Utc);
                    }
                }
                else if (value < 611990262000000000L) 
                {
                    // The block bound 610859322000000000 is itself a rise from 11 h 30 min to 12
                    // h: the else above stops there and this first leaf starts 12 h.
                    if (value < 611040726000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 611040744000000000L) 
                    {
                        // Half-hour window from 611040726000000000 to 611040744000000000, kept at
                        // 12 h.
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 611173818000000000L) 
                    {
                        return new DateTime(value - 414000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 611355222000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 611355240000000000L) 
                    {
                        // Half-hour window from 611355222000000000 to 611355240000000000. Example:
                        // 611355230000000000 returns 611354798000000000.
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 611488314000000000L) 
                    {
                        return new DateTime(value - 414000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 611675766000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 611675784000000000L) 
                    {
                        // Half-hour window from 611675766000000000 to 611675784000000000, kept at
                        // 12 h before the fall at its upper threshold.
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 611802810000000000L) 
                    {
                        return new DateTime(value - 414000000000L, DateTimeKind.Utc);
                    }
                    else 
                    {
                        // This else gives 12 h from 611802810000000000 up to the block bound
                        // 611990262000000000, and the window that continues the run lies in the
                        // next block.
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                }
                else if (value < 623511756000000000L) 
                {
                    if (value < 611990280000000000L) 
                    {
                        // This window, from 611990262000000000 to 611990280000000000, straddles
                        // the block bound like the one at 608796918000000000, so both sides of the
                        // bound get 12 h.
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 612123354000000000L) 
                    {
                        // This is the last 11 h 30 min span, from 611990280000000000 to
                        // 612123354000000000.
                        return new DateTime(value - 414000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 613782144000000000L) 
                    {
                        // From 612123354000000000 the offset is 12 h. No later leaf returns 11 h
                        // 30 min or 12 h 30 min; only 12 h and 13 h remain.
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 622882764000000000L) 
                    {
                        // Same 12 h offset on both sides of 613782144000000000, so a value moving
                        // across that threshold gets the same shift.
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 622979496000000000L) 
                    {
                        // 468000000000 ticks is 46,800 s, an offset of 13 h, applied from
                        // 622882764000000000. Example: 622900000000000000 returns
                        // 622899532000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 622979532000000000L) 
                    {
                        // This is a one-hour window, 622979532000000000 - 622979496000000000 =
                        // 36000000000 ticks, kept at 13 h. Trace: 622979500000000000 returns
                        // 622979032000000000; the 12 h leaf below would have given
                        // 622979068000000000, one hour later.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 623191212000000000L) 
                    {
                        // The offset falls back to 12 h from 622979532000000000 until the rise at
                        // 623191212000000000.
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 623306088000000000L) 
                    {
                        // The rise to 13 h at 623191212000000000 has no window leaf. Trace:
                        // 623191211000000000 returns 623190779000000000, but the later
                        // 623191230000000000 returns the earlier 623190762000000000, so outputs go
                        // backwards across the first hour after this threshold.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 623306124000000000L) 
                    {
                        // One-hour window from 623306088000000000 to 623306124000000000 that
                        // repeats 13 h before the fall.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else 
                    {
                        // This else gives 12 h from 623306124000000000 up to the block bound
                        // 623511756000000000, where 13 h begins.
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                }
                else if (value < 624564072000000000L) 
                {
                    if (value < 623620584000000000L) 
                    {
                        // The block starts with 13 h at 623511756000000000; the bound doubles as a
                        // rise threshold.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 623620620000000000L) 
                    {
                        // One-hour window from 623620584000000000 to 623620620000000000. Its
                        // width, like every one-hour window here, is 36000000000 ticks.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 623826252000000000L) 
                    {
                        // The offset is 12 h from 623620620000000000 until 623826252000000000.
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 623935080000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 623935116000000000L) 
                    {
                        // One-hour window from 623935080000000000 to 623935116000000000, kept at
                        // 13 h.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 624140748000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 624249576000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 624249612000000000L) 
                    {
                        // One-hour window from 624249576000000000 to 624249612000000000, kept at
                        // 13 h.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 624455244000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else 
                    {
                        // This else gives 13 h from 624455244000000000 up to the block bound
                        // 624564072000000000, and the window that follows lies in the next block.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                }
                else if (value < 625513644000000000L) 
                {
                    if (value < 624564108000000000L) 
                    {
                        // This window, from 624564072000000000 to 624564108000000000, straddles
                        // the block bound, so the 13 h of the else above continues one more hour.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 624769740000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 624878568000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 624878604000000000L) 
                    {
                        // One-hour window from 624878568000000000 to 624878604000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 625084236000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 625199112000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 625199148000000000L) 
                    {
                        // One-hour window from 625199112000000000 to 625199148000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 625404780000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else 
                    {
                        // This else gives 13 h up to the bound 625513644000000000, and the next
                        // block starts with 12 h right at that bound.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                }
                else if (value < 626662764000000000L) 
                {
                    if (value < 625719276000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 625828104000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 625828140000000000L) 
                    {
                        // One-hour window from 625828104000000000 to 625828140000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 626033772000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 626142600000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 626142636000000000L) 
                    {
                        // One-hour window from 626142600000000000 to 626142636000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 626348268000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 626457096000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 626457132000000000L) 
                    {
                        // One-hour window from 626457096000000000 to 626457132000000000. The else
                        // below takes 12 h up to 626662764000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                }
                else if (value < 627733224000000000L) 
                {
                    if (value < 626771592000000000L) 
                    {
                        // The next block opens with 13 h from 626662764000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 626771628000000000L) 
                    {
                        // One-hour window from 626771592000000000 to 626771628000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 626977260000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 627092136000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 627092172000000000L) 
                    {
                        // One-hour window from 627092136000000000 to 627092172000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 627297804000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 627406632000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 627406668000000000L) 
                    {
                        // One-hour window from 627406632000000000 to 627406668000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 627594156000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else 
                    {
                        // This else gives 13 h from 627594156000000000 to 627733224000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                }
                else if (value < 627733260000000000L) 
                {
                    // This leaf sits in the flat tail of the first outer range. It is the one-hour
                    // window from 627733224000000000 to 627733260000000000, continuing the 13 h of
                    // the block above.
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 627908652000000000L) 
                {
                    return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                }
                else if (value < 628047720000000000L) 
                {
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 628047756000000000L) 
                {
                    // One-hour window from 628047720000000000 to 628047756000000000.
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 628223148000000000L) 
                {
                    return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                }
                else if (value < 628362216000000000L) 
                {
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 628362252000000000L) 
                {
                    // One-hour window from 628362216000000000 to 628362252000000000.
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 628537644000000000L) 
                {
                    return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                }
                else 
                {
                    // Every value from 628537644000000000 up to the outer bound 628682796000000000
                    // gets 13 h, and 12 h applies from that bound on.
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
            }
            else if (value < 639260748000000000L) 
            {
                if (value < 629801676000000000L) 
                {
                    if (value < 628852140000000000L) 
                    {
                        // The second outer range begins with 12 h. Example: 628700000000000000
                        // returns 628699568000000000.
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 628997256000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 628997292000000000L) 
                    {
                        // One-hour window from 628997256000000000 to 628997292000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 629166636000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 629311752000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 629311788000000000L) 
                    {
                        // One-hour window from 629311752000000000 to 629311788000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 629481132000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 629626248000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 629626284000000000L) 
                    {
                        // One-hour window from 629626248000000000 to 629626284000000000. The else
                        // below gives 12 h up to 629801676000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                }
                else if (value < 630890280000000000L) 
                {
                    if (value < 629940744000000000L) 
                    {
                        // 13 h applies from the block bound 629801676000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 629940780000000000L) 
                    {
                        // One-hour window from 629940744000000000 to 629940780000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 630116172000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 630255240000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 630255276000000000L) 
                    {
                        // One-hour window from 630255240000000000 to 630255276000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 630430668000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 630575784000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 630575820000000000L) 
                    {
                        // One-hour window from 630575784000000000 to 630575820000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 630745164000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                }
                else if (value < 631833804000000000L) 
                {
                    if (value < 630890316000000000L) 
                    {
                        // This window, from 630890280000000000 to 630890316000000000, straddles
                        // the block bound, so 13 h continues across it.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 631059660000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 631204776000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 631204812000000000L) 
                    {
                        // One-hour window from 631204776000000000 to 631204812000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 631380204000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 631519272000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 631519308000000000L) 
                    {
                        // One-hour window from 631519272000000000 to 631519308000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 631694700000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                }
                else if (value < 632952684000000000L) 
                {
                    if (value < 632009196000000000L) 
                    {
                        // 12 h applies from the block bound 631833804000000000.
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 632154312000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 632154348000000000L) 
                    {
                        // One-hour window from 632154312000000000 to 632154348000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 632323692000000000L) 
                    {                
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 632468808000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 632468844000000000L) 
                    {
                        // One-hour window from 632468808000000000 to 632468844000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 632638188000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 632783304000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 632783340000000000L) 
                    {
                        // One-hour window from 632783304000000000 to 632783340000000000. The else
                        // below gives 12 h up to 632952684000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                }
                else if (value < 634059432000000000L) 
                {
                    if (value < 633097800000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 633097836000000000L) 
                    {
                        // One-hour window from 633097800000000000 to 633097836000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 633267180000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 633430440000000000L) 
                    {
                        // This 13 h span runs 163260000000000000 ticks, from 633267180000000000 to
                        // 633430440000000000. The span at 632323692000000000 to 632468808000000000
                        // runs 145116000000000000 ticks. Because thresholds do not follow one
                        // fixed step, each one has to be listed.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 633430476000000000L) 
                    {
                        // One-hour window from 633430440000000000 to 633430476000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 633581676000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 633744936000000000L) 
                    {
                        return new DateTime(value - 468000000000L,  DateTimeKind.Utc);
                    }
                    else if (value < 633744972000000000L) 
                    {
                        // One-hour window from 633744936000000000 to 633744972000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 633896172000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                }
                else if (value < 635009004000000000L) 
                {
                    if (value < 634059468000000000L) 
                    {
                        // This window, from 634059432000000000 to 634059468000000000, straddles
                        // the block bound.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 634210668000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 634373928000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 634373964000000000L) 
                    {
                        // One-hour window from 634373928000000000 to 634373964000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 634525164000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 634688424000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 634688460000000000L) 
                    {
                        // One-hour window from 634688424000000000 to 634688460000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 634845708000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                }
                else if (value < 636103692000000000L) 
                {
                    if (value < 635160204000000000L) 
                    {
                        // 12 h applies from the block bound 635009004000000000.
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 635323464000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 635323500000000000L) 
                    {
                        // One-hour window from 635323464000000000 to 635323500000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 635474700000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 635637960000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 635637996000000000L) 
                    {
                        // One-hour window from 635637960000000000 to 635637996000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 635789196000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 635952456000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 635952492000000000L) 
                    {
                        // One-hour window from 635952456000000000 to 635952492000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                }
                else if (value < 637216488000000000L) 
                {
                    if (value < 636266952000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 636266988000000000L) 
                    {
                        // One-hour window from 636266952000000000 to 636266988000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 636418188000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 636581448000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 636581484000000000L) 
                    {
                        // One-hour window from 636581448000000000 to 636581484000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 636738732000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 636901992000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 636902028000000000L) 
                    {
                        // One-hour window from 636901992000000000 to 636902028000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 637053228000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                }
                else if (value < 638160012000000000L) 
                {
                    if (value < 637216524000000000L) 
                    {
                        // This window, from 637216488000000000 to 637216524000000000, straddles
                        // the block bound.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 637367724000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 637530984000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 637531020000000000L) 
                    {
                        // One-hour window from 637530984000000000 to 637531020000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 637682220000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 637845480000000000L) 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 637845516000000000L) 
                    {
                        // One-hour window from 637845480000000000 to 637845516000000000.
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                    else if (value < 637996716000000000L) 
                    {
                        return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                    }
                    else 
                    {
                        return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                    }
                }
                else if (value < 638311212000000000L) 
                {
                    // This is the flat tail of the second outer range, with 12 h from
                    // 638160012000000000.
                    return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                }
                else if (value < 638480520000000000L) 
                {
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 638480556000000000L) 
                {
                    // One-hour window from 638480520000000000 to 638480556000000000.
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 638631756000000000L) 
                {
                    return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                }
                else if (value < 638795016000000000L) 
                {
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 638795052000000000L) 
                {
                    // One-hour window from 638795016000000000 to 638795052000000000.
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 638946252000000000L) 
                {
                    return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                }
                else if (value < 639109512000000000L) 
                {
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 639109548000000000L) 
                {
                    // One-hour window from 639109512000000000 to 639109548000000000.
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else 
                {
                    // This else gives 12 h up to the outer bound 639260748000000000.
                    return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                }
            }
            else if (value < 640373544000000000L) 
            {
                if (value < 639424008000000000L) 
                {
                    // The third outer range opens with 13 h.
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 639424044000000000L) 
                {
                    // One-hour window from 639424008000000000 to 639424044000000000.
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 639575244000000000L) 
                {
                    return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                }
                else if (value < 639738504000000000L) 
                {
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 639738540000000000L) 
                {
                    // One-hour window from 639738504000000000 to 639738540000000000.
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 639889740000000000L) 
                {
                    return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                }
                else if (value < 640053000000000000L) 
                {
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 640053036000000000L) 
                {
                    // One-hour window from 640053000000000000 to 640053036000000000.
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 640210284000000000L) 
                {
                    return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                }
                else 
                {
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
            }
            else if (value < 641317068000000000L) 
            {
                if (value < 640373580000000000L) 
                {
                    // This window, from 640373544000000000 to 640373580000000000, straddles the
                    // outer bound.
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 640524780000000000L) 
                {
                    return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                }
                else if (value < 640688040000000000L) 
                {
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 640688076000000000L) 
                {
                    // One-hour window from 640688040000000000 to 640688076000000000.
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 640839276000000000L) 
                {
                    return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                }
                else if (value < 641002536000000000L) 
                {
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 641002572000000000L) 
                {
                    // One-hour window from 641002536000000000 to 641002572000000000.
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 641153772000000000L) 
                {
                    return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                }
                else 
                {
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
            }
            else if (value < 642417804000000000L) 
            {
                if (value < 641468268000000000L) 
                {
                    // 12 h applies from the outer bound 641317068000000000.
                    return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                }
                else if (value < 641631528000000000L) 
                {
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 641631564000000000L) 
                {
                    // One-hour window from 641631528000000000 to 641631564000000000.
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 641782764000000000L) 
                {
                    return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                }
                else if (value < 641946024000000000L) 
                {
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 641946060000000000L) 
                {
                    // One-hour window from 641946024000000000 to 641946060000000000.
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 642103308000000000L) 
                {
                    return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                }
                else if (value < 642266568000000000L) 
                {
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else if (value < 642266604000000000L) 
                {
                    // One-hour window from 642266568000000000 to 642266604000000000.
                    return new DateTime(value - 468000000000L, DateTimeKind.Utc);
                }
                else 
                {
                    return new DateTime(value - 432000000000L, DateTimeKind.Utc);
                }
            }
            else if (value < 642581064000000000L) 
            {
                return new DateTime(value - 468000000000L, DateTimeKind.Utc);
            }
            else if (value < 642581100000000000L) 
            {
                // This is the last one-hour window in the table, from 642581064000000000 to
                // 642581100000000000.
                return new DateTime(value - 468000000000L, DateTimeKind.Utc);
            }
            else if (value < 642732300000000000L) 
            {
                // This is the final 12 h span, from 642581100000000000 to 642732300000000000.
                return new DateTime(value - 432000000000L, DateTimeKind.Utc);
            }
            else 
            {
                // Every value at or above 642732300000000000, up to DateTime.MaxValue, gets 13 h,
                // so no later change of offset is applied. Subtracting cannot go below zero here,
                // so no clamp is needed. Example: 643000000000000000 returns 642999532000000000.
                return new DateTime(value - 468000000000L, DateTimeKind.Utc);
            }
        }
    }
}
