/*
 * Finds the next scheduled switch instant for a moment by searching a fixed table of UTC tick
 * counts written directly into code, and lazily builds and caches a list of UTC thresholds for the
 * threshold-provider interface. GetNextDSTChange first brings any non-UTC input to UTC through the
 * class's LocalToUtc, then compares its ticks against the table with strict less-than tests. The
 * tests are arranged as coarse guards that pick a block, followed by up to nine tests inside that
 * block, so a lookup never scans the whole table. GetUtcThresholds runs InitializeUtcThresholds
 * once under the _lockUtcObj lock and hands the cached list to every later caller.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
  internal sealed partial class Converter16 : ITimeConverter, ITimeZoneThresholdInfoProvider
  {

    /// <summary>
    /// Cached result of InitializeUtcThresholds. It stays null until the first GetUtcThresholds
    /// call, and in this code it is assigned only inside that method's lock. After that, every
    /// caller gets this same list instance.
    /// </summary>
    private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
    /// <summary>
    /// Guards the one-time build of _utcThresholds. It must be assigned before GetUtcThresholds
    /// runs, because lock on a null reference throws ArgumentNullException.
    /// </summary>
    /// <summary>
    /// Returns the first switch instant in the built-in table that is strictly later than the given
    /// moment, always as a UTC DateTime. Because every comparison is strict, a moment exactly on a
    /// switch yields the following switch, not the same one. Calling it in a loop with its own
    /// result therefore walks forward through the table one entry at a time.
    /// </summary>
    DateTime ITimeConverter.GetNextDSTChange(DateTime current)
    {
      // The table below holds raw UTC tick counts, and DateTime.Ticks carries no zone of its own,
      // so a Local or Unspecified value compared directly would be measured on the wrong clock.
      // Both of those kinds go through LocalToUtc first, while a Utc value is used unchanged.
      if (current.Kind != DateTimeKind.Utc)
        current = ((ITimeConverter)this).LocalToUtc(current);

      // From here on the search reads only this tick count. Every block below keeps one invariant:
      // its guard value equals the value it returns when all of its inner tests fail. Each block
      // therefore covers exactly the range from the previous guard (inclusive) up to its own guard
      // (exclusive).
      long ticks = current.Ticks;
      // Coarse split first: this guard takes everything below 621141030000000000, and the next
      // takes inputs up to 636877926000000000. Inputs above both fall into three flat blocks of
      // ten and a final run of eight. For example, ticks = 621141030000000000 fails here, passes
      // the next two guards and the first inner test, and returns 621298242000000000, the entry
      // after the one it equals.
      if (ticks < 621141030000000000L)
      {
        // First block of ten. Any input below 604714662520000000 passes every guard down to the
        // first test and gets the table's earliest entry; this includes DateTime.MinValue, which
        // has zero ticks. Trace for ticks = 605000000000000000: it passes this guard, fails the
        // tests for 604714662520000000 and 604854594520000000, and returns 605035206520000000.
        if (ticks < 606154806520000000L)
        {
          if (ticks < 604714662520000000L)
            return new DateTime(604714662520000000L, DateTimeKind.Utc);
          if (ticks < 604854594520000000L)
            return new DateTime(604854594520000000L, DateTimeKind.Utc);
          if (ticks < 605035206520000000L)
            return new DateTime(605035206520000000L, DateTimeKind.Utc);
          if (ticks < 605204514520000000L)
            return new DateTime(605204514520000000L, DateTimeKind.Utc);
          if (ticks < 605369466520000000L)
            return new DateTime(605369466520000000L, DateTimeKind.Utc);
          if (ticks < 605454966520000000L)
            return new DateTime(605454966520000000L, DateTimeKind.Utc);
          if (ticks < 605683098520000000L)
            return new DateTime(605683098520000000L, DateTimeKind.Utc);
          if (ticks < 605840310520000000L)
            return new DateTime(605840310520000000L, DateTimeKind.Utc);
          if (ticks < 605997594520000000L)
            return new DateTime(605997594520000000L, DateTimeKind.Utc);
          // Reached only when ticks lies in [605997594520000000, 606154806520000000), which is why
          // this return needs no test of its own. The same fallback pattern closes every block
          // below.
          return new DateTime(606154806520000000L, DateTimeKind.Utc);
        }
        // An input exactly equal to the previous guard, 606154806520000000, fails that guard and
        // lands here. It then passes the first test and returns 606318138520000000; the strict
        // comparisons are what push an exact hit on to the next entry.
        if (ticks < 607733334520000000L)
        {
          if (ticks < 606318138520000000L)
            return new DateTime(606318138520000000L, DateTimeKind.Utc);
          if (ticks < 606469302520000000L)
            return new DateTime(606469302520000000L, DateTimeKind.Utc);
          if (ticks < 606632634520000000L)
            return new DateTime(606632634520000000L, DateTimeKind.Utc);
          if (ticks < 606783798520000000L)
            return new DateTime(606783798520000000L, DateTimeKind.Utc);
          if (ticks < 606947130520000000L)
            return new DateTime(606947130520000000L, DateTimeKind.Utc);
          if (ticks < 607098294520000000L)
            return new DateTime(607098294520000000L, DateTimeKind.Utc);
          if (ticks < 607261626520000000L)
            return new DateTime(607261626520000000L, DateTimeKind.Utc);
          if (ticks < 607412790520000000L)
            return new DateTime(607412790520000000L, DateTimeKind.Utc);
          if (ticks < 607576122520000000L)
            return new DateTime(607576122520000000L, DateTimeKind.Utc);
          return new DateTime(607733334520000000L, DateTimeKind.Utc);
        }
        // Blocks are tested in ascending guard order, so each later guard relies on ticks already
        // being at least the previous guard. Moving or reordering a block would let inputs skip
        // entries or match the wrong one.
        if (ticks < 609305814520000000L)
        {
          if (ticks < 607890618520000000L)
            return new DateTime(607890618520000000L, DateTimeKind.Utc);
          if (ticks < 608047830520000000L)
            return new DateTime(608047830520000000L, DateTimeKind.Utc);
          if (ticks < 608211162520000000L)
            return new DateTime(608211162520000000L, DateTimeKind.Utc);
          if (ticks < 608362326520000000L)
            return new DateTime(608362326520000000L, DateTimeKind.Utc);
          if (ticks < 608525658520000000L)
            return new DateTime(608525658520000000L, DateTimeKind.Utc);
          if (ticks < 608676822520000000L)
            return new DateTime(608676822520000000L, DateTimeKind.Utc);
          if (ticks < 608840154520000000L)
            return new DateTime(608840154520000000L, DateTimeKind.Utc);
          if (ticks < 608991318520000000L)
            return new DateTime(608991318520000000L, DateTimeKind.Utc);
          if (ticks < 609154650520000000L)
            return new DateTime(609154650520000000L, DateTimeKind.Utc);
          return new DateTime(609305814520000000L, DateTimeKind.Utc);
        }
        // Each inner test's value must be strictly greater than the one before it and below this
        // guard. Adjacent entries can sit close together, as 610386750520000000 and
        // 610418682000000000 do here. If two values were swapped, the smaller one, now placed
        // later, could never be returned, because any input reaching its test is already past it.
        if (ticks < 610739262000000000L)
        {
          if (ticks < 609469146520000000L)
            return new DateTime(609469146520000000L, DateTimeKind.Utc);
          if (ticks < 609626358520000000L)
            return new DateTime(609626358520000000L, DateTimeKind.Utc);
          if (ticks < 609789690520000000L)
            return new DateTime(609789690520000000L, DateTimeKind.Utc);
          if (ticks < 609940854520000000L)
            return new DateTime(609940854520000000L, DateTimeKind.Utc);
          if (ticks < 610104186520000000L)
            return new DateTime(610104186520000000L, DateTimeKind.Utc);
          if (ticks < 610255350520000000L)
            return new DateTime(610255350520000000L, DateTimeKind.Utc);
          if (ticks < 610386750520000000L)
            return new DateTime(610386750520000000L, DateTimeKind.Utc);
          if (ticks < 610418682000000000L)
            return new DateTime(610418682000000000L, DateTimeKind.Utc);
          if (ticks < 610569846000000000L)
            return new DateTime(610569846000000000L, DateTimeKind.Utc);
          return new DateTime(610739262000000000L, DateTimeKind.Utc);
        }
        // Trace for ticks = 611500000000000000: it passes the first coarse guard and fails the
        // block guards from 606154806520000000 through 610739262000000000. It passes this guard,
        // fails the five tests up to 611495226000000000, and returns 611688798000000000.
        if (ticks < 612317790000000000L)
        {
          if (ticks < 610866234000000000L)
            return new DateTime(610866234000000000L, DateTimeKind.Utc);
          if (ticks < 611053758000000000L)
            return new DateTime(611053758000000000L, DateTimeKind.Utc);
          if (ticks < 611180730000000000L)
            return new DateTime(611180730000000000L, DateTimeKind.Utc);
          if (ticks < 611368254000000000L)
            return new DateTime(611368254000000000L, DateTimeKind.Utc);
          if (ticks < 611495226000000000L)
            return new DateTime(611495226000000000L, DateTimeKind.Utc);
          if (ticks < 611688798000000000L)
            return new DateTime(611688798000000000L, DateTimeKind.Utc);
          if (ticks < 611809722000000000L)
            return new DateTime(611809722000000000L, DateTimeKind.Utc);
          if (ticks < 612003294000000000L)
            return new DateTime(612003294000000000L, DateTimeKind.Utc);
          if (ticks < 612130266000000000L)
            return new DateTime(612130266000000000L, DateTimeKind.Utc);
          return new DateTime(612317790000000000L, DateTimeKind.Utc);
        }
        // Entry spacing is not uniform: 612632286000000000 is followed by 613701954000000000, a
        // much wider gap than its neighbours. An input anywhere in that gap, such as
        // 613000000000000000, returns 613701954000000000.
        if (ticks < 614839014000000000L)
        {
          if (ticks < 612444762000000000L)
            return new DateTime(612444762000000000L, DateTimeKind.Utc);
          if (ticks < 612632286000000000L)
            return new DateTime(612632286000000000L, DateTimeKind.Utc);
          if (ticks < 613701954000000000L)
            return new DateTime(613701954000000000L, DateTimeKind.Utc);
          if (ticks < 613895526000000000L)
            return new DateTime(613895526000000000L, DateTimeKind.Utc);
          if (ticks < 614022498000000000L)
            return new DateTime(614022498000000000L, DateTimeKind.Utc);
          if (ticks < 614210022000000000L)
            return new DateTime(614210022000000000L, DateTimeKind.Utc);
          if (ticks < 614336994000000000L)
            return new DateTime(614336994000000000L, DateTimeKind.Utc);
          if (ticks < 614524518000000000L)
            return new DateTime(614524518000000000L, DateTimeKind.Utc);
          if (ticks < 614651490000000000L)
            return new DateTime(614651490000000000L, DateTimeKind.Utc);
          return new DateTime(614839014000000000L, DateTimeKind.Utc);
        }
        // Same ten-entry layout: nine strict tests, then this guard's own value as the fallback.
        // That fallback is reached only for ticks in [616223970000000000, 616405446000000000).
        if (ticks < 616405446000000000L)
        {
          if (ticks < 614965986000000000L)
            return new DateTime(614965986000000000L, DateTimeKind.Utc);
          if (ticks < 615159558000000000L)
            return new DateTime(615159558000000000L, DateTimeKind.Utc);
          if (ticks < 615286530000000000L)
            return new DateTime(615286530000000000L, DateTimeKind.Utc);
          if (ticks < 615461958000000000L)
            return new DateTime(615461958000000000L, DateTimeKind.Utc);
          if (ticks < 615594978000000000L)
            return new DateTime(615594978000000000L, DateTimeKind.Utc);
          if (ticks < 615776454000000000L)
            return new DateTime(615776454000000000L, DateTimeKind.Utc);
          if (ticks < 615909474000000000L)
            return new DateTime(615909474000000000L, DateTimeKind.Utc);
          if (ticks < 616090950000000000L)
            return new DateTime(616090950000000000L, DateTimeKind.Utc);
          if (ticks < 616223970000000000L)
            return new DateTime(616223970000000000L, DateTimeKind.Utc);
          return new DateTime(616405446000000000L, DateTimeKind.Utc);
        }
        // Within the first coarse range, a search can fail up to nine block guards before reaching
        // a block and then make up to nine tests inside it. Adding a nested block here lengthens
        // the path for every input that lies after it.
        if (ticks < 617983974000000000L)
        {
          if (ticks < 616538466000000000L)
            return new DateTime(616538466000000000L, DateTimeKind.Utc);
          if (ticks < 616719942000000000L)
            return new DateTime(616719942000000000L, DateTimeKind.Utc);
          if (ticks < 616852962000000000L)
            return new DateTime(616852962000000000L, DateTimeKind.Utc);
          if (ticks < 617040486000000000L)
            return new DateTime(617040486000000000L, DateTimeKind.Utc);
          if (ticks < 617173506000000000L)
            return new DateTime(617173506000000000L, DateTimeKind.Utc);
          if (ticks < 617354982000000000L)
            return new DateTime(617354982000000000L, DateTimeKind.Utc);
          if (ticks < 617488002000000000L)
            return new DateTime(617488002000000000L, DateTimeKind.Utc);
          if (ticks < 617669478000000000L)
            return new DateTime(617669478000000000L, DateTimeKind.Utc);
          if (ticks < 617802498000000000L)
            return new DateTime(617802498000000000L, DateTimeKind.Utc);
          return new DateTime(617983974000000000L, DateTimeKind.Utc);
        }
        // Trace for ticks = 619562502000000000, exactly this guard: it fails here, drops to the
        // flat tests that follow, and returns 619719714000000000.
        if (ticks < 619562502000000000L)
        {
          if (ticks < 618116994000000000L)
            return new DateTime(618116994000000000L, DateTimeKind.Utc);
          if (ticks < 618298470000000000L)
            return new DateTime(618298470000000000L, DateTimeKind.Utc);
          if (ticks < 618461730000000000L)
            return new DateTime(618461730000000000L, DateTimeKind.Utc);
          if (ticks < 618619014000000000L)
            return new DateTime(618619014000000000L, DateTimeKind.Utc);
          if (ticks < 618776226000000000L)
            return new DateTime(618776226000000000L, DateTimeKind.Utc);
          if (ticks < 618933510000000000L)
            return new DateTime(618933510000000000L, DateTimeKind.Utc);
          if (ticks < 619090722000000000L)
            return new DateTime(619090722000000000L, DateTimeKind.Utc);
          if (ticks < 619248006000000000L)
            return new DateTime(619248006000000000L, DateTimeKind.Utc);
          if (ticks < 619405218000000000L)
            return new DateTime(619405218000000000L, DateTimeKind.Utc);
          return new DateTime(619562502000000000L, DateTimeKind.Utc);
        }
        // The last stretch of the first coarse range is flat rather than nested and covers
        // [619562502000000000, 621141030000000000). Its fallback equals the first coarse guard,
        // which keeps that guard and this range in step.
        if (ticks < 619719714000000000L)
          return new DateTime(619719714000000000L, DateTimeKind.Utc);
        if (ticks < 619876998000000000L)
          return new DateTime(619876998000000000L, DateTimeKind.Utc);
        if (ticks < 620040258000000000L)
          return new DateTime(620040258000000000L, DateTimeKind.Utc);
        if (ticks < 620191494000000000L)
          return new DateTime(620191494000000000L, DateTimeKind.Utc);
        if (ticks < 620354754000000000L)
          return new DateTime(620354754000000000L, DateTimeKind.Utc);
        if (ticks < 620512038000000000L)
          return new DateTime(620512038000000000L, DateTimeKind.Utc);
        if (ticks < 620669250000000000L)
          return new DateTime(620669250000000000L, DateTimeKind.Utc);
        if (ticks < 620826534000000000L)
          return new DateTime(620826534000000000L, DateTimeKind.Utc);
        if (ticks < 620983746000000000L)
          return new DateTime(620983746000000000L, DateTimeKind.Utc);
        // Only ticks in [620983746000000000, 621141030000000000) reach this return.
        return new DateTime(621141030000000000L, DateTimeKind.Utc);
      }
      // Second coarse range, [621141030000000000, 636877926000000000), laid out the same way: nine
      // nested blocks of ten, then a flat run of ten whose fallback is this guard's value.
      if (ticks < 636877926000000000L)
      {
        // Trace for ticks = 622000000000000000: it passes the coarse guard and this guard, fails
        // the tests from 621298242000000000 through 621933282000000000, and returns
        // 622090566000000000.
        if (ticks < 622719558000000000L)
        {
          if (ticks < 621298242000000000L)
            return new DateTime(621298242000000000L, DateTimeKind.Utc);
          if (ticks < 621455526000000000L)
            return new DateTime(621455526000000000L, DateTimeKind.Utc);
          if (ticks < 621612738000000000L)
            return new DateTime(621612738000000000L, DateTimeKind.Utc);
          if (ticks < 621770022000000000L)
            return new DateTime(621770022000000000L, DateTimeKind.Utc);
          if (ticks < 621933282000000000L)
            return new DateTime(621933282000000000L, DateTimeKind.Utc);
          if (ticks < 622090566000000000L)
            return new DateTime(622090566000000000L, DateTimeKind.Utc);
          if (ticks < 622247778000000000L)
            return new DateTime(622247778000000000L, DateTimeKind.Utc);
          if (ticks < 622405062000000000L)
            return new DateTime(622405062000000000L, DateTimeKind.Utc);
          if (ticks < 622562274000000000L)
            return new DateTime(622562274000000000L, DateTimeKind.Utc);
          return new DateTime(622719558000000000L, DateTimeKind.Utc);
        }
        if (ticks < 624298086000000000L)
        {
          if (ticks < 622876770000000000L)
            return new DateTime(622876770000000000L, DateTimeKind.Utc);
          if (ticks < 623034054000000000L)
            return new DateTime(623034054000000000L, DateTimeKind.Utc);
          if (ticks < 623191266000000000L)
            return new DateTime(623191266000000000L, DateTimeKind.Utc);
          if (ticks < 623348550000000000L)
            return new DateTime(623348550000000000L, DateTimeKind.Utc);
          if (ticks < 623511810000000000L)
            return new DateTime(623511810000000000L, DateTimeKind.Utc);
          if (ticks < 623663046000000000L)
            return new DateTime(623663046000000000L, DateTimeKind.Utc);
          if (ticks < 623826306000000000L)
            return new DateTime(623826306000000000L, DateTimeKind.Utc);
          if (ticks < 623983590000000000L)
            return new DateTime(623983590000000000L, DateTimeKind.Utc);
          if (ticks < 624140802000000000L)
            return new DateTime(624140802000000000L, DateTimeKind.Utc);
          return new DateTime(624298086000000000L, DateTimeKind.Utc);
        }
        if (ticks < 625876614000000000L)
        {
          if (ticks < 624455298000000000L)
            return new DateTime(624455298000000000L, DateTimeKind.Utc);
          if (ticks < 624612582000000000L)
            return new DateTime(624612582000000000L, DateTimeKind.Utc);
          if (ticks < 624769794000000000L)
            return new DateTime(624769794000000000L, DateTimeKind.Utc);
          if (ticks < 624927078000000000L)
            return new DateTime(624927078000000000L, DateTimeKind.Utc);
          if (ticks < 625084290000000000L)
            return new DateTime(625084290000000000L, DateTimeKind.Utc);
          if (ticks < 625241574000000000L)
            return new DateTime(625241574000000000L, DateTimeKind.Utc);
          if (ticks < 625404834000000000L)
            return new DateTime(625404834000000000L, DateTimeKind.Utc);
          if (ticks < 625556070000000000L)
            return new DateTime(625556070000000000L, DateTimeKind.Utc);
          if (ticks < 625719330000000000L)
            return new DateTime(625719330000000000L, DateTimeKind.Utc);
          return new DateTime(625876614000000000L, DateTimeKind.Utc);
        }
        // Trace for ticks = 626900000000000000: it fails the block guards up to 625876614000000000
        // and passes this one. It then fails the tests through 626801886600000000 and returns
        // 626977242600000000. Literals here are compared as whole numbers, so any value copied in
        // must keep every digit.
        if (ticks < 627430878600000000L)
        {
          if (ticks < 626033826000000000L)
            return new DateTime(626033826000000000L, DateTimeKind.Utc);
          if (ticks < 626191110000000000L)
            return new DateTime(626191110000000000L, DateTimeKind.Utc);
          if (ticks < 626348322000000000L)
            return new DateTime(626348322000000000L, DateTimeKind.Utc);
          if (ticks < 626505606000000000L)
            return new DateTime(626505606000000000L, DateTimeKind.Utc);
          if (ticks < 626662818000000000L)
            return new DateTime(626662818000000000L, DateTimeKind.Utc);
          if (ticks < 626801886600000000L)
            return new DateTime(626801886600000000L, DateTimeKind.Utc);
          if (ticks < 626977242600000000L)
            return new DateTime(626977242600000000L, DateTimeKind.Utc);
          if (ticks < 627116382600000000L)
            return new DateTime(627116382600000000L, DateTimeKind.Utc);
          if (ticks < 627297750600000000L)
            return new DateTime(627297750600000000L, DateTimeKind.Utc);
          return new DateTime(627430878600000000L, DateTimeKind.Utc);
        }
        if (ticks < 629009406600000000L)
        {
          if (ticks < 627612282600000000L)
            return new DateTime(627612282600000000L, DateTimeKind.Utc);
          if (ticks < 627745374600000000L)
            return new DateTime(627745374600000000L, DateTimeKind.Utc);
          if (ticks < 627926778600000000L)
            return new DateTime(627926778600000000L, DateTimeKind.Utc);
          if (ticks < 628065918600000000L)
            return new DateTime(628065918600000000L, DateTimeKind.Utc);
          if (ticks < 628241274600000000L)
            return new DateTime(628241274600000000L, DateTimeKind.Utc);
          if (ticks < 628380414600000000L)
            return new DateTime(628380414600000000L, DateTimeKind.Utc);
          if (ticks < 628555770600000000L)
            return new DateTime(628555770600000000L, DateTimeKind.Utc);
          if (ticks < 628694910600000000L)
            return new DateTime(628694910600000000L, DateTimeKind.Utc);
          if (ticks < 628876314600000000L)
            return new DateTime(628876314600000000L, DateTimeKind.Utc);
          return new DateTime(629009406600000000L, DateTimeKind.Utc);
        }
        if (ticks < 630587934600000000L)
        {
          if (ticks < 629190810600000000L)
            return new DateTime(629190810600000000L, DateTimeKind.Utc);
          if (ticks < 629323902600000000L)
            return new DateTime(629323902600000000L, DateTimeKind.Utc);
          if (ticks < 629505306600000000L)
            return new DateTime(629505306600000000L, DateTimeKind.Utc);
          if (ticks < 629644446600000000L)
            return new DateTime(629644446600000000L, DateTimeKind.Utc);
          if (ticks < 629819802600000000L)
            return new DateTime(629819802600000000L, DateTimeKind.Utc);
          if (ticks < 629958942600000000L)
            return new DateTime(629958942600000000L, DateTimeKind.Utc);
          if (ticks < 630134298600000000L)
            return new DateTime(630134298600000000L, DateTimeKind.Utc);
          if (ticks < 630273438600000000L)
            return new DateTime(630273438600000000L, DateTimeKind.Utc);
          if (ticks < 630448794600000000L)
            return new DateTime(630448794600000000L, DateTimeKind.Utc);
          return new DateTime(630587934600000000L, DateTimeKind.Utc);
        }
        if (ticks < 632166462600000000L)
        {
          if (ticks < 630769338600000000L)
            return new DateTime(630769338600000000L, DateTimeKind.Utc);
          if (ticks < 630902430600000000L)
            return new DateTime(630902430600000000L, DateTimeKind.Utc);
          if (ticks < 631083834600000000L)
            return new DateTime(631083834600000000L, DateTimeKind.Utc);
          if (ticks < 631216926600000000L)
            return new DateTime(631216926600000000L, DateTimeKind.Utc);
          if (ticks < 631398330600000000L)
            return new DateTime(631398330600000000L, DateTimeKind.Utc);
          if (ticks < 631537470600000000L)
            return new DateTime(631537470600000000L, DateTimeKind.Utc);
          if (ticks < 631712826600000000L)
            return new DateTime(631712826600000000L, DateTimeKind.Utc);
          if (ticks < 631851966600000000L)
            return new DateTime(631851966600000000L, DateTimeKind.Utc);
          if (ticks < 632027322600000000L)
            return new DateTime(632027322600000000L, DateTimeKind.Utc);
          return new DateTime(632166462600000000L, DateTimeKind.Utc);
        }
        // Trace for ticks = 633100000000000000: it fails the block guards through
        // 632166462600000000 and passes this one. It then fails the six tests up to
        // 633091806600000000 and returns 633297402600000000.
        if (ticks < 633720798600000000L)
        {
          if (ticks < 632347866600000000L)
            return new DateTime(632347866600000000L, DateTimeKind.Utc);
          if (ticks < 632480958600000000L)
            return new DateTime(632480958600000000L, DateTimeKind.Utc);
          if (ticks < 632662362600000000L)
            return new DateTime(632662362600000000L, DateTimeKind.Utc);
          if (ticks < 632795454600000000L)
            return new DateTime(632795454600000000L, DateTimeKind.Utc);
          if (ticks < 632976858600000000L)
            return new DateTime(632976858600000000L, DateTimeKind.Utc);
          if (ticks < 633091806600000000L)
            return new DateTime(633091806600000000L, DateTimeKind.Utc);
          if (ticks < 633297402600000000L)
            return new DateTime(633297402600000000L, DateTimeKind.Utc);
          if (ticks < 633406302600000000L)
            return new DateTime(633406302600000000L, DateTimeKind.Utc);
          if (ticks < 633611898600000000L)
            return new DateTime(633611898600000000L, DateTimeKind.Utc);
          return new DateTime(633720798600000000L, DateTimeKind.Utc);
        }
        // The fallback at the end of this block covers [635190498000000000, 635299398000000000).
        if (ticks < 635299398000000000L)
        {
          if (ticks < 633926394600000000L)
            return new DateTime(633926394600000000L, DateTimeKind.Utc);
          if (ticks < 634041342600000000L)
            return new DateTime(634041342600000000L, DateTimeKind.Utc);
          if (ticks < 634246938600000000L)
            return new DateTime(634246938600000000L, DateTimeKind.Utc);
          if (ticks < 634355838600000000L)
            return new DateTime(634355838600000000L, DateTimeKind.Utc);
          if (ticks < 634561506000000000L)
            return new DateTime(634561506000000000L, DateTimeKind.Utc);
          if (ticks < 634670406000000000L)
            return new DateTime(634670406000000000L, DateTimeKind.Utc);
          if (ticks < 634876002000000000L)
            return new DateTime(634876002000000000L, DateTimeKind.Utc);
          if (ticks < 634984902000000000L)
            return new DateTime(634984902000000000L, DateTimeKind.Utc);
          if (ticks < 635190498000000000L)
            return new DateTime(635190498000000000L, DateTimeKind.Utc);
          return new DateTime(635299398000000000L, DateTimeKind.Utc);
        }
        // Flat run closing the second coarse range; its fallback equals the coarse guard above. An
        // input of exactly 636877926000000000 therefore skips this whole range, is caught by the
        // next flat block, and returns 637083522000000000.
        if (ticks < 635504994000000000L)
          return new DateTime(635504994000000000L, DateTimeKind.Utc);
        if (ticks < 635613894000000000L)
          return new DateTime(635613894000000000L, DateTimeKind.Utc);
        if (ticks < 635819490000000000L)
          return new DateTime(635819490000000000L, DateTimeKind.Utc);
        if (ticks < 635934438000000000L)
          return new DateTime(635934438000000000L, DateTimeKind.Utc);
        if (ticks < 636140034000000000L)
          return new DateTime(636140034000000000L, DateTimeKind.Utc);
        if (ticks < 636248934000000000L)
          return new DateTime(636248934000000000L, DateTimeKind.Utc);
        if (ticks < 636454530000000000L)
          return new DateTime(636454530000000000L, DateTimeKind.Utc);
        if (ticks < 636563430000000000L)
          return new DateTime(636563430000000000L, DateTimeKind.Utc);
        if (ticks < 636769026000000000L)
          return new DateTime(636769026000000000L, DateTimeKind.Utc);
        return new DateTime(636877926000000000L, DateTimeKind.Utc);
      }
      // Past the second coarse range nothing is nested: three flat blocks of ten are tried in
      // turn. An input here pays at most five range checks before its inner tests.
      if (ticks < 638456454000000000L)
      {
        if (ticks < 637083522000000000L)
          return new DateTime(637083522000000000L, DateTimeKind.Utc);
        if (ticks < 637192422000000000L)
          return new DateTime(637192422000000000L, DateTimeKind.Utc);
        if (ticks < 637398018000000000L)
          return new DateTime(637398018000000000L, DateTimeKind.Utc);
        if (ticks < 637512966000000000L)
          return new DateTime(637512966000000000L, DateTimeKind.Utc);
        if (ticks < 637718562000000000L)
          return new DateTime(637718562000000000L, DateTimeKind.Utc);
        if (ticks < 637827462000000000L)
          return new DateTime(637827462000000000L, DateTimeKind.Utc);
        if (ticks < 638033058000000000L)
          return new DateTime(638033058000000000L, DateTimeKind.Utc);
        if (ticks < 638141958000000000L)
          return new DateTime(638141958000000000L, DateTimeKind.Utc);
        if (ticks < 638347554000000000L)
          return new DateTime(638347554000000000L, DateTimeKind.Utc);
        return new DateTime(638456454000000000L, DateTimeKind.Utc);
      }
      // Trace for ticks = 639000000000000000: it fails both coarse guards and the previous flat
      // guard, then passes this guard. It fails the tests for 638662050000000000,
      // 638770950000000000 and 638976546000000000, and returns 639085446000000000.
      if (ticks < 640034982000000000L)
      {
        if (ticks < 638662050000000000L)
          return new DateTime(638662050000000000L, DateTimeKind.Utc);
        if (ticks < 638770950000000000L)
          return new DateTime(638770950000000000L, DateTimeKind.Utc);
        if (ticks < 638976546000000000L)
          return new DateTime(638976546000000000L, DateTimeKind.Utc);
        if (ticks < 639085446000000000L)
          return new DateTime(639085446000000000L, DateTimeKind.Utc);
        if (ticks < 639291042000000000L)
          return new DateTime(639291042000000000L, DateTimeKind.Utc);
        if (ticks < 639405990000000000L)
          return new DateTime(639405990000000000L, DateTimeKind.Utc);
        if (ticks < 639611586000000000L)
          return new DateTime(639611586000000000L, DateTimeKind.Utc);
        if (ticks < 639720486000000000L)
          return new DateTime(639720486000000000L, DateTimeKind.Utc);
        if (ticks < 639926082000000000L)
          return new DateTime(639926082000000000L, DateTimeKind.Utc);
        return new DateTime(640034982000000000L, DateTimeKind.Utc);
      }
      // The fallback of this block covers [641504610000000000, 641613510000000000). Inputs from
      // 641613510000000000 on skip the block and reach the final tests.
      if (ticks < 641613510000000000L)
      {
        if (ticks < 640240578000000000L)
          return new DateTime(640240578000000000L, DateTimeKind.Utc);
        if (ticks < 640349478000000000L)
          return new DateTime(640349478000000000L, DateTimeKind.Utc);
        if (ticks < 640555074000000000L)
          return new DateTime(640555074000000000L, DateTimeKind.Utc);
        if (ticks < 640663974000000000L)
          return new DateTime(640663974000000000L, DateTimeKind.Utc);
        if (ticks < 640869570000000000L)
          return new DateTime(640869570000000000L, DateTimeKind.Utc);
        if (ticks < 640984518000000000L)
          return new DateTime(640984518000000000L, DateTimeKind.Utc);
        if (ticks < 641190114000000000L)
          return new DateTime(641190114000000000L, DateTimeKind.Utc);
        if (ticks < 641299014000000000L)
          return new DateTime(641299014000000000L, DateTimeKind.Utc);
        if (ticks < 641504610000000000L)
          return new DateTime(641504610000000000L, DateTimeKind.Utc);
        return new DateTime(641613510000000000L, DateTimeKind.Utc);
      }
      // Final run of eight entries, reached only after every coarse and flat guard above has
      // failed. There is no enclosing guard, so any input of at least 641613510000000000 ends
      // somewhere in these tests.
      if (ticks < 641819106000000000L)
        return new DateTime(641819106000000000L, DateTimeKind.Utc);
      if (ticks < 641928006000000000L)
        return new DateTime(641928006000000000L, DateTimeKind.Utc);
      if (ticks < 642133602000000000L)
        return new DateTime(642133602000000000L, DateTimeKind.Utc);
      if (ticks < 642242502000000000L)
        return new DateTime(642242502000000000L, DateTimeKind.Utc);
      if (ticks < 642448098000000000L)
        return new DateTime(642448098000000000L, DateTimeKind.Utc);
      if (ticks < 642556998000000000L)
        return new DateTime(642556998000000000L, DateTimeKind.Utc);
      if (ticks < 642762594000000000L)
        return new DateTime(642762594000000000L, DateTimeKind.Utc);
      // This last return has no upper test, so every input from 642762594000000000 upward gets
      // 642815262000000000. That includes inputs equal to or later than 642815262000000000 itself.
      // For example, ticks = 642815262000000000 and ticks = 643000000000000000 both return
      // 642815262000000000, so feeding the result back in yields that same value again.
      return new DateTime(642815262000000000L, DateTimeKind.Utc);
    }

    /// <summary>
    /// Builds the threshold list lazily with double-checked locking. The unlocked null test gives
    /// later calls a fast path that takes no lock. The second test inside the lock stops two
    /// threads that both saw null from each running InitializeUtcThresholds.
    /// </summary>
    IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
    {
      // Fast path: once the field is set, callers return it without touching the lock.
      if (_utcThresholds == null)
      {
        // Threads that got past the first test wait here, and only one at a time goes on to the
        // inner test.
        lock (_lockUtcObj)
        {
          // Tested again because another thread may have finished the build while this one waited
          // for the lock. Without this check the list would be built a second time and the cached
          // instance replaced.
          if (_utcThresholds == null)
          {
            // If InitializeUtcThresholds throws, the exception leaves the lock and the field stays
            // null, so the next call attempts the build again. A null result likewise leads to
            // another build on the next call.
            _utcThresholds = InitializeUtcThresholds();
          }
        }
      }

      // After a successful build, every call returns this same instance, so all callers share one
      // list object.
      return _utcThresholds;
    }
  }
}
