/*
 * Converts a local wall-clock DateTime to UTC by finding which of many hard-coded tick ranges the
 * value falls in and subtracting that range's fixed offset. The single method keeps no state and
 * reads no fields: it takes the input's Ticks, walks a two-level chain of ascending strict
 * less-than tests, and returns a new DateTime whose Kind is Utc. Every branch subtracts one of six
 * constants: 19 min 32 s, 1 h 19 min 32 s, 20 min, 1 h 20 min, 1 h or 2 h. Most changes between
 * neighbouring ranges move the offset by exactly one hour, and many are followed by a one-hour
 * range kept at the larger offset.
 */
using System;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter14 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Explicit implementation, so it is reached only through an ITimeConverter reference, not
        /// through a Converter14 variable. The search is a hand-unrolled tree: an outer test picks
        /// a block of thresholds, and inside it the first test that succeeds returns. Because every
        /// comparison is a strict less-than, a value equal to a threshold belongs to the range that
        /// starts there. Thresholds must stay ascending within each chain; a smaller bound placed
        /// after a larger one would make its branch unreachable.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Only the tick count is read and the input's Kind is never looked at, so a value
            // already marked Utc is shifted again like any local value. Ticks are never negative,
            // so the only underflow risk is in the lowest range.
            long tc = local.Ticks;
            // Values below this bound cover both smaller offset pairs (19 min 32 s with 1 h 19 min
            // 32 s, then 20 min with 1 h 20 min) and the start of the 1 h / 2 h pair; everything
            // above uses only 1 h and 2 h. Each later top-level test handles the next range in
            // order, so a late value passes every earlier top-level test first.
            if (tc < 624902796000000000L)
            {
                // First block, from tick zero up to 605181132000000000, alternating 11720000000
                // ticks (1172 s, 19 min 32 s) and 47720000000 ticks (4772 s, 1 h 19 min 32 s); the
                // two differ by exactly 36000000000 ticks, one hour.
                if (tc < 605181132000000000L)
                {
                    // Before the first threshold, every earlier time gets the 19 min 32 s offset. A
                    // result below zero ticks is clamped to DateTime.MinValue.
                    if (tc < 604314432000000000L)
                    {
                        // Example: DateTime.MinValue has tc = 0, and 0 - 11720000000 is negative,
                        // so Math.Max lifts it to 0; without that the DateTime constructor would
                        // throw ArgumentOutOfRangeException for negative ticks. Every tc under
                        // 11720000000, the first 1172 s, lands on the same result.
                        return new DateTime(Math.Max(tc - 11720000000L, 0L), DateTimeKind.Utc);
                    }
                    else if (tc < 604419012000000000L)
                    {
                        // Same offset as the branch above. No clamp is needed because tc is at
                        // least 604314432000000000 here, far larger than any subtracted offset,
                        // and that holds for every branch below as well.
                        return new DateTime(tc - 11720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 604551132000000000L)
                    {
                        // The offset rises by one hour to 47720000000. Example: tc =
                        // 604419012000000000 gives 604418964280000000, while one tick earlier
                        // gives 604419000279999999, so results jump back an hour and the UTC
                        // values just before this point are produced twice, once from each side.
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 604551168000000000L)
                    {
                        // One-hour range from 604551132000000000 to 604551168000000000, split out
                        // as its own branch but kept at the larger offset, so its results land an
                        // hour earlier than the smaller offset would put them. Example: tc =
                        // 604551132000000000 gives 604551084280000000.
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 604721484000000000L)
                    {
                        // Back to 11720000000. Example: tc = 604551168000000000 gives
                        // 604551156280000000, but the last tick of the band above gives
                        // 604551120279999999, so UTC values from 604551120280000000 up to
                        // 604551156280000000, one hour, are never returned around this point.
                        return new DateTime(tc - 11720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 604854504000000000L)
                    {
                        // The same cycle repeats: rise to the larger offset, hold it, a one-hour
                        // band still at that offset, then the smaller offset until the next rise.
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 604854540000000000L)
                    {
                        // Band from 604854504000000000 to 604854540000000000, 36000000000 ticks
                        // long, resolved with the larger offset like the band above.
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 605023884000000000L)
                    {
                        return new DateTime(tc - 11720000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // The larger offset runs on to the block bound 605181132000000000, and the
                        // next block opens with the smaller one, so this drop sits exactly on a
                        // block boundary and no separate band branch appears for it.
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                }
                else if (tc < 606281004000000000L)
                {
                    // Second block, 605181132000000000 to 606281004000000000, same two offsets.
                    // Its bands start at 605495592000000000, 605810088000000000 and
                    // 606124584000000000, each 36000000000 ticks long.
                    if (tc < 605344428000000000L)
                    {
                        return new DateTime(tc - 11720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 605495592000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 605495628000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 605658924000000000L)
                    {
                        return new DateTime(tc - 11720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 605810088000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 605810124000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 605973420000000000L)
                    {
                        return new DateTime(tc - 11720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 606124584000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 606124620000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // The smaller offset runs to the block end; the next block's first branch
                        // switches to 47720000000 at 606281004000000000, so this rise also sits on
                        // a block boundary.
                        return new DateTime(tc - 11720000000L, DateTimeKind.Utc);
                    }
                }
                else if (tc < 607393800000000000L)
                {
                    // Third block, 606281004000000000 to 607393800000000000, with bands starting
                    // at 606450312000000000, 606764808000000000 and 607079304000000000.
                    if (tc < 606450312000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 606450348000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 606654252000000000L)
                    {
                        // Spans are not uniform: this smaller-offset stretch runs 203904000000000
                        // ticks (236 days, from 606450348000000000), while the one from
                        // 606764844000000000 to 606916044000000000 runs 151200000000000 ticks (175
                        // days), so each bound has to be listed rather than computed from a fixed
                        // period.
                        return new DateTime(tc - 11720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 606764808000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 606764844000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 606916044000000000L)
                    {
                        return new DateTime(tc - 11720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 607079304000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 607079340000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 607289292000000000L)
                    {
                        return new DateTime(tc - 11720000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // The larger offset covers this else and also the next block's first
                        // branch, up to 607393836000000000; the block bound 607393800000000000
                        // falls inside that band and does not change any result.
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                }
                else if (tc < 608343372000000000L)
                {
                    // Fourth block, 607393800000000000 to 608343372000000000. Its first branch
                    // finishes the band begun in the block above; the other bands start at
                    // 607708296000000000 and 608022792000000000.
                    if (tc < 607393836000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 607586508000000000L)
                    {
                        return new DateTime(tc - 11720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 607708296000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 607708332000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 607901868000000000L)
                    {
                        return new DateTime(tc - 11720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 608022792000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 608022828000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 608218092000000000L)
                    {
                        return new DateTime(tc - 11720000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Larger offset to the block end; the next block resumes with 11720000000
                        // at 608343372000000000.
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                }
                else if (tc < 609486444000000000L)
                {
                    // Fifth block, 608343372000000000 to 609486444000000000, with bands starting
                    // at 608657832000000000, 608972328000000000 and 609286824000000000.
                    if (tc < 608533452000000000L)
                    {
                        return new DateTime(tc - 11720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 608657832000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 608657868000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 608848812000000000L)
                    {
                        return new DateTime(tc - 11720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 608972328000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 608972364000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 609164172000000000L)
                    {
                        return new DateTime(tc - 11720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 609286824000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 609286860000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Smaller offset to the block end; the rise to 47720000000 happens at
                        // 609486444000000000, the first value of the next block.
                        return new DateTime(tc - 11720000000L, DateTimeKind.Utc);
                    }
                }
                else if (tc < 610550856000000000L)
                {
                    // Sixth block, 609486444000000000 to 610550856000000000, with bands at
                    // 609601320000000000, 609921864000000000 and 610236360000000000; its upper
                    // bound again cuts a band, which finishes in the next block's first branch.
                    if (tc < 609601320000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 609601356000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 609795756000000000L)
                    {
                        return new DateTime(tc - 11720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 609921864000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 609921900000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 610111116000000000L)
                    {
                        return new DateTime(tc - 11720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 610236360000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 610236396000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 610426476000000000L)
                    {
                        return new DateTime(tc - 11720000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                }
                else if (tc < 611494344000000000L)
                {
                    // Seventh block, 610550856000000000 to 611494344000000000; inside it the
                    // offset pair changes from 19 min 32 s / 1 h 19 min 32 s to 20 min / 1 h 20
                    // min.
                    if (tc < 610550892000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 610742700000000000L)
                    {
                        return new DateTime(tc - 11720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 610865352000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 610865388000000000L)
                    {
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 611064108000000000L)
                    {
                        return new DateTime(tc - 11720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 611098560280000000L)
                    {
                        // The bound 611098560280000000 sits 28 s (280000000 ticks) past a whole
                        // minute, unlike its neighbours, and the offset rises across it by the
                        // same 28 s, from 47720000000 to 48000000000. Example: one tick below it
                        // gives 611098512559999999 and the bound itself gives 611098512280000000,
                        // so 28 s of UTC results are produced twice.
                        return new DateTime(tc - 47720000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 611179848000000000L)
                    {
                        // 48000000000 ticks is 4800 s, 1 h 20 min. From here the pair is
                        // 48000000000 and 12000000000, again exactly one hour apart.
                        return new DateTime(tc - 48000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 611179884000000000L)
                    {
                        // Band from 611179848000000000 to 611179884000000000, kept at 1 h 20 min
                        // like the earlier bands keep their larger offset.
                        return new DateTime(tc - 48000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 611373420000000000L)
                    {
                        // 12000000000 ticks is 1200 s, 20 min, the smaller member of the new pair.
                        return new DateTime(tc - 12000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // 1 h 20 min from here to the block end and on into the next block's first
                        // branch, which closes the band at 611494380000000000.
                        return new DateTime(tc - 48000000000L, DateTimeKind.Utc);
                    }
                }
                else if (tc < 613073772000000000L)
                {
                    // Eighth block, 611494344000000000 to 613073772000000000: it finishes the 20
                    // min / 1 h 20 min pair and starts the 1 h / 2 h pair.
                    if (tc < 611494380000000000L)
                    {
                        return new DateTime(tc - 48000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 611688780000000000L)
                    {
                        return new DateTime(tc - 12000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 611814888000000000L)
                    {
                        return new DateTime(tc - 48000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 611814924000000000L)
                    {
                        // Band from 611814888000000000 to 611814924000000000, the last one at 1 h
                        // 20 min.
                        return new DateTime(tc - 48000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 612005820000000000L)
                    {
                        return new DateTime(tc - 12000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 612783432000000000L)
                    {
                        // The offset jumps from 12000000000 to 72000000000 (2 h), a rise of
                        // 60000000000 ticks, 1 h 40 min rather than one hour. Example: tc =
                        // 612005820000000000 gives 612005748000000000, and one tick earlier gives
                        // 612005807999999999, so 1 h 40 min of UTC values are produced twice. This
                        // stretch lasts 777612000000000 ticks, 900 days 20 min.
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 612783468000000000L)
                    {
                        // From here to the end every branch subtracts either 72000000000 (7200 s,
                        // 2 h) or 36000000000 (3600 s, 1 h); this branch is the one-hour band
                        // after the first 2 h stretch.
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 612910476000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // 2 h to the block end; the drop to 1 h happens at 613073772000000000, the
                        // first value of the next block.
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (tc < 623796012000000000L)
                {
                    // Ninth block, 613073772000000000 to 623796012000000000, the widest: after
                    // bands at 613388232000000000 and 613689768000000000 it holds one very long 1
                    // h stretch.
                    if (tc < 613231020000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 613388232000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 613388268000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 613545516000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 613689768000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 613689804000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 623565216000000000L)
                    {
                        // 1 h for 9875412000000000 ticks, 987541200 s or 11429 days 21 h, with no
                        // band inside it.
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 623644812000000000L)
                    {
                        // Same 1 h offset as the branch above; results are identical on both sides
                        // of 623565216000000000, so this bound only divides the range.
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // 2 h resumes here and runs to the block bound 623796012000000000, where
                        // the inline branches below take over with 1 h.
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (tc < 623959308000000000L)
                {
                    // The rest of the first top-level range, 623796012000000000 to
                    // 624902796000000000, is tested inline rather than in another nested block.
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else if (tc < 624116520000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 624116556000000000L)
                {
                    // Band from 624116520000000000 to 624116556000000000 at 2 h; the later inline
                    // bands start at 624431016000000000 and 624745512000000000.
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 624273804000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else if (tc < 624431016000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 624431052000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 624594348000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else if (tc < 624745512000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 624745548000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // 1 h up to the top-level bound 624902796000000000; the next top-level range
                    // starts with 2 h.
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
            }
            else if (tc < 635498856000000000L)
            {
                // Second top-level range, up to 635498856000000000, split into nine nested blocks
                // plus inline branches; each block holds the 1 h / 2 h cycle with its one-hour
                // bands at 2 h.
                if (tc < 626009544000000000L)
                {
                    // Block from 624902796000000000 to 626009544000000000. Its band starts,
                    // 625060008000000000, 625374504000000000 and 625689000000000000, are each
                    // 314496000000000 ticks (364 days) apart.
                    if (tc < 625060008000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 625060044000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 625217292000000000L)
                    {
                        // The 1 h span from 625060044000000000 to 625217292000000000 is
                        // 157248000000000 ticks, exactly 182 days.
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 625374504000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 625374540000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 625531788000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 625689000000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 625689036000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 625846284000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // 2 h to the block end and on into the next block's first branch, whose
                        // bound 626009580000000000 closes the band starting at 626009544000000000.
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (tc < 626953068000000000L)
                {
                    // Block 626009544000000000 to 626953068000000000, with bands at
                    // 626009544000000000 (begun above), 626324040000000000 and 626638536000000000.
                    // The gap from the previous band start, 625689000000000000, is 320544000000000
                    // ticks (371 days) rather than 364.
                    if (tc < 626009580000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 626166828000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 626324040000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 626324076000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 626481324000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 626638536000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 626638572000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 626795820000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // 2 h to the block end; the next block opens with 1 h, so the drop sits on
                        // the bound 626953068000000000.
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (tc < 628059852000000000L)
                {
                    // Block 626953068000000000 to 628059852000000000, entered with 1 h; bands at
                    // 627267528000000000, 627582024000000000 and 627902568000000000.
                    if (tc < 627110316000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 627267528000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 627267564000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 627424812000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 627582024000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 627582060000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 627739308000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 627902568000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 627902604000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // 1 h past the block end; the next block opens with 2 h up to
                        // 628217064000000000.
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                }
                else if (tc < 629160552000000000L)
                {
                    // Block 628059852000000000 to 629160552000000000, with bands at
                    // 628217064000000000, 628531560000000000 and 628846056000000000.
                    if (tc < 628217064000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 628217100000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 628374348000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 628531560000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 628531596000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 628688844000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 628846056000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 628846092000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 629003340000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // 2 h to the block end; the band starting at 629160552000000000 finishes
                        // in the next block's first branch.
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (tc < 630134316000000000L)
                {
                    // Block 629160552000000000 to 630134316000000000. The 2 h stretches grow here:
                    // 629638380000000000 to 629819784000000000 is 181404000000000 ticks, 209 days
                    // 23 h, against 181 days 23 h for the one from 625217292000000000.
                    if (tc < 629160588000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 629317836000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 629475048000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 629475084000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 629638380000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 629819784000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 629819820000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 629952876000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // 2 h to the block end; the next block begins with 1 h at
                        // 630134316000000000.
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (tc < 631210860000000000L)
                {
                    // Block 630134316000000000 to 631210860000000000, with bands at
                    // 630448776000000000, 630769320000000000 and 631083816000000000.
                    if (tc < 630267372000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 630448776000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 630448812000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 630581868000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 630769320000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 630769356000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 630896364000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 631083816000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 631083852000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // 1 h through the block end; 2 h resumes at 631210860000000000 in the next
                        // block.
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                }
                else if (tc < 632347848000000000L)
                {
                    // Block 631210860000000000 to 632347848000000000, with bands at
                    // 631398312000000000, 631712808000000000 and 632027304000000000.
                    if (tc < 631398312000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 631398348000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 631531404000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 631712808000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 631712844000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 631845900000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 632027304000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 632027340000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 632160396000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // 2 h through the block end; the band starting at 632347848000000000
                        // finishes in the next block's first branch.
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (tc < 633291372000000000L)
                {
                    // Block 632347848000000000 to 633291372000000000, with bands at
                    // 632347848000000000 (continued), 632662344000000000 and 632976840000000000.
                    if (tc < 632347884000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 632474892000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 632662344000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 632662380000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 632789388000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 632976840000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 632976876000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 633103884000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // 2 h to the block end; the next block begins with 1 h at
                        // 633291372000000000.
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (tc < 634367916000000000L)
                {
                    // Block 633291372000000000 to 634367916000000000, with bands at
                    // 633605832000000000, 633920328000000000 and 634240872000000000.
                    if (tc < 633424428000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 633605832000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 633605868000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 633738924000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 633920328000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 633920364000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 634053420000000000L)
                    {
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 634240872000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (tc < 634240908000000000L)
                    {
                        return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // 1 h through the block end; the inline branches below continue with 2 h
                        // up to 634555368000000000.
                        return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                    }
                }
                else if (tc < 634555368000000000L)
                {
                    // The rest of the second top-level range, 634367916000000000 to
                    // 635498856000000000, is tested inline, with bands at 634555368000000000,
                    // 634869864000000000 and 635184360000000000.
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 634555404000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 634682412000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else if (tc < 634869864000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 634869900000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 635002956000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else if (tc < 635184360000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 635184396000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 635317452000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // 2 h to the top-level bound and on into the next range's first branch, which
                    // ends the band at 635498892000000000.
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
            }
            else if (tc < 636448428000000000L)
            {
                // Each remaining top-level range is a single flat chain of nine or ten branches
                // covering three 1 h / 2 h cycles; this one runs to 636448428000000000, with
                // further bands at 635813352000000000 and 636133896000000000.
                if (tc < 635498892000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 635631948000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else if (tc < 635813352000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 635813388000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 635946444000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else if (tc < 636133896000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 636133932000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 636260940000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // 2 h to the range bound; the next range begins with 1 h at
                    // 636448428000000000.
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
            }
            else if (tc < 637524972000000000L)
            {
                // Range 636448428000000000 to 637524972000000000, with bands at
                // 636762888000000000, 637077384000000000 and 637391880000000000.
                if (tc < 636575436000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else if (tc < 636762888000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 636762924000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 636895980000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else if (tc < 637077384000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 637077420000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 637210476000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else if (tc < 637391880000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 637391916000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
            }
            else if (tc < 638655912000000000L)
            {
                // Range 637524972000000000 to 638655912000000000, with bands at
                // 637712424000000000, 638026920000000000 and 638341416000000000.
                if (tc < 637712424000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 637712460000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 637839468000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else if (tc < 638026920000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 638026956000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 638153964000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else if (tc < 638341416000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 638341452000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 638474508000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // 2 h to the range bound; the band starting at 638655912000000000 finishes in
                    // the next range's first branch.
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
            }
            else if (tc < 639605484000000000L)
            {
                // Range 638655912000000000 to 639605484000000000, with further bands at
                // 638970408000000000 and 639284904000000000.
                if (tc < 638655948000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 638789004000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else if (tc < 638970408000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 638970444000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 639103500000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else if (tc < 639284904000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 639284940000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 639417996000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // 2 h to the range bound; the drop to 1 h happens at 639605484000000000, the
                    // first value of the next range.
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
            }
            else if (tc < 640682028000000000L)
            {
                // Range 639605484000000000 to 640682028000000000, with bands at
                // 639919944000000000, 640234440000000000 and 640548936000000000.
                if (tc < 639732492000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else if (tc < 639919944000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 639919980000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 640046988000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else if (tc < 640234440000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 640234476000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 640367532000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else if (tc < 640548936000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 640548972000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
            }
            else if (tc < 641812968000000000L)
            {
                // Range 640682028000000000 to 641812968000000000, entered with 2 h; bands at
                // 640863432000000000, 641183976000000000 and 641498472000000000.
                if (tc < 640863432000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 640863468000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 640996524000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else if (tc < 641183976000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 641184012000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 641311020000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else if (tc < 641498472000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 641498508000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 641625516000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
            }
            else if (tc < 642756492000000000L)
            {
                // Range 641812968000000000 to 642756492000000000; its first branch finishes the
                // band begun above, and further bands start at 642127464000000000 and
                // 642441960000000000.
                if (tc < 641813004000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 641940012000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else if (tc < 642127464000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 642127500000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 642260556000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else if (tc < 642441960000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 642441996000000000L)
                {
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
                else if (tc < 642575052000000000L)
                {
                    return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Last 2 h stretch, from 642575052000000000 to 642756492000000000. Example: tc
                    // = 642756492000000000 gives 642756456000000000 in the branch below, while one
                    // tick earlier gives 642756419999999999 here, so UTC values from
                    // 642756420000000000 up to 642756456000000000 are never returned.
                    return new DateTime(tc - 72000000000L, DateTimeKind.Utc);
                }
            }
            else
            {
                // Every value from 642756492000000000 up to DateTime.MaxValue gets 1 h, and no
                // later change exists in this method, so any further bounds would need new
                // branches here. Subtracting 36000000000 from even the largest tick count stays
                // inside the valid range, so no clamp is needed at the top.
                return new DateTime(tc - 36000000000L, DateTimeKind.Utc);
            }
        }
    }
}
