/*
 * Converts a local DateTime to UTC by reading only its Ticks and subtracting an offset picked from
 * a fixed, ascending table of tick thresholds, written out as nested if statements. Outer tests
 * split the tick range into blocks, and inner chains stop at the first threshold the value is
 * below. That branch returns a Utc-kind DateTime built from the shifted ticks. Each branch
 * subtracts one of four amounts: zero, 10500000000 ticks (17.5 minutes), 36000000000 ticks (one
 * hour) or 72000000000 ticks (two hours). The method reads no fields and calls only the DateTime
 * constructor and, in one branch, Math.Max, so calls need no particular order.
 */
namespace DorroRio.TimeZone
{
    #pragma warning disable 1591

    internal sealed partial class Converter149 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// As an explicit interface implementation, this is reachable only through an
        /// ITimeConverter reference, not through a Converter149 variable. The argument's Kind is
        /// never examined, so a Utc or Unspecified value is treated exactly like a Local one, and
        /// every path returns Kind Utc. Every comparison below is strict less-than, so a value
        /// equal to a threshold belongs to the range above it.
        /// </summary>
        System.DateTime ITimeConverter.LocalToUtc(System.DateTime local) 
        {
            // The whole search is integer comparison on this long. No calendar fields or
            // TimeZoneInfo lookups take part, so the result depends only on the tick count.
            long ticks = local.Ticks;
            // This is the first top-level split. Values below this bound fall into the early
            // block, which holds every use of the 17.5-minute and zero offsets along with one- and
            // two-hour ranges. Thresholds inside any block must stay ascending and below that
            // block's own bound; otherwise a branch can never be reached.
            if (ticks < 623959308000000000)
            {
              // This second-level split takes the lowest ranges of the early block. These include
              // every 17.5-minute range and the first stretch where the ticks are returned
              // unchanged.
              if (ticks < 604854540000000000)
              {
                // For the earliest ranges the offset is 10500000000 ticks (17.5 minutes). A result
                // below zero ticks is clamped to DateTime.MinValue.
                if (ticks < 592954560000000000)
                {
                  // Worked example: ticks 4000000000 gives 4000000000 - 10500000000 = -6500000000,
                  // which Math.Max raises to 0, so the result is tick 0 with Utc kind. Without the
                  // clamp, the DateTime constructor would throw ArgumentOutOfRangeException for
                  // negative ticks. No other branch needs a clamp, because each is reached only
                  // with ticks far above the amount it subtracts.
                  return new System.DateTime(System.Math.Max(ticks - 10500000000, 0L), System.DateTimeKind.Utc);
                }
                // This range and the next both subtract 17.5 minutes. The next bound is exactly
                // 10500000000 ticks above this one, so the next range is a band one offset wide
                // that keeps the 17.5-minute shift just before the offset drops to zero.
                if (ticks < 596846437500000000)
                {
                  return new System.DateTime(ticks - 10500000000, System.DateTimeKind.Utc);
                }
                // Example: ticks 596846440000000000 fails the previous bound, lands in this band,
                // and becomes 596846440000000000 - 10500000000 = 596846429500000000.
                if (ticks < 596846448000000000)
                {
                  return new System.DateTime(ticks - 10500000000, System.DateTimeKind.Utc);
                }
                // From 596846448000000000 up to this bound, nothing is subtracted: only the Kind
                // changes. Example: ticks 600000000000000000 passes the first two splits, fails
                // the three earlier bounds, and is returned as 600000000000000000.
                if (ticks < 603952452000000000)
                {
                  return new System.DateTime(ticks, System.DateTimeKind.Utc);
                }
                // The offset rises from zero to one hour at 603952452000000000. The rise is a
                // single threshold with no band, so every input from that tick on takes the
                // one-hour shift.
                if (ticks < 604419012000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                // The offset rises again, from one to two hours. Ticks 604419011999999999 still
                // subtracts 36000000000, while ticks 604419012000000000 subtracts 72000000000 and
                // returns 604418940000000000.
                if (ticks < 604551168000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                // This bound is 36000000000 ticks, exactly one hour, above the previous one, and
                // both ranges subtract two hours. An input inside that one-hour band, such as
                // 604551180000000000, therefore still gets the larger offset and returns
                // 604551108000000000.
                if (ticks < 604551204000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                // A value exactly at 604551204000000000 fails the band test and lands here, giving
                // 604551204000000000 - 36000000000 = 604551168000000000.
                if (ticks < 604721484000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                // This is the fall-through of the inner chain. Values from 604721484000000000 up
                // to the block bound 604854540000000000 subtract two hours without needing a test
                // of their own.
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              // This block covers values from 604854540000000000 up to this bound, with offsets
              // stepping among two hours, one hour and zero. Within it, each rise happens at a
              // single threshold, and each fall is preceded by a one-hour band that keeps the
              // larger offset.
              if (ticks < 605833308000000000)
              {
                if (ticks < 605035980000000000)
                {
                  // Example: ticks 604854540000000000, the lowest value in this block, lands here
                  // and returns 604854504000000000. Ticks 605000000000000000 returns
                  // 604999964000000000.
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 605169000000000000)
                {
                  // Example: ticks 605100000000000000 fails the one-hour bound above and subtracts
                  // two hours, returning 605099928000000000.
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 605169036000000000)
                {
                  // This is the one-hour band before the fall from two hours to one. Ticks
                  // 605169010000000000 still returns 605168938000000000 here.
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 605217708000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                // Both this range and the previous one subtract one hour. This range is the band
                // that holds the one-hour shift for the last hour before the offset falls to zero.
                if (ticks < 605217744000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 605313216000000000)
                {
                  // The ticks are returned unchanged up to 605313216000000000. The one-hour offset
                  // then resumes at that single threshold.
                  return new System.DateTime(ticks, System.DateTimeKind.Utc);
                }
                if (ticks < 605500668000000000)
                {
                  // Example: ticks 605400000000000000 fails the zero-offset bound and lands here,
                  // returning 605399964000000000.
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 605500704000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 605615616000000000)
                {
                  return new System.DateTime(ticks, System.DateTimeKind.Utc);
                }
                // The fall-through runs from 605615616000000000 up to the block bound
                // 605833308000000000 at one hour. Ticks 605700000000000000 returns
                // 605699964000000000.
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              // This block's first test catches a one-hour band that starts exactly at the
              // previous block's bound. The band straddles the split, with the range just below it
              // also at one hour, so moving a block bound means checking both neighbouring chains.
              if (ticks < 606764736000000000)
              {
                if (ticks < 605833344000000000)
                {
                  // Example: ticks 605833320000000000 is at or above the block bound, so it
                  // reaches this band and returns 605833284000000000.
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 605956032000000000)
                {
                  // The offset is zero from 605833344000000000 to this bound. Ticks
                  // 605900000000000000 comes back with the same count.
                  return new System.DateTime(ticks, System.DateTimeKind.Utc);
                }
                if (ticks < 606150396000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 606150432000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 606280896000000000)
                {
                  // Example: ticks 606200000000000000 fails four earlier bounds in this chain and
                  // is returned unchanged here.
                  return new System.DateTime(ticks, System.DateTimeKind.Utc);
                }
                if (ticks < 606450204000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 606450240000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 606619584000000000)
                {
                  return new System.DateTime(ticks, System.DateTimeKind.Utc);
                }
                // The fall-through from 606619584000000000 up to the block bound subtracts one
                // hour. The next block then opens at zero.
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              // This block cycles through zero, one hour, a one-hour band at one hour, and zero
              // again, in the same way as the blocks before it. Example: ticks 607000000000000000
              // fails the first bound and returns 606999964000000000 from the next branch.
              if (ticks < 607871520000000000)
              {
                if (ticks < 606915936000000000)
                {
                  return new System.DateTime(ticks, System.DateTimeKind.Utc);
                }
                if (ticks < 607079196000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 607079232000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 607236480000000000)
                {
                  return new System.DateTime(ticks, System.DateTimeKind.Utc);
                }
                if (ticks < 607393692000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 607393728000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 607563072000000000)
                {
                  return new System.DateTime(ticks, System.DateTimeKind.Utc);
                }
                if (ticks < 607708188000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 607708224000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                // The fall-through of this block is zero offset. The rise to one hour therefore
                // sits exactly on the block bound 607871520000000000, and the next block opens in
                // a one-hour range.
                return new System.DateTime(ticks, System.DateTimeKind.Utc);
              }
              // This block ends below 608972328000000000. It opens with a one-hour range and its
              // band, and it closes with a one-hour fall-through.
              if (ticks < 608972328000000000)
              {
                if (ticks < 608022684000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 608022720000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 608192064000000000)
                {
                  // Example: ticks 608100000000000000 fails both one-hour bounds above and is
                  // returned unchanged.
                  return new System.DateTime(ticks, System.DateTimeKind.Utc);
                }
                if (ticks < 608343336000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 608343372000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 608512716000000000)
                {
                  return new System.DateTime(ticks, System.DateTimeKind.Utc);
                }
                if (ticks < 608657832000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 608657868000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 608821164000000000)
                {
                  return new System.DateTime(ticks, System.DateTimeKind.Utc);
                }
                // Example: ticks 608900000000000000 fails every test in this chain, reaches this
                // fall-through, and returns 608899964000000000.
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              // The first test here is another band that crosses the block split: values from
              // 608972328000000000 up to 608972364000000000 still subtract one hour before the
              // offset drops to zero.
              if (ticks < 609921900000000000)
              {
                if (ticks < 608972364000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 609141708000000000)
                {
                  return new System.DateTime(ticks, System.DateTimeKind.Utc);
                }
                if (ticks < 609286824000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 609286860000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 609444108000000000)
                {
                  return new System.DateTime(ticks, System.DateTimeKind.Utc);
                }
                // Example: ticks 609500000000000000 fails five earlier bounds and lands here,
                // returning 609499964000000000.
                if (ticks < 609601320000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 609601356000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 609752556000000000)
                {
                  return new System.DateTime(ticks, System.DateTimeKind.Utc);
                }
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              // This block opens in a zero-offset range that continues from the previous block's
              // one-hour fall-through. It repeats the zero, one hour, band sequence three times
              // before its zero fall-through.
              if (ticks < 611022636000000000)
              {
                if (ticks < 610079148000000000)
                {
                  return new System.DateTime(ticks, System.DateTimeKind.Utc);
                }
                if (ticks < 610236360000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 610236396000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 610387596000000000)
                {
                  return new System.DateTime(ticks, System.DateTimeKind.Utc);
                }
                if (ticks < 610550856000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 610550892000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 610720236000000000)
                {
                  return new System.DateTime(ticks, System.DateTimeKind.Utc);
                }
                // Example: ticks 610800000000000000 fails the zero-offset bound above and returns
                // 610799964000000000.
                if (ticks < 610865352000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 610865388000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                return new System.DateTime(ticks, System.DateTimeKind.Utc);
              }
              // This block opens at one hour with a band and then alternates. Its fall-through,
              // from 611935884000000000 up to 612009360000000000, subtracts one hour.
              if (ticks < 612009360000000000)
              {
                if (ticks < 611179848000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 611179884000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 611331084000000000)
                {
                  return new System.DateTime(ticks, System.DateTimeKind.Utc);
                }
                if (ticks < 611494344000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 611494380000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 611663724000000000)
                {
                  return new System.DateTime(ticks, System.DateTimeKind.Utc);
                }
                if (ticks < 611851176000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 611851212000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                // Example: ticks 611900000000000000 fails the band test above and is returned
                // unchanged. This is the last zero-offset range anywhere in the chain.
                if (ticks < 611935884000000000)
                {
                  return new System.DateTime(ticks, System.DateTimeKind.Utc);
                }
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              // From here on, every branch subtracts either one or two hours. The rise to two
              // hours sits exactly on this block's lower bound, 612009360000000000.
              if (ticks < 613545516000000000)
              {
                if (ticks < 612783432000000000)
                {
                  // Example: ticks 612500000000000000 returns 612499928000000000.
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 612783468000000000)
                {
                  // This band keeps the two-hour shift. Ticks 612783450000000000 returns
                  // 612783378000000000, and only from 612783468000000000 does one hour apply.
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 612910476000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 613073736000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 613073772000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 613231020000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 613363104000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 613375272000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 613375308000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              // Above the last inner block, the remaining values below 623959308000000000 are
              // tested in a flat chain instead of a nested one. The comparison order and the
              // strict less-than rule are unchanged.
              if (ticks < 613689768000000000)
              {
                // Example: ticks 613600000000000000 lands in this first test of the flat chain and
                // returns 613599928000000000.
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 613689804000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 613901484000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 614023272000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 614023308000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              // A long one-hour range runs from 614023308000000000 to here. Example: ticks
              // 620000000000000000 returns 619999964000000000.
              if (ticks < 623565216000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 623644812000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              // Values from 623644812000000000 up to this bound subtract two hours. Ticks
              // 623700000000000000 returns 623699928000000000.
              if (ticks < 623795976000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 623796012000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              // The fall-through up to the top-level bound 623959308000000000 subtracts one hour.
              // The next top-level block starts in a two-hour range at exactly that bound.
              return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
            }
            // This is the second top-level split, bounded by 634555368000000000. It holds several
            // nested blocks and then a flat tail, and none of its branches returns the ticks
            // unchanged.
            if (ticks < 634555368000000000)
            {
              // In this block, each rise from one to two hours happens at a single threshold. Each
              // fall back to one hour follows a one-hour band that still subtracts two hours.
              if (ticks < 625060008000000000)
              {
                if (ticks < 624116520000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 624116556000000000)
                {
                  // Example: ticks 624116540000000000 falls in this band and returns
                  // 624116468000000000. From 624116556000000000 the result is one hour less
                  // shifted.
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 624273804000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 624431016000000000)
                {
                  // Example: ticks 624300000000000000 fails three earlier bounds and returns
                  // 624299928000000000.
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 624431052000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 624594348000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 624745512000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 624745548000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 624902796000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              // This block begins with the two-hour band that straddles the bound
              // 625060008000000000, then alternates one-hour and two-hour ranges up to
              // 626009580000000000.
              if (ticks < 626009580000000000)
              {
                if (ticks < 625060044000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 625217292000000000)
                {
                  // Example: ticks 625100000000000000 fails the band test and returns
                  // 625099964000000000.
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 625374504000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 625374540000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 625531788000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 625689000000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 625689036000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 625846284000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              // A value exactly at 626009580000000000 fails both bounds above, enters this block,
              // and leaves through the first test as 626009544000000000.
              if (ticks < 627110316000000000)
              {
                if (ticks < 626166828000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 626324040000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 626324076000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 626481324000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 626638536000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 626638572000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 626795820000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 626953032000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 626953068000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              // This block runs below 628217064000000000 and ends in a two-hour fall-through. The
              // next block's first test then keeps two hours for one more hour.
              if (ticks < 628217064000000000)
              {
                if (ticks < 627267528000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 627267564000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 627424812000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                // Example: ticks 627500000000000000 fails three earlier bounds and returns
                // 627499928000000000.
                if (ticks < 627582024000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 627582060000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 627739308000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 627902568000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 627902604000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 628059852000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 629160588000000000)
              {
                if (ticks < 628217100000000000)
                {
                  // Example: ticks 628217080000000000 is at or above the previous block bound, so
                  // it reaches this band and returns 628217008000000000.
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 628374348000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 628531560000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 628531596000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 628688844000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 628846056000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 628846092000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 629003340000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              // This block opens at one hour, continuing from the previous block's two-hour
              // fall-through at the bound 629160588000000000.
              if (ticks < 630267372000000000)
              {
                if (ticks < 629317836000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 629475048000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 629475084000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 629638380000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                // Example: ticks 629700000000000000 fails four earlier bounds and returns
                // 629699928000000000.
                if (ticks < 629819784000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 629819820000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 629952876000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 630134280000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 630134316000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              // This block opens with a two-hour range and its band, then alternates until its
              // two-hour fall-through below 631398312000000000.
              if (ticks < 631398312000000000)
              {
                if (ticks < 630448776000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 630448812000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 630581868000000000)
                {
                  // Example: ticks 630500000000000000 fails both band bounds above and returns
                  // 630499964000000000.
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 630769320000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 630769356000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 630896364000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 631083816000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 631083852000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 631210860000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 632347884000000000)
              {
                if (ticks < 631398348000000000)
                {
                  // This is a band crossing the block split: ticks 631398330000000000 returns
                  // 631398258000000000, still two hours earlier.
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 631531404000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 631712808000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 631712844000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 631845900000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 632027304000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 632027340000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 632160396000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              // This is the last nested block before the flat tail of this top-level range. It
              // opens at one hour and closes with a one-hour fall-through below
              // 633424428000000000.
              if (ticks < 633424428000000000)
              {
                if (ticks < 632474892000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 632662344000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 632662380000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 632789388000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 632976840000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 632976876000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                // Example: ticks 633000000000000000 fails the band bound above and returns
                // 632999964000000000.
                if (ticks < 633103884000000000)
                {
                  return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 633291336000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                if (ticks < 633291372000000000)
                {
                  return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              // The flat tail of the second top-level range begins here, with the two-hour band
              // test listed first.
              if (ticks < 633605832000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 633605868000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 633738924000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 633920328000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 633920364000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 634053420000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 634240872000000000)
              {
                // Example: ticks 634100000000000000 fails the one-hour bound above and returns
                // 634099928000000000.
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 634240908000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 634367916000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              // The fall-through up to 634555368000000000 subtracts two hours. The next top-level
              // test keeps that shift for one more hour, through 634555404000000000.
              return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
            }
            // The remaining top-level splits each hold a single flat chain of about ten tests, all
            // alternating one- and two-hour shifts.
            if (ticks < 635498892000000000)
            {
              if (ticks < 634555404000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 634682412000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 634869864000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 634869900000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 635002956000000000)
              {
                // Example: ticks 635000000000000000 fails four earlier bounds and returns
                // 634999964000000000.
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 635184360000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 635184396000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 635317452000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
            }
            // This range runs below 636575436000000000. Example: ticks 635700000000000000 fails
            // the first bound and returns 635699928000000000.
            if (ticks < 636575436000000000)
            {
              if (ticks < 635631948000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 635813352000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 635813388000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 635946444000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 636133896000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 636133932000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 636260940000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 636448392000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 636448428000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
            }
            // This range runs below 637712424000000000. Example: ticks 637000000000000000 fails
            // three bounds and returns 636999928000000000 from the two-hour branch.
            if (ticks < 637712424000000000)
            {
              if (ticks < 636762888000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 636762924000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 636895980000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 637077384000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 637077420000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 637210476000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 637391880000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 637391916000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 637524972000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
            }
            // This range runs below 638655948000000000. Example: ticks 638200000000000000 fails
            // five bounds and returns 638199928000000000.
            if (ticks < 638655948000000000)
            { 
              if (ticks < 637712460000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 637839468000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 638026920000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 638026956000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 638153964000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 638341416000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 638341452000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 638474508000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
            }
            // This range runs below 639732492000000000. Example: ticks 639000000000000000 fails
            // three bounds and returns 638999964000000000.
            if (ticks < 639732492000000000)
            { 
              if (ticks < 638789004000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 638970408000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 638970444000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 639103500000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 639284904000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 639284940000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 639417996000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 639605448000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 639605484000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
            }
            // This range runs below 640863432000000000. Example: ticks 640300000000000000 fails
            // five bounds and returns 640299964000000000.
            if (ticks < 640863432000000000)
            {
              if (ticks < 639919944000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 639919980000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 640046988000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 640234440000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 640234476000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 640367532000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 640548936000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 640548972000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 640682028000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
            }
            // This range runs below 641813004000000000 and opens with the two-hour band that
            // straddles the previous split.
            if (ticks < 641813004000000000)
            {
              if (ticks < 640863468000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 640996524000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 641183976000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 641184012000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 641311020000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 641498472000000000)
              {
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 641498508000000000)
              {
                // Example: ticks 641500000000000000 lies in this band and returns
                // 641499928000000000.
                return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
              }
              if (ticks < 641625516000000000)
              {
                return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
              }
              return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
            }
            // Above 641813004000000000, the last thresholds are checked in a flat chain directly
            // under the method body, with no enclosing block test.
            if (ticks < 641940012000000000)
            {
              return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
            }
            if (ticks < 642127464000000000)
            {
              return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
            }
            if (ticks < 642127500000000000)
            {
              return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
            }
            if (ticks < 642260556000000000)
            {
              return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
            }
            if (ticks < 642441960000000000)
            {
              return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
            }
            if (ticks < 642441996000000000)
            {
              return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
            }
            if (ticks < 642575052000000000)
            {
              return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
            }
            if (ticks < 642756456000000000)
            {
              // Example: ticks 642700000000000000 fails the one-hour bound above and returns
              // 642699928000000000. This is the last two-hour range before the final band.
              return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
            }
            if (ticks < 642756492000000000)
            {
              // This is the last band: values up to 642756492000000000 keep two hours. A value
              // exactly at that tick falls through and returns 642756456000000000.
              return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
            }
            // Any value at or above 642756492000000000, up to DateTime.MaxValue, gets a one-hour
            // offset. No later change is applied, however far in the future the input is.
            // Subtracting here cannot go below zero.
            return new System.DateTime(ticks - 36000000000, System.DateTimeKind.Utc);
        }
    }
}
