using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
  /// <summary>
  /// Converter26
  /// <para>タイムゾーン(26):Africa/Cairo</para>
  /// </summary>
  internal sealed class Converter26 : ITimeConverter, ITimeZoneThresholdInfoProvider
  {
    /// <summary>
    /// タイムゾーン識別子
    /// </summary>
    public string TimeZoneId => "26";

    /// <summary>
    /// タイムゾーン名称
    /// </summary>
    public string TimeZoneName => "Africa/Cairo";

    // UTC時刻からローカル時刻へ変換
    // ローカル時刻はDateTimeのKindを"Unspecified"にする。
    DateTime ITimeConverter.UtcToLocal(DateTime utc)
    {
      // Every branch of the chain below assigns this exactly once, and nothing else touches it.
      // The compiler's definite-assignment check therefore proves that no path reaches the return
      // with it unset, and a new branch that forgets the assignment fails to compile rather than
      // silently returning a default value.
      DateTime dt;
      // Only the tick count is read; the Kind of the argument is never inspected, so a Local or
      // Unspecified value is taken as a UTC instant with no adjustment. Every boundary below is a
      // UTC tick count and every test is a strict less-than, so an input exactly equal to a
      // boundary belongs to the interval that begins there and gets the offset that applies after
      // the change, not before it.
      long cmp = utc.Ticks;

      // The search is unrolled into two levels: each outer test compares against the boundary that
      // closes a block of consecutive changes, and the inner chain then finds the interval inside
      // that block. The outer bound is itself a change, and in every block the final else adds two
      // hours while the first branch of the next block adds three. Boundaries must stay in
      // ascending order across both levels, because the first test that is true decides the result
      // and later tests are never reached.
      if (cmp < 613229112000000000L)
      {
        // The first inner test separates instants before the earliest boundary, which get the
        // 7,509-second offset, from everything later. There is no lower limit, so any tick count
        // from zero up lands in this branch, and an input at DateTime.MinValue comes out 7,509
        // seconds after it.
        if (cmp < 599501876910000000L)
        {
          // 75,090,000,000 ticks at 10,000,000 ticks per second is 7,509 s, the same value the UTC
          // table stores as its first offset. The addition cannot overflow here, because any input
          // reaching this branch is below the first boundary, far under DateTime.MaxValue, so the
          // constructor always receives a valid tick count.
          dt = new DateTime(cmp + 75090000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 612057528000000000L)
        {
          // From the first boundary the offset becomes 72,000,000,000 ticks, two hours, which is
          // 309 s less than before, so the local clock steps back. Worked: utc 599501876900000000,
          // one second before the boundary, gives 599501951990000000, while the boundary
          // 599501876910000000 itself gives 599501948910000000. Every local value from
          // 599501948910000000 up to 599501952000000000 is therefore produced twice, once by each
          // branch.
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 612124884000000000L)
        {
          // Three hours (108,000,000,000 ticks) apply from 612057528000000000 on, so the local
          // clock jumps forward one hour. Worked: utc 612057527999999999 falls in the previous
          // branch and gives 612057599999999999, while utc 612057528000000000 gives
          // 612057636000000000. No UTC input ever yields a local value in [612057600000000000,
          // 612057636000000000), yet the converse method still has to map such values to
          // something.
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 612294264000000000L)
        {
          // Back to two hours from 612124884000000000, so one local hour repeats. Worked: utc
          // 612124883999999999 goes through the three-hour branch and gives 612124991999999999,
          // and utc 612124884000000000 gives 612124956000000000 here. Every local value in
          // [612124956000000000, 612124992000000000) is produced by two UTC instants an hour
          // apart, and the converse method can return only one of them.
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 612427284000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 612597528000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 612778068000000000L)
        {
          // From the second boundary on, every change in this method is exactly one hour in either
          // direction, alternating between two and three hours. The skipped-hour and repeated-hour
          // reasoning worked through for the first two such changes applies unchanged to each
          // later boundary, with the constants shifted.
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 612912888000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 613097748000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else
        {
          // The block's final else covers [613097748000000000, 613229112000000000) at two hours.
          // Its lower end is the last inner test and its upper end is the outer test that opened
          // the block, so moving that boundary means editing both places, and the same two
          // constants also appear in GetNextDSTChange.
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
      }
      else if (cmp < 618304284000000000L)
      {
        // Second block. Its first branch adds three hours because the outer bound of the previous
        // block, 613229112000000000, is a change from two to three hours. Here, as in every block,
        // the inner tests alternate three, two, three, two; removing a single test would merge two
        // neighbouring stretches that carry different offsets.
        if (cmp < 613413972000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 613557432000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 613729332000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 617365080000000000L)
        {
          // This two-hour stretch is far longer than its neighbours: 617365080000000000 −
          // 613729332000000000 = 3,635,748,000,000,000 ticks, or 363,574,800 s. No change lies
          // between these two boundaries, so across the whole span local time moves in step with
          // UTC at a constant two-hour lead.
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 617489460000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 617672664000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 617804820000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 617988060000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 618119424000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else
        {
          // Else of the second block, [618119424000000000, 618304284000000000) at two hours. Its
          // upper limit is the outer test that opens the third block, whose first branch goes back
          // to three hours.
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
      }
      else if (cmp < 619881948000000000L)
      {
        // Third block, boundaries from 618304284000000000 up to 619881948000000000. The inner
        // tests read as before: the constant in each test is where the offset flips, and the
        // branch body holds the offset in force just below that constant.
        if (cmp < 618435648000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 618619644000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 618751008000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 618935004000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 619066368000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 619250364000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 619381728000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 619566588000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 619697952000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
      }
      else if (cmp < 621459612000000000L)
      {
        // Fourth block. The stretches here follow a fairly regular spacing: for example
        // 620197308000000000 − 620013312000000000 = 183,996,000,000,000 ticks, about 212.96 days
        // at two hours, and 620329536000000000 − 620197308000000000 = 132,228,000,000,000 ticks,
        // about 153.04 days at three hours.
        if (cmp < 620013312000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 620197308000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 620329536000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 620512668000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 620644896000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 620828892000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 620961120000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 621144252000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 621276480000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
      }
      else if (cmp < 623037276000000000L)
      {
        // Fifth block. Nothing is cached between calls; each call costs only the comparisons on
        // its path plus one addition and one DateTime construction, so the method can be called
        // from any thread without coordination.
        if (cmp < 621591840000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 621774972000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 621907200000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 622091196000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 622223424000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 622406556000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 622538784000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 622721916000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 622854144000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
      }
      else if (cmp < 624615804000000000L)
      {
        if (cmp < 623169504000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 623353500000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 623485728000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 623668860000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 623801088000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 623984220000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 624116448000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 624299580000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 624431808000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
      }
      else if (cmp < 626193468000000000L)
      {
        // Seventh block. The spacing changes inside it, as the two branches that follow show, so
        // intervals here can't be predicted from the neighbouring blocks and each constant has to
        // be taken as written.
        if (cmp < 624748032000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 624931164000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 625063392000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 625319964000000000L)
        {
          // Two hours from 625063392000000000 to 625319964000000000, a span of 256,572,000,000,000
          // ticks (25,657,200 s, about 296.96 days), longer than the 183,996,000,000,000-tick
          // two-hour stretch worked in the fourth block.
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 625378752000000000L)
        {
          // Three hours only from 625319964000000000 to 625378752000000000: 58,788,000,000,000
          // ticks, 5,878,800 s, about 68.04 days. That is much shorter than the three-hour stretch
          // just before it in this block, [624931164000000000, 625063392000000000), which spans
          // 132,228,000,000,000 ticks.
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 625624092000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 625694112000000000L)
        {
          // Three hours from 625624092000000000 to 625694112000000000, 70,020,000,000,000 ticks or
          // about 81.04 days; the change at its end, back to two hours, is the one whose repeated
          // hour LocalToUtc folds into the end of its first top-level range.
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 625878108000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 626010336000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
      }
      else if (cmp < 627771132000000000L)
      {
        if (cmp < 626325696000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 626508828000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 626641056000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 626824188000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 626956416000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 627140412000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 627272640000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 627460092000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 627588000000000000L)
        {
          // Three hours from 627460092000000000 to 627588000000000000, 127,908,000,000,000 ticks,
          // about 148.04 days; the surrounding two-hour stretches keep their usual length, so only
          // the three-hour spans vary here.
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
      }
      else if (cmp < 629346168000000000L)
      {
        if (cmp < 627903360000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 628086492000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 628218720000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 628402716000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 628534944000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 628718076000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 628850304000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 629033436000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 629165664000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
      }
      else if (cmp < 630924696000000000L)
      {
        if (cmp < 629479188000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 629660664000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 629793684000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 629975160000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 630108180000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 630289656000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 630422676000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 630610200000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 630743220000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
      }
      else if (cmp < 632503224000000000L)
      {
        if (cmp < 631057716000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 631239192000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 631372212000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 631553688000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 631686708000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 631868184000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 632001204000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 632188728000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 632321748000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
      }
      else if (cmp < 634081752000000000L)
      {
        if (cmp < 632636244000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 632817720000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 632944692000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 633132216000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 633247092000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 633446712000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 633555540000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 633761208000000000L)
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
        else if (cmp < 633863988000000000L)
        {
          dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
        }
        else
        {
          dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
        }
      }
      else if (cmp < 634170708000000000L)
      {
        // After the last block the search stops nesting and tests the remaining boundaries one at
        // a time. This first flat branch covers [634081752000000000, 634170708000000000) at three
        // hours.
        dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
      }
      else if (cmp < 634196664000000000L)
      {
        // Two hours for 25,956,000,000,000 ticks (2,595,600 s, about 30.04 days), from
        // 634170708000000000 to 634196664000000000.
        dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
      }
      else if (cmp < 634214772000000000L)
      {
        // Three hours again for 18,108,000,000,000 ticks (1,810,800 s, about 20.96 days) up to
        // 634214772000000000, so two one-hour changes fall within about 51 days of each other.
        dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
      }
      else if (cmp < 635357880000000000L)
      {
        // Two hours across 1,143,108,000,000,000 ticks (114,310,800 s, about 1,323.04 days), with
        // no change inside the span.
        dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
      }
      else if (cmp < 635394132000000000L)
      {
        // Three hours for 36,252,000,000,000 ticks (about 41.96 days), then two hours for
        // 30,276,000,000,000 ticks (about 35.04 days) in the next branch; the flat tail alternates
        // like the blocks, just with shorter spans.
        dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
      }
      else if (cmp < 635424408000000000L)
      {
        dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
      }
      else if (cmp < 635472756000000000L)
      {
        // Three hours for the last time, 48,348,000,000,000 ticks (4,834,800 s, about 55.96 days),
        // up to 635472756000000000, the highest boundary this method tests.
        dt = new DateTime(cmp + 108000000000L, DateTimeKind.Unspecified);
      }
      else
      {
        // Everything at or after 635472756000000000 gets two hours; no later boundary exists, so
        // this interval is open-ended. An input reaches here after 19 comparisons, 12 block tests
        // and 7 flat ones, against 2 for an input before the first boundary. Adding two hours to a
        // tick count within two hours of DateTime.MaxValue exceeds the constructor's range, which
        // throws ArgumentOutOfRangeException.
        dt = new DateTime(cmp + 72000000000L, DateTimeKind.Unspecified);
      }

      // Feeding this value to LocalToUtc gives back the same instant, except where two instants
      // share the local value: for a repeated hour it returns the earlier instant, and for the 309
      // repeated seconds after the first boundary it returns the later one.
      return dt;
    }

    // ローカル時刻からUTC時刻へ変換
    // ローカルがKind=Unspecifiedであること
    DateTime ITimeConverter.LocalToUtc(DateTime local)
    {
      // Set exactly once on every path of the chain below; every result carries Kind Utc, whatever
      // Kind the argument had.
      DateTime dt;
      // A result below zero ticks is clamped to DateTime.MinValue.
      long cmp = local.Ticks;

      // Three levels of nesting here, not two: this first test spans nine sub-blocks and a short
      // flat run. For a change from two to three hours at UTC instant T, the bound is T plus three
      // hours and everything below it, skipped hour included, subtracts two. For a change from
      // three to two, the bounds are usually T plus two hours and T plus three hours, both
      // branches subtracting three; sometimes the pair is merged into an else.
      if (cmp < 625694220000000000L)
      {
        // First sub-block, up to 612778176000000000 = 612778068000000000 + 3 h, the end of the
        // repeated hour that follows that UTC change.
        if (cmp < 612778176000000000L)
        {
          // The bound is the first UTC boundary plus two hours, not plus 7,509 s, so the 309 local
          // seconds from 599501948910000000 to 599501952000000000, which exist under both offsets,
          // go to the two-hour branch and resolve to the later instant. Worked: local
          // 599501950000000000 gives 599501878000000000, past the boundary; the earlier instant
          // 599501874910000000 is never returned.
          if (cmp < 599501948910000000L)
          {
            // Worked: local 599501948900000000 minus 75,090,000,000 gives 599501873810000000,
            // below the first UTC boundary as expected. Any local value under 75,090,000,000 ticks
            // makes the difference negative, and Math.Max lifts it to zero. Only this branch needs
            // the guard, since every other branch starts at 599501948910000000 or higher, far more
            // than three hours of ticks above zero.
            dt = new DateTime(Math.Max(cmp - 75090000000L, 0L), DateTimeKind.Utc);
          }
          else if (cmp < 612057636000000000L)
          {
            // Two hours up to 612057636000000000, the next UTC boundary 612057528000000000 plus
            // three hours, so the skipped hour [612057600000000000, 612057636000000000) is
            // included. Worked: local 612057610000000000 minus two hours is 612057538000000000,
            // already past the UTC boundary; UtcToLocal turns that into 612057646000000000, an
            // hour after the input.
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 612124956000000000L)
          {
            // Three hours from 612057636000000000 to 612124956000000000, local times that occur
            // only once; the upper bound is the UTC boundary 612124884000000000 plus two hours,
            // where the repeated hour begins.
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 612124992000000000L)
          {
            // Repeated hour [612124956000000000, 612124992000000000), with the same three-hour
            // subtraction as the branch before. Worked: local 612124970000000000 gives
            // 612124862000000000, before the UTC boundary, the earlier of the two instants; the
            // later one, 612124898000000000, is never returned.
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 612294372000000000L)
          {
            // Two hours again once the repeated hour is over, up to 612294372000000000 =
            // 612294264000000000 + 3 h, again taking in the skipped hour of the next forward
            // change.
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 612427356000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 612427392000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 612597636000000000L)
          {
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else
          {
            // This else covers [612597636000000000, 612778176000000000) at three hours. Because
            // the sub-block's bound is the next UTC boundary plus three hours, the repeated hour
            // [612778140000000000, 612778176000000000) falls inside it with no test of its own,
            // and it resolves to the earlier instant just as the separate tests do.
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
        }
        else if (cmp < 617365188000000000L)
        {
          if (cmp < 612912996000000000L)
          {
            // Second sub-block, opening at two hours for local values from 612778176000000000,
            // past the repeated hour, up to 612912996000000000 = 612912888000000000 + 3 h.
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 613097820000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 613097856000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 613229220000000000L)
          {
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 613414044000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 613414080000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 613557540000000000L)
          {
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 613729404000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 613729440000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else
          {
            // Two hours across the long stretch up to 617365188000000000, the UTC boundary
            // 617365080000000000 plus three hours; its UTC counterpart in UtcToLocal runs from
            // 613729332000000000 to 617365080000000000.
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
        }
        else if (cmp < 618435720000000000L)
        {
          if (cmp < 617489532000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 617489568000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 617672772000000000L)
          {
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 617804892000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 617804928000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 617988168000000000L)
          {
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 618119496000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 618119532000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 618304392000000000L)
          {
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else
          {
            // This else ends at 618435720000000000, the UTC boundary 618435648000000000 plus two
            // hours, so none of that change's repeated hour falls here; the next sub-block's first
            // test takes all of it.
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
        }
        else if (cmp < 619381836000000000L)
        {
          if (cmp < 618435756000000000L)
          {
            // Repeated hour [618435720000000000, 618435756000000000) opens this sub-block at three
            // hours, resolving to the earlier instant like every other repeated hour in this
            // method except the 309 seconds after the first boundary.
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 618619752000000000L)
          {
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 618751080000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 618751116000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 618935112000000000L)
          {
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 619066440000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 619066476000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 619250472000000000L)
          {
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else
          {
            // The else runs to 619381836000000000 = 619381728000000000 + 3 h, so the repeated hour
            // [619381800000000000, 619381836000000000) sits inside it, as at the end of the first
            // sub-block.
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
        }
        else if (cmp < 620512776000000000L)
        {
          if (cmp < 619566696000000000L)
          {
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 619698024000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 619698060000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 619882056000000000L)
          {
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 620013384000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 620013420000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 620197416000000000L)
          {
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 620329608000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 620329644000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else
          {
            // Else at two hours up to 620512776000000000 = 620512668000000000 + 3 h, which also
            // holds that forward change's skipped hour [620512740000000000, 620512776000000000),
            // mapped an hour past the change like the others.
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
        }
        else if (cmp < 621591912000000000L)
        {
          if (cmp < 620644968000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 620645004000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 620829000000000000L)
          {
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 620961192000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 620961228000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 621144360000000000L)
          {
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 621276552000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 621276588000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 621459720000000000L)
          {
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else
          {
            // Else at three hours ending at 621591912000000000 = 621591840000000000 + 2 h, where
            // the repeated hour starts; that hour is left entirely to the first test of the next
            // sub-block.
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
        }
        else if (cmp < 622538892000000000L)
        {
          if (cmp < 621591948000000000L)
          {
            // The whole repeated hour [621591912000000000, 621591948000000000) at three hours, the
            // earlier instant.
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 621775080000000000L)
          {
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 621907272000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 621907308000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 622091304000000000L)
          {
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 622223496000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 622223532000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 622406664000000000L)
          {
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else
          {
            // Else at three hours up to 622538892000000000 = 622538784000000000 + 3 h, with the
            // repeated hour [622538856000000000, 622538892000000000) inside it.
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
        }
        else if (cmp < 623668968000000000L)
        {
          if (cmp < 622722024000000000L)
          {
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 622854216000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 622854252000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 623037384000000000L)
          {
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 623169576000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 623169612000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 623353608000000000L)
          {
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 623485800000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 623485836000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else
          {
            // Else at two hours up to 623668968000000000 = 623668860000000000 + 3 h, with the
            // skipped hour [623668932000000000, 623668968000000000) inside it.
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
        }
        else if (cmp < 624748104000000000L)
        {
          if (cmp < 623801160000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 623801196000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 623984328000000000L)
          {
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 624116520000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 624116556000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 624299688000000000L)
          {
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 624431880000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 624431916000000000L)
          {
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
          else if (cmp < 624615912000000000L)
          {
            dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
          }
          else
          {
            // Else at three hours ending at 624748104000000000 = 624748032000000000 + 2 h; the
            // repeated hour of that change is handled right after this sub-block, in the flat run.
            dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
          }
        }
        else if (cmp < 624748140000000000L)
        {
          // After the nine sub-blocks the rest of the first top-level range is tested flat. This
          // first test is the repeated hour [624748104000000000, 624748140000000000) left over
          // from the last sub-block.
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 624931272000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 625063464000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 625063500000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 625320072000000000L)
        {
          // Two hours up to 625320072000000000 = 625319964000000000 + 3 h; the skipped hour of
          // that forward change, [625320036000000000, 625320072000000000), maps forward like the
          // others.
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 625378824000000000L)
        {
          // Three hours for the short stretch that ends at the UTC boundary 625378752000000000;
          // this test stops at that boundary plus two hours and the next one at plus three,
          // splitting off the repeated hour.
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 625378860000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 625624200000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else
        {
          // Else up to the first top-level bound 625694220000000000 = 625694112000000000 + 3 h at
          // three hours throughout, so the repeated hour after that change ends exactly where the
          // next top-level block begins.
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
      }
      else if (cmp < 626824296000000000L)
      {
        // Second top-level block; from here the nesting is two levels, as in UtcToLocal, though
        // the block limits differ. Two hours until 625878216000000000 = 625878108000000000 + 3 h.
        if (cmp < 625878216000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 626010408000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 626010444000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 626193576000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 626325768000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 626325804000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 626508936000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 626641128000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 626641164000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else
        {
          // Else at two hours up to 626824296000000000 = 626824188000000000 + 3 h, including the
          // skipped hour [626824260000000000, 626824296000000000).
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
      }
      else if (cmp < 627903432000000000L)
      {
        if (cmp < 626956488000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 626956524000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 627140520000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 627272712000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 627272748000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 627460200000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 627588072000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 627588108000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 627771240000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else
        {
          // Else at three hours ending at 627903432000000000 = 627903360000000000 + 2 h, the start
          // of a repeated hour that the next block's first test handles.
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
      }
      else if (cmp < 628850412000000000L)
      {
        if (cmp < 627903468000000000L)
        {
          // Repeated hour [627903432000000000, 627903468000000000), three hours, earlier instant.
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 628086600000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 628218792000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 628218828000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 628402824000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 628535016000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 628535052000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 628718184000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else
        {
          // Else at three hours up to 628850412000000000 = 628850304000000000 + 3 h, holding the
          // repeated hour [628850376000000000, 628850412000000000).
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
      }
      else if (cmp < 629975268000000000L)
      {
        if (cmp < 629033544000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 629165736000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 629165772000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 629346276000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 629479260000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 629479296000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 629660772000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 629793756000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 629793792000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else
        {
          // Else at two hours up to 629975268000000000 = 629975160000000000 + 3 h, holding the
          // skipped hour [629975232000000000, 629975268000000000).
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
      }
      else if (cmp < 631057788000000000L)
      {
        if (cmp < 630108252000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 630108288000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 630289764000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 630422748000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 630422784000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 630610308000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 630743292000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 630743328000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 630924804000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else
        {
          // Else at three hours ending at 631057788000000000 = 631057716000000000 + 2 h; the next
          // block opens with the remaining repeated hour.
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
      }
      else if (cmp < 632001312000000000L)
      {
        if (cmp < 631057824000000000L)
        {
          // Repeated hour [631057788000000000, 631057824000000000), three hours, earlier instant.
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 631239300000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 631372284000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 631372320000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 631553796000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 631686780000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 631686816000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 631868292000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else
        {
          // Else at three hours up to 632001312000000000 = 632001204000000000 + 3 h, holding the
          // repeated hour [632001276000000000, 632001312000000000).
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
      }
      else if (cmp < 633132324000000000L)
      {
        if (cmp < 632188836000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 632321820000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 632321856000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 632503332000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 632636316000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 632636352000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 632817828000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 632944764000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 632944800000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else
        {
          // Else at two hours up to 633132324000000000 = 633132216000000000 + 3 h, holding the
          // skipped hour [633132288000000000, 633132324000000000).
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
      }
      else if (cmp < 634170780000000000L)
      {
        if (cmp < 633247164000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 633247200000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 633446820000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 633555612000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 633555648000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 633761316000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 633864060000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 633864096000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 634081860000000000L)
        {
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else
        {
          // Else at three hours ending at 634170780000000000 = 634170708000000000 + 2 h; the last
          // block takes the repeated hour.
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
      }
      else if (cmp < 635472864000000000L)
      {
        if (cmp < 634170816000000000L)
        {
          // Last block, a flat run. Its first test is the repeated hour [634170780000000000,
          // 634170816000000000), three hours.
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 634196772000000000L)
        {
          // Two hours up to 634196772000000000 = 634196664000000000 + 3 h; the
          // 25,956,000,000,000-tick stretch of UtcToLocal plus the skipped hour at its end.
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 634214844000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 634214880000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 635357988000000000L)
        {
          // Two hours up to 635357988000000000 = 635357880000000000 + 3 h, the long 114,310,800 s
          // stretch.
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 635394204000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 635394240000000000L)
        {
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 635424516000000000L)
        {
          // Two hours up to 635424516000000000 = 635424408000000000 + 3 h.
          dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
        }
        else
        {
          // Else at three hours up to 635472864000000000 = 635472756000000000 + 3 h, so the
          // repeated hour of the last change, [635472828000000000, 635472864000000000), is folded
          // in here.
          dt = new DateTime(cmp - 108000000000L, DateTimeKind.Utc);
        }
      }
      else
      {
        // Two hours for every local value from 635472864000000000 on. Subtracting only lowers the
        // tick count, and every input here is far above two hours of ticks, so the result can
        // neither overflow nor go negative.
        dt = new DateTime(cmp - 72000000000L, DateTimeKind.Utc);
      }

      // Passing this to UtcToLocal returns the input, except that a skipped-hour input comes back
      // an hour later, an input below 75,090,000,000 ticks comes back as 75,090,000,000 because of
      // the clamp, and an input in a repeated hour comes back unchanged since the earlier instant
      // maps to it.
      return dt;
    }

    /// <summary>
    /// 次のDST遷移時刻を獲得する
    /// <para>2037/12/31 22:00:00 UTC までの時刻が返る。</para>
    /// </summary>
    /// <param name="current"></param>
    /// <returns></returns>
    DateTime ITimeConverter.GetNextDSTChange(DateTime current)
    {
      // Any Kind other than Utc, Local included, goes through LocalToUtc, so a machine-local value
      // is read as wall-clock time of this zone. The cast is needed because LocalToUtc is an
      // explicit interface implementation. Worked: Unspecified 612124970000000000, in a repeated
      // hour, becomes 612124862000000000, the earlier instant, so the change at 612124884000000000
      // is returned.
      if (current.Kind != DateTimeKind.Utc)
        current = (this as ITimeConverter).LocalToUtc(current);

      // Worked, skipped hour: Unspecified 612057610000000000 becomes 612057538000000000, already
      // past the change at 612057528000000000, so 612124884000000000 is returned. Every test is
      // strict, so an input exactly at a boundary gets the following boundary; current
      // 612057528000000000 in UTC also returns 612124884000000000.
      long cmp = current.Ticks;
      DateTime dt;

      // Same two-level layout and the same boundary constants as UtcToLocal, in the same order.
      // Each branch returns the bound that closes its own interval instead of applying an offset,
      // and for an else that is the outer test that opened the block, so each constant appears
      // both in a test and in a body.
      if (cmp < 613229112000000000L)
      {
        if (cmp < 599501876910000000L)
        {
          // Before the first boundary the next change is that boundary itself, for any input down
          // to tick zero.
          dt = new DateTime(599501876910000000L, DateTimeKind.Utc);
        }
        else if (cmp < 612057528000000000L)
        {
          dt = new DateTime(612057528000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 612124884000000000L)
        {
          dt = new DateTime(612124884000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 612294264000000000L)
        {
          dt = new DateTime(612294264000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 612427284000000000L)
        {
          dt = new DateTime(612427284000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 612597528000000000L)
        {
          dt = new DateTime(612597528000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 612778068000000000L)
        {
          dt = new DateTime(612778068000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 612912888000000000L)
        {
          dt = new DateTime(612912888000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 613097748000000000L)
        {
          dt = new DateTime(613097748000000000L, DateTimeKind.Utc);
        }
        else
        {
          // The else returns the block's outer bound, 613229112000000000, which is the next
          // boundary for any input in [613097748000000000, 613229112000000000).
          dt = new DateTime(613229112000000000L, DateTimeKind.Utc);
        }
      }
      else if (cmp < 618304284000000000L)
      {
        if (cmp < 613413972000000000L)
        {
          dt = new DateTime(613413972000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 613557432000000000L)
        {
          dt = new DateTime(613557432000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 613729332000000000L)
        {
          dt = new DateTime(613729332000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 617365080000000000L)
        {
          // Any input in the long stretch from 613729332000000000 gets 617365080000000000, which
          // can lie up to 363,574,800 s ahead.
          dt = new DateTime(617365080000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 617489460000000000L)
        {
          dt = new DateTime(617489460000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 617672664000000000L)
        {
          dt = new DateTime(617672664000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 617804820000000000L)
        {
          dt = new DateTime(617804820000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 617988060000000000L)
        {
          dt = new DateTime(617988060000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 618119424000000000L)
        {
          dt = new DateTime(618119424000000000L, DateTimeKind.Utc);
        }
        else
        {
          dt = new DateTime(618304284000000000L, DateTimeKind.Utc);
        }
      }
      else if (cmp < 619881948000000000L)
      {
        if (cmp < 618435648000000000L)
        {
          dt = new DateTime(618435648000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 618619644000000000L)
        {
          dt = new DateTime(618619644000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 618751008000000000L)
        {
          dt = new DateTime(618751008000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 618935004000000000L)
        {
          dt = new DateTime(618935004000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 619066368000000000L)
        {
          dt = new DateTime(619066368000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 619250364000000000L)
        {
          dt = new DateTime(619250364000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 619381728000000000L)
        {
          dt = new DateTime(619381728000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 619566588000000000L)
        {
          dt = new DateTime(619566588000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 619697952000000000L)
        {
          dt = new DateTime(619697952000000000L, DateTimeKind.Utc);
        }
        else
        {
          dt = new DateTime(619881948000000000L, DateTimeKind.Utc);
        }
      }
      else if (cmp < 621459612000000000L)
      {
        if (cmp < 620013312000000000L)
        {
          dt = new DateTime(620013312000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 620197308000000000L)
        {
          dt = new DateTime(620197308000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 620329536000000000L)
        {
          dt = new DateTime(620329536000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 620512668000000000L)
        {
          dt = new DateTime(620512668000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 620644896000000000L)
        {
          dt = new DateTime(620644896000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 620828892000000000L)
        {
          dt = new DateTime(620828892000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 620961120000000000L)
        {
          dt = new DateTime(620961120000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 621144252000000000L)
        {
          dt = new DateTime(621144252000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 621276480000000000L)
        {
          dt = new DateTime(621276480000000000L, DateTimeKind.Utc);
        }
        else
        {
          dt = new DateTime(621459612000000000L, DateTimeKind.Utc);
        }
      }
      else if (cmp < 623037276000000000L)
      {
        if (cmp < 621591840000000000L)
        {
          dt = new DateTime(621591840000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 621774972000000000L)
        {
          dt = new DateTime(621774972000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 621907200000000000L)
        {
          dt = new DateTime(621907200000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 622091196000000000L)
        {
          dt = new DateTime(622091196000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 622223424000000000L)
        {
          dt = new DateTime(622223424000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 622406556000000000L)
        {
          dt = new DateTime(622406556000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 622538784000000000L)
        {
          dt = new DateTime(622538784000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 622721916000000000L)
        {
          dt = new DateTime(622721916000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 622854144000000000L)
        {
          dt = new DateTime(622854144000000000L, DateTimeKind.Utc);
        }
        else
        {
          dt = new DateTime(623037276000000000L, DateTimeKind.Utc);
        }
      }
      else if (cmp < 624615804000000000L)
      {
        if (cmp < 623169504000000000L)
        {
          dt = new DateTime(623169504000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 623353500000000000L)
        {
          dt = new DateTime(623353500000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 623485728000000000L)
        {
          dt = new DateTime(623485728000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 623668860000000000L)
        {
          dt = new DateTime(623668860000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 623801088000000000L)
        {
          dt = new DateTime(623801088000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 623984220000000000L)
        {
          dt = new DateTime(623984220000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 624116448000000000L)
        {
          dt = new DateTime(624116448000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 624299580000000000L)
        {
          dt = new DateTime(624299580000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 624431808000000000L)
        {
          dt = new DateTime(624431808000000000L, DateTimeKind.Utc);
        }
        else
        {
          dt = new DateTime(624615804000000000L, DateTimeKind.Utc);
        }
      }
      else if (cmp < 626193468000000000L)
      {
        if (cmp < 624748032000000000L)
        {
          dt = new DateTime(624748032000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 624931164000000000L)
        {
          dt = new DateTime(624931164000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 625063392000000000L)
        {
          dt = new DateTime(625063392000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 625319964000000000L)
        {
          dt = new DateTime(625319964000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 625378752000000000L)
        {
          dt = new DateTime(625378752000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 625624092000000000L)
        {
          dt = new DateTime(625624092000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 625694112000000000L)
        {
          dt = new DateTime(625694112000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 625878108000000000L)
        {
          dt = new DateTime(625878108000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 626010336000000000L)
        {
          dt = new DateTime(626010336000000000L, DateTimeKind.Utc);
        }
        else
        {
          dt = new DateTime(626193468000000000L, DateTimeKind.Utc);
        }
      }
      else if (cmp < 627771132000000000L)
      {
        if (cmp < 626325696000000000L)
        {
          dt = new DateTime(626325696000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 626508828000000000L)
        {
          dt = new DateTime(626508828000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 626641056000000000L)
        {
          dt = new DateTime(626641056000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 626824188000000000L)
        {
          dt = new DateTime(626824188000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 626956416000000000L)
        {
          dt = new DateTime(626956416000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 627140412000000000L)
        {
          dt = new DateTime(627140412000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 627272640000000000L)
        {
          dt = new DateTime(627272640000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 627460092000000000L)
        {
          dt = new DateTime(627460092000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 627588000000000000L)
        {
          dt = new DateTime(627588000000000000L, DateTimeKind.Utc);
        }
        else
        {
          dt = new DateTime(627771132000000000L, DateTimeKind.Utc);
        }
      }
      else if (cmp < 629346168000000000L)
      {
        if (cmp < 627903360000000000L)
        {
          dt = new DateTime(627903360000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 628086492000000000L)
        {
          dt = new DateTime(628086492000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 628218720000000000L)
        {
          dt = new DateTime(628218720000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 628402716000000000L)
        {
          dt = new DateTime(628402716000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 628534944000000000L)
        {
          dt = new DateTime(628534944000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 628718076000000000L)
        {
          dt = new DateTime(628718076000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 628850304000000000L)
        {
          dt = new DateTime(628850304000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 629033436000000000L)
        {
          dt = new DateTime(629033436000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 629165664000000000L)
        {
          dt = new DateTime(629165664000000000L, DateTimeKind.Utc);
        }
        else
        {
          dt = new DateTime(629346168000000000L, DateTimeKind.Utc);
        }
      }
      else if (cmp < 630924696000000000L)
      {
        if (cmp < 629479188000000000L)
        {
          dt = new DateTime(629479188000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 629660664000000000L)
        {
          dt = new DateTime(629660664000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 629793684000000000L)
        {
          dt = new DateTime(629793684000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 629975160000000000L)
        {
          dt = new DateTime(629975160000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 630108180000000000L)
        {
          dt = new DateTime(630108180000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 630289656000000000L)
        {
          dt = new DateTime(630289656000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 630422676000000000L)
        {
          dt = new DateTime(630422676000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 630610200000000000L)
        {
          dt = new DateTime(630610200000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 630743220000000000L)
        {
          dt = new DateTime(630743220000000000L, DateTimeKind.Utc);
        }
        else
        {
          dt = new DateTime(630924696000000000L, DateTimeKind.Utc);
        }
      }
      else if (cmp < 632503224000000000L)
      {
        if (cmp < 631057716000000000L)
        {
          dt = new DateTime(631057716000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 631239192000000000L)
        {
          dt = new DateTime(631239192000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 631372212000000000L)
        {
          dt = new DateTime(631372212000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 631553688000000000L)
        {
          dt = new DateTime(631553688000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 631686708000000000L)
        {
          dt = new DateTime(631686708000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 631868184000000000L)
        {
          dt = new DateTime(631868184000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 632001204000000000L)
        {
          dt = new DateTime(632001204000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 632188728000000000L)
        {
          dt = new DateTime(632188728000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 632321748000000000L)
        {
          dt = new DateTime(632321748000000000L, DateTimeKind.Utc);
        }
        else
        {
          dt = new DateTime(632503224000000000L, DateTimeKind.Utc);
        }
      }
      else if (cmp < 634081752000000000L)
      {
        if (cmp < 632636244000000000L)
        {
          dt = new DateTime(632636244000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 632817720000000000L)
        {
          dt = new DateTime(632817720000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 632944692000000000L)
        {
          dt = new DateTime(632944692000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 633132216000000000L)
        {
          dt = new DateTime(633132216000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 633247092000000000L)
        {
          dt = new DateTime(633247092000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 633446712000000000L)
        {
          dt = new DateTime(633446712000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 633555540000000000L)
        {
          dt = new DateTime(633555540000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 633761208000000000L)
        {
          dt = new DateTime(633761208000000000L, DateTimeKind.Utc);
        }
        else if (cmp < 633863988000000000L)
        {
          dt = new DateTime(633863988000000000L, DateTimeKind.Utc);
        }
        else
        {
          dt = new DateTime(634081752000000000L, DateTimeKind.Utc);
        }
      }
      else if (cmp < 634170708000000000L)
      {
        // Past the last block the tail is flat, one boundary per test, mirroring the flat tail of
        // UtcToLocal.
        dt = new DateTime(634170708000000000L, DateTimeKind.Utc);
      }
      else if (cmp < 634196664000000000L)
      {
        dt = new DateTime(634196664000000000L, DateTimeKind.Utc);
      }
      else if (cmp < 634214772000000000L)
      {
        dt = new DateTime(634214772000000000L, DateTimeKind.Utc);
      }
      else if (cmp < 635357880000000000L)
      {
        dt = new DateTime(635357880000000000L, DateTimeKind.Utc);
      }
      else if (cmp < 635394132000000000L)
      {
        dt = new DateTime(635394132000000000L, DateTimeKind.Utc);
      }
      else if (cmp < 635424408000000000L)
      {
        dt = new DateTime(635424408000000000L, DateTimeKind.Utc);
      }
      else if (cmp < 635472756000000000L)
      {
        dt = new DateTime(635472756000000000L, DateTimeKind.Utc);
      }
      else
      {
        // Any input at or after 635472756000000000 gets this one fixed value. It equals the final
        // entry of the UTC table, 6216818400 s, under the same conversion that links the other
        // table values to these tick constants.
        dt = new DateTime(642815064000000000L, DateTimeKind.Utc);
      }

      // Every returned value has Kind Utc and is one of the boundary constants; no offset
      // arithmetic is done here.
      return dt;
    }

    // 遷移時刻を返すIF
    IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
    {
      // Double-checked lazy creation: once the list exists, this first test skips the lock; the
      // lock serialises the first builders, and the second test inside it stops a thread that
      // waited on the lock from building the list again.
      if (_utcThresholds == null)
      {
        // A lock object separate from the one used for the local table, so building one table
        // never waits for the other.
        lock (_lockUtcObj)
        {
          if (_utcThresholds == null)
          {
            // The builder is static and takes no input, so every instance builds an equal table,
            // yet each instance still builds and keeps its own copy in this field.
            _utcThresholds = InitializeUtcThresholds();
          }
        }
      }
      // After the first call the same collection object is returned every time; it wraps a List
      // that nothing else references.
      return _utcThresholds;
    }

    /// <summary>
    /// Each entry pairs a threshold in seconds with the offset in force below it, from the previous
    /// threshold up to this one, and entries are added in ascending order. The values line up with
    /// UtcToLocal's constants: adding 58,064,688,000 and multiplying by 10,000,000 turns 1885499691
    /// into 599501876910000000 and 3141064800 into 612057528000000000.
    /// </summary>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
    {
      List<ITimeZoneThreshold> ts = new List<ITimeZoneThreshold>();
      // offs is replaced by a fresh list before every entry, so no two entries share one list
      // object.
      List<ITimeZoneOffset> offs = new List<ITimeZoneOffset>();
      // 7509 s matches the 75,090,000,000 ticks UtcToLocal adds before its first boundary; it is
      // the only offset in this table that is not a whole number of hours.
      offs.Add(new TimeZoneOffset(7509, "LMT"));
      // Times below 1885499691 use that offset; the threshold is the first UTC boundary expressed
      // in seconds.
      ITimeZoneThreshold t = new TimeZoneThreshold(1885499691L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      // EET-2 at 7200 s applies from 1885499691 up to 3141064800, matching the two-hour branch
      // between the first two UTC boundaries of UtcToLocal.
      t = new TimeZoneThreshold(3141064800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      // Three hours up to 3147800400, which is 612124884000000000 in ticks. From here on the
      // entries alternate 7200 and 10800 to the end, as the tick branches do.
      t = new TimeZoneThreshold(3147800400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3164738400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3178040400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3195064800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3213118800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3226600800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3245086800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3258223200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3276709200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3291055200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3308245200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      // EET-2 ending at 3671820000 covers the long two-hour stretch that begins at 3308245200; the
      // difference, 363,574,800 s, is the same span as the tick interval from 613729332000000000
      // to 617365080000000000.
      t = new TimeZoneThreshold(3671820000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3684258000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3702578400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3715794000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3734118000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3747254400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3765740400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3778876800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3797276400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3810412800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3828812400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3841948800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3860348400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3873484800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3891970800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3905107200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3923506800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3936643200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3955042800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3968265600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3986578800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3999801600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4018201200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4031424000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4049737200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4062960000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4081273200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4094496000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4112809200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4126032000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4144431600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4157654400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4175967600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4189190400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4207503600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4220726400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4239039600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4252262400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4270662000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4283884800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4302198000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4315420800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4333734000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4346956800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4365270000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4378492800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4396892400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4410115200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4428428400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4441651200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      // EET-2 from 4441651200 to 4467308400 (25,657,200 s) and then EEST-3 only to 4473187200
      // (5,878,800 s), mirroring the long two-hour and short three-hour stretches in the tick
      // chains.
      t = new TimeZoneThreshold(4467308400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4473187200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4497721200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4504723200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4523122800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4536345600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4554658800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4567881600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4586194800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4599417600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4617730800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4630953600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4649353200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4662576000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4681321200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4694112000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4712425200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4725648000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4743961200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4757184000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4775583600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4788806400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4807119600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4820342400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4838655600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4851878400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4869928800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4883230800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4901378400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4914680400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4932828000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4946130000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4964277600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4977579600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4996332000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5009634000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5027781600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5041083600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5059231200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5072533200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5090680800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5103982800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5122130400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5135432400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5154184800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5167486800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5185634400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5198936400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5217084000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5229781200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5248533600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5260021200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5279983200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5290866000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5311432800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5321710800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5343487200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5352382800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      // EET-2 from 5352382800 to 5354978400 (2,595,600 s), EEST-3 to 5356789200 (1,810,800 s),
      // then EET-2 to 5471100000 (114,310,800 s): the close changes of the flat tail.
      t = new TimeZoneThreshold(5354978400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5356789200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5471100000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5474725200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5477752800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5482587600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      // Last entry, EET-2 up to 6216818400, the value GetNextDSTChange returns when no listed
      // change lies ahead. No entry covers times past it, while UtcToLocal keeps adding two hours
      // without limit.
      t = new TimeZoneThreshold(6216818400L, offs);
      ts.Add(t);
      // ReadOnlyCollection throws NotSupportedException from its IList write members, and the
      // inner List is never handed out, so the returned table cannot be changed through it.
      return new ReadOnlyCollection<ITimeZoneThreshold>(ts);
    }

    // 遷移時刻を返すIF
    IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
    {
      // Same double-checked pattern as the UTC table, with its own field and lock, so the two
      // tables are built independently and only when first requested.
      if (_localThresholds == null)
      {
        lock (_lockLocalObj)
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
    /// Local thresholds are UTC thresholds shifted by an offset. For a change into three hours the
    /// entry uses the new offset, so the span below it absorbs the skipped hour; for a change back,
    /// two entries appear, the first shifted by the new offset and the second by the old, and the
    /// hour between them carries both offsets.
    /// </summary>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
    {
      List<ITimeZoneThreshold> ts = new List<ITimeZoneThreshold>();
      List<ITimeZoneOffset> offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7509, "LMT"));
      // 1885506891 is 1885499691 + 7200, the first UTC threshold shifted by the new two-hour
      // offset rather than by 7509 s, the same choice LocalToUtc makes with 599501948910000000;
      // the 309 seconds that exist under both offsets are labelled only EET-2.
      ITimeZoneThreshold t = new TimeZoneThreshold(1885506891L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      // 3141075600 = 3141064800 + 10800, so the skipped hour [3141072000, 3141075600) lies below
      // it and is labelled EET-2, as LocalToUtc subtracts two hours there.
      t = new TimeZoneThreshold(3141075600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      // 3147807600 = 3147800400 + 7200, where the repeated hour begins; below it only EEST-3
      // applies.
      t = new TimeZoneThreshold(3147807600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      // Two offsets for [3147807600, 3147811200), the repeated hour. EEST-3 comes first, matching
      // LocalToUtc, which subtracts three hours there and so returns the earlier instant.
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      // 3147811200 = 3147800400 + 10800, the end of the repeated hour.
      t = new TimeZoneThreshold(3147811200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      // From here the pattern repeats for every change: one single-offset EET-2 entry per forward
      // change, then an EEST-3 entry and a two-offset entry per change back to two hours.
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3164749200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3178047600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3178051200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3195075600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3213126000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3213129600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3226611600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3245094000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3245097600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3258234000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3276716400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3276720000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3291066000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3308252400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3308256000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      // 3671830800 = 3671820000 + 10800, closing the long two-hour stretch; no change lies between
      // this and the previous entry.
      t = new TimeZoneThreshold(3671830800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3684265200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3684268800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3702589200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3715801200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3715804800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3734128800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3747261600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3747265200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3765751200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3778884000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3778887600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3797287200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3810420000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3810423600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3828823200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3841956000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3841959600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3860359200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3873492000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3873495600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3891981600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3905114400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3905118000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3923517600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3936650400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3936654000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3955053600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3968272800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3968276400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3986589600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(3999808800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(3999812400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4018212000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4031431200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4031434800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4049748000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4062967200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4062970800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4081284000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4094503200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4094506800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4112820000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4126039200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4126042800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4144442400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4157661600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4157665200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4175978400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4189197600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4189201200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4207514400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4220733600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4220737200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4239050400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4252269600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4252273200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4270672800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4283892000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4283895600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4302208800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4315428000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4315431600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4333744800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4346964000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4346967600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4365280800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4378500000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4378503600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4396903200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4410122400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4410126000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4428439200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4441658400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4441662000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4467319200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4473194400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4473198000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4497732000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4504730400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4504734000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4523133600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4536352800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4536356400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4554669600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4567888800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4567892400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4586205600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4599424800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4599428400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4617741600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4630960800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4630964400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4649364000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4662583200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4662586800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4681332000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4694119200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4694122800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4712436000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4725655200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4725658800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4743972000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4757191200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4757194800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4775594400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4788813600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4788817200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4807130400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4820349600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4820353200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4838666400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4851885600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4851889200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4869939600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4883238000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4883241600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4901389200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4914687600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4914691200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4932838800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4946137200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4946140800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4964288400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(4977586800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4977590400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(4996342800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5009641200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5009644800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5027792400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5041090800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5041094400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5059242000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5072540400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5072544000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5090691600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5103990000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5103993600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5122141200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5135439600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5135443200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5154195600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5167494000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5167497600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5185645200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5198943600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5198947200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5217094800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5229788400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5229792000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5248544400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5260028400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5260032000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5279994000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5290873200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5290876800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5311443600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5321718000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5321721600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5343498000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5352390000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5352393600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      // 5354989200 = 5354978400 + 10800; with the entries before and after it, three changes fall
      // within a few weeks of local time here.
      t = new TimeZoneThreshold(5354989200L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5356796400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5356800000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5471110800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5474732400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5474736000L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5477763600L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      t = new TimeZoneThreshold(5482594800L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(10800, "EEST-3"));
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      t = new TimeZoneThreshold(5482598400L, offs);
      ts.Add(t);
      offs = new List<ITimeZoneOffset>();
      offs.Add(new TimeZoneOffset(7200, "EET-2"));
      // 6216825600 = 6216818400 + 7200, the last UTC threshold shifted by the two-hour offset that
      // holds after it.
      t = new TimeZoneThreshold(6216825600L, offs);
      ts.Add(t);
      // Same read-only wrapping as the UTC table.
      return new ReadOnlyCollection<ITimeZoneThreshold>(ts);
    }

    /// <summary>
    /// Guards the first build of the UTC table. It is readonly and created with the instance, so
    /// every thread locks the same object.
    /// </summary>
    private readonly object _lockUtcObj = new object();
    /// <summary>
    /// Guards the first build of the local table, kept apart from the UTC lock.
    /// </summary>
    private readonly object _lockLocalObj = new object();

    // UTC時刻からローカル時刻へ変換する過去のタイムゾーン情報
    private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

    // ローカル時刻からUTC時刻へ変換する過去のタイムゾーン情報
    private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

    // タイムゾーン閾値情報
    TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
    {
      // Lazily creates one TimeZoneThresholdInfo for this instance, passing this converter to it;
      // later reads return the stored object without taking the lock.
      get
      {
        // Fast path: once the object exists, no lock is taken.
        if (_infoObj == null)
        {
          // 排他処理
          lock (_lockInfoObj)
          {
            // Checked again inside the lock, because another thread may have created the object
            // while this one waited.
            if (_infoObj == null)
            {
              // Built at most once per instance under the lock, from this converter.
              _infoObj = new TimeZoneThresholdInfo(this);
            }
          }
        }
        // Every read after creation returns the same object.
        return _infoObj;
      }
    }

    /// <summary>
    /// A third lock, separate from the two table locks, so creating the info object and building a
    /// table use different locks.
    /// </summary>
    private readonly object _lockInfoObj = new object();

    /// <summary>
    /// Null until ThresholdInfo is first read; assigned once, under the lock.
    /// </summary>
    private TimeZoneThresholdInfo _infoObj;
  }
}
