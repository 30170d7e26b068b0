/*
 * Finds the next daylight-saving transition after a given moment, and lazily builds and caches a
 * list of UTC thresholds. GetNextDSTChange first converts the input to UTC using this converter's
 * own LocalToUtc. It then compares the raw ticks against a fixed, ascending table of UTC tick
 * values written out as nested comparisons, and returns the first value strictly greater than the
 * input. Outer tests pick a block, and each block's guard equals the value its last line returns,
 * so an input never has to reach a later block. GetUtcThresholds fills _utcThresholds once under a
 * lock and hands back the cached list after that.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter192 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Cache for the list that GetUtcThresholds returns. It stays null until the first call
        /// fills it from InitializeUtcThresholds, and after that the same instance is returned on
        /// every call.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

        /// <summary>
        /// Returns the first table value strictly greater than current's UTC ticks, as a Utc
        /// DateTime. The tests run in ascending order, so the first test that passes names the
        /// answer. An input equal to a table entry fails that entry's test and falls through to the
        /// next entry. Example: ticks of exactly 608052618000000000 fail the test against that
        /// value and return 608155398000000000.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // The table values are UTC ticks, so Local and Unspecified inputs both go through
            // LocalToUtc first. Comparing local ticks directly would shift every boundary by the
            // zone offset. The cast to ITimeConverter is needed because the interface members are
            // implemented explicitly.
            if (current.Kind != DateTimeKind.Utc)
                current = ((ITimeConverter)this).LocalToUtc(current);

            long ticks;

            // Ticks count 100-nanosecond units. This is the same unit as every literal below and
            // as the DateTime(long, DateTimeKind) constructor in each return, so matched values
            // come back unchanged.
            ticks = current.Ticks;
            // Top split. Ticks below 634059000000000000 are handled by the grouped blocks inside
            // this branch, and everything else goes to the chain after it. The split value is also
            // this branch's final return, so every input below it gets a result inside the branch.
            if (ticks < 634059000000000000)
            {
                // First group, for ticks below 609292458000000000. Like every group, its guard is
                // repeated as the value its last line returns, so an input under the guard always
                // finds its answer in the group.
                if (ticks < 609292458000000000)
                {
                    // Smallest value in the table. Any input below it, including the zero ticks of
                    // DateTime.MinValue, returns this value.
                    if (ticks < 589431612560000000)
                    {
                        return new DateTime(589431612560000000, DateTimeKind.Utc);
                    }
                    // Worked trace: ticks of 608000000000000000 fail the test above, pass this
                    // one, and return 608052618000000000.
                    if (ticks < 608052618000000000)
                    {
                        return new DateTime(608052618000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 608155398000000000)
                    {
                        return new DateTime(608155398000000000, DateTimeKind.Utc);
                    }
                    // Inputs from 608155398000000000 up to just below this value land here. A
                    // value exactly equal to the previous entry also lands here, because that
                    // entry's test uses a strict less-than.
                    if (ticks < 608348970000000000)
                    {
                        return new DateTime(608348970000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 608482008000000000)
                    {
                        return new DateTime(608482008000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 608663466000000000)
                    {
                        return new DateTime(608663466000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 608796504000000000)
                    {
                        return new DateTime(608796504000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 608977962000000000)
                    {
                        return new DateTime(608977962000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 609111000000000000)
                    {
                        return new DateTime(609111000000000000, DateTimeKind.Utc);
                    }
                    // Reached only for ticks from 609111000000000000 up to just below the group
                    // guard, and it returns the guard itself.
                    return new DateTime(609292458000000000, DateTimeKind.Utc);
                }
                // Second group, covering ticks from 609292458000000000 up to 610858890000000000.
                // Its ten entries follow the same ascending pattern, with the guard repeated as
                // the final return.
                if (ticks < 610858890000000000)
                {
                    // An input exactly equal to the previous guard, 609292458000000000, arrives
                    // here and gets 609431544000000000, so the result stays strictly later than
                    // the input.
                    if (ticks < 609431544000000000)
                    {
                        return new DateTime(609431544000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 609606954000000000)
                    {
                        return new DateTime(609606954000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 609746040000000000)
                    {
                        return new DateTime(609746040000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 609921450000000000)
                    {
                        return new DateTime(609921450000000000, DateTimeKind.Utc);
                    }
                    // Example: ticks of 610000000000000000 pass this test after failing the four
                    // above it, and return 610096824000000000.
                    if (ticks < 610096824000000000)
                    {
                        return new DateTime(610096824000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 610229898000000000)
                    {
                        return new DateTime(610229898000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 610411320000000000)
                    {
                        return new DateTime(610411320000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 610544394000000000)
                    {
                        return new DateTime(610544394000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 610725816000000000)
                    {
                        return new DateTime(610725816000000000, DateTimeKind.Utc);
                    }
                    // Fallthrough for ticks from 610725816000000000 up to just below
                    // 610858890000000000.
                    return new DateTime(610858890000000000, DateTimeKind.Utc);
                }
                // Third group, covering ticks from 610858890000000000 up to 622979064000000000.
                if (ticks < 622979064000000000)
                {
                    if (ticks < 611040312000000000)
                    {
                        return new DateTime(611040312000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 611173386000000000)
                    {
                        return new DateTime(611173386000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 611354808000000000)
                    {
                        return new DateTime(611354808000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 611487882000000000)
                    {
                        return new DateTime(611487882000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 611675352000000000)
                    {
                        return new DateTime(611675352000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 611802378000000000)
                    {
                        return new DateTime(611802378000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 611989848000000000)
                    {
                        return new DateTime(611989848000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 612122922000000000)
                    {
                        return new DateTime(612122922000000000, DateTimeKind.Utc);
                    }
                    // Widest single step in the group. Any ticks from 612122922000000000 up to
                    // just below 622882296000000000 return 622882296000000000.
                    if (ticks < 622882296000000000)
                    {
                        return new DateTime(622882296000000000, DateTimeKind.Utc);
                    }
                    // Reached for ticks from 622882296000000000 up to just below the guard. The
                    // result is the guard value itself.
                    return new DateTime(622979064000000000, DateTimeKind.Utc);
                }
                // Fourth group, covering ticks from 622979064000000000 up to 624563640000000000.
                if (ticks < 624563640000000000)
                {
                    // Input equal to 622979064000000000 returns 623190744000000000 here, because
                    // the earlier guard test was strict.
                    if (ticks < 623190744000000000)
                    {
                        return new DateTime(623190744000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 623305656000000000)
                    {
                        return new DateTime(623305656000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 623511288000000000)
                    {
                        return new DateTime(623511288000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 623620152000000000)
                    {
                        return new DateTime(623620152000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 623825784000000000)
                    {
                        return new DateTime(623825784000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 623934648000000000)
                    {
                        return new DateTime(623934648000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 624140280000000000)
                    {
                        return new DateTime(624140280000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 624249144000000000)
                    {
                        return new DateTime(624249144000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 624454776000000000)
                    {
                        return new DateTime(624454776000000000, DateTimeKind.Utc);
                    }
                    // Fallthrough for ticks from 624454776000000000 up to just below the guard,
                    // returning the guard.
                    return new DateTime(624563640000000000, DateTimeKind.Utc);
                }
                // Fifth group, covering ticks from 624563640000000000 up to 626142168000000000.
                if (ticks < 626142168000000000)
                {
                    if (ticks < 624769272000000000)
                    {
                        return new DateTime(624769272000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 624878136000000000)
                    {
                        return new DateTime(624878136000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 625083768000000000)
                    {
                        return new DateTime(625083768000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 625198680000000000)
                    {
                        return new DateTime(625198680000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 625404312000000000)
                    {
                        return new DateTime(625404312000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 625513176000000000)
                    {
                        return new DateTime(625513176000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 625718808000000000)
                    {
                        return new DateTime(625718808000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 625827672000000000)
                    {
                        return new DateTime(625827672000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 626033304000000000)
                    {
                        return new DateTime(626033304000000000, DateTimeKind.Utc);
                    }
                    // Ticks from 626033304000000000 up to just below the guard reach this line and
                    // get the guard value.
                    return new DateTime(626142168000000000, DateTimeKind.Utc);
                }
                // Sixth group, covering ticks from 626142168000000000 up to 627732792000000000.
                if (ticks < 627732792000000000)
                {
                    if (ticks < 626347800000000000)
                    {
                        return new DateTime(626347800000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 626456664000000000)
                    {
                        return new DateTime(626456664000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 626662296000000000)
                    {
                        return new DateTime(626662296000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 626771160000000000)
                    {
                        return new DateTime(626771160000000000, DateTimeKind.Utc);
                    }
                    // Example: ticks of 626900000000000000 fail the four tests above it and return
                    // 626976792000000000.
                    if (ticks < 626976792000000000)
                    {
                        return new DateTime(626976792000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 627091704000000000)
                    {
                        return new DateTime(627091704000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 627297336000000000)
                    {
                        return new DateTime(627297336000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 627406200000000000)
                    {
                        return new DateTime(627406200000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 627593688000000000)
                    {
                        return new DateTime(627593688000000000, DateTimeKind.Utc);
                    }
                    // Fallthrough for ticks from 627593688000000000 up to just below
                    // 627732792000000000.
                    return new DateTime(627732792000000000, DateTimeKind.Utc);
                }
                // Seventh group, covering ticks from 627732792000000000 up to 629311320000000000.
                if (ticks < 629311320000000000)
                {
                    if (ticks < 627908184000000000)
                    {
                        return new DateTime(627908184000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 628047288000000000)
                    {
                        return new DateTime(628047288000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 628222680000000000)
                    {
                        return new DateTime(628222680000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 628361784000000000)
                    {
                        return new DateTime(628361784000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 628537176000000000)
                    {
                        return new DateTime(628537176000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 628682328000000000)
                    {
                        return new DateTime(628682328000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 628851672000000000)
                    {
                        return new DateTime(628851672000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 628996824000000000)
                    {
                        return new DateTime(628996824000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 629166168000000000)
                    {
                        return new DateTime(629166168000000000, DateTimeKind.Utc);
                    }
                    // Returns the guard for ticks from 629166168000000000 up to just below it.
                    return new DateTime(629311320000000000, DateTimeKind.Utc);
                }
                // Eighth group, covering ticks from 629311320000000000 up to 630889848000000000.
                if (ticks < 630889848000000000)
                {
                    if (ticks < 629480664000000000)
                    {
                        return new DateTime(629480664000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 629625816000000000)
                    {
                        return new DateTime(629625816000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 629801208000000000)
                    {
                        return new DateTime(629801208000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 629940312000000000)
                    {
                        return new DateTime(629940312000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 630115704000000000)
                    {
                        return new DateTime(630115704000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 630254808000000000)
                    {
                        return new DateTime(630254808000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 630430200000000000)
                    {
                        return new DateTime(630430200000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 630575352000000000)
                    {
                        return new DateTime(630575352000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 630744696000000000)
                    {
                        return new DateTime(630744696000000000, DateTimeKind.Utc);
                    }
                    // Fallthrough for ticks from 630744696000000000 up to just below the guard.
                    return new DateTime(630889848000000000, DateTimeKind.Utc);
                }
                // Ninth and last group of this branch, covering ticks from 630889848000000000 up
                // to 632468376000000000.
                if (ticks < 632468376000000000)
                {
                    if (ticks < 631059192000000000)
                    {
                        return new DateTime(631059192000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 631204344000000000)
                    {
                        return new DateTime(631204344000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 631379736000000000)
                    {
                        return new DateTime(631379736000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 631518840000000000)
                    {
                        return new DateTime(631518840000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 631694232000000000)
                    {
                        return new DateTime(631694232000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 631833336000000000)
                    {
                        return new DateTime(631833336000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 632008728000000000)
                    {
                        return new DateTime(632008728000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 632153880000000000)
                    {
                        return new DateTime(632153880000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 632323224000000000)
                    {
                        return new DateTime(632323224000000000, DateTimeKind.Utc);
                    }
                    // Returns the guard for ticks from 632323224000000000 up to just below it.
                    return new DateTime(632468376000000000, DateTimeKind.Utc);
                }
                // The remaining entries up to the top split are tested one at a time instead of in
                // a group. The order must stay ascending, because an entry placed out of order
                // would be shadowed by an earlier test that already passed.
                if (ticks < 632637720000000000)
                {
                    return new DateTime(632637720000000000, DateTimeKind.Utc);
                }
                if (ticks < 632782872000000000)
                {
                    return new DateTime(632782872000000000, DateTimeKind.Utc);
                }
                if (ticks < 632952216000000000)
                {
                    return new DateTime(632952216000000000, DateTimeKind.Utc);
                }
                if (ticks < 633097368000000000)
                {
                    return new DateTime(633097368000000000, DateTimeKind.Utc);
                }
                if (ticks < 633266712000000000)
                {
                    return new DateTime(633266712000000000, DateTimeKind.Utc);
                }
                // Example: ticks of 633300000000000000 fail the tests for 632637720000000000
                // through 633266712000000000 and return 633430008000000000.
                if (ticks < 633430008000000000)
                {
                    return new DateTime(633430008000000000, DateTimeKind.Utc);
                }
                if (ticks < 633581208000000000)
                {
                    return new DateTime(633581208000000000, DateTimeKind.Utc);
                }
                if (ticks < 633744504000000000)
                {
                    return new DateTime(633744504000000000, DateTimeKind.Utc);
                }
                if (ticks < 633895704000000000)
                {
                    return new DateTime(633895704000000000, DateTimeKind.Utc);
                }
                // Fallthrough for ticks from 633895704000000000 up to just below the top split. It
                // returns the split value itself, which keeps the top test and this block
                // consistent.
                return new DateTime(634059000000000000, DateTimeKind.Utc);
            }
            // Upper half. An input exactly equal to 634059000000000000 fails the top test, falls
            // into this group, and gets 634210200000000000. The group covers everything up to
            // 635637528000000000.
            if (ticks < 635637528000000000)
            {
                if (ticks < 634210200000000000)
                {
                    return new DateTime(634210200000000000, DateTimeKind.Utc);
                }
                if (ticks < 634373496000000000)
                {
                    return new DateTime(634373496000000000, DateTimeKind.Utc);
                }
                if (ticks < 634524696000000000)
                {
                    return new DateTime(634524696000000000, DateTimeKind.Utc);
                }
                if (ticks < 634687992000000000)
                {
                    return new DateTime(634687992000000000, DateTimeKind.Utc);
                }
                if (ticks < 634845240000000000)
                {
                    return new DateTime(634845240000000000, DateTimeKind.Utc);
                }
                if (ticks < 635008536000000000)
                {
                    return new DateTime(635008536000000000, DateTimeKind.Utc);
                }
                if (ticks < 635159736000000000)
                {
                    return new DateTime(635159736000000000, DateTimeKind.Utc);
                }
                if (ticks < 635323032000000000)
                {
                    return new DateTime(635323032000000000, DateTimeKind.Utc);
                }
                if (ticks < 635474232000000000)
                {
                    return new DateTime(635474232000000000, DateTimeKind.Utc);
                }
                // Ticks from 635474232000000000 up to just below the guard return the guard.
                return new DateTime(635637528000000000, DateTimeKind.Utc);
            }
            // Next group, covering ticks from 635637528000000000 up to 637216056000000000, with
            // the guard again repeated as the last return.
            if (ticks < 637216056000000000)
            {
                if (ticks < 635788728000000000)
                {
                    return new DateTime(635788728000000000, DateTimeKind.Utc);
                }
                if (ticks < 635952024000000000)
                {
                    return new DateTime(635952024000000000, DateTimeKind.Utc);
                }
                if (ticks < 636103224000000000)
                {
                    return new DateTime(636103224000000000, DateTimeKind.Utc);
                }
                if (ticks < 636266520000000000)
                {
                    return new DateTime(636266520000000000, DateTimeKind.Utc);
                }
                if (ticks < 636417720000000000)
                {
                    return new DateTime(636417720000000000, DateTimeKind.Utc);
                }
                if (ticks < 636581016000000000)
                {
                    return new DateTime(636581016000000000, DateTimeKind.Utc);
                }
                if (ticks < 636738264000000000)
                {
                    return new DateTime(636738264000000000, DateTimeKind.Utc);
                }
                if (ticks < 636901560000000000)
                {
                    return new DateTime(636901560000000000, DateTimeKind.Utc);
                }
                if (ticks < 637052760000000000)
                {
                    return new DateTime(637052760000000000, DateTimeKind.Utc);
                }
                // Fallthrough for ticks from 637052760000000000 up to just below
                // 637216056000000000.
                return new DateTime(637216056000000000, DateTimeKind.Utc);
            }
            // Group covering ticks from 637216056000000000 up to 638794584000000000.
            if (ticks < 638794584000000000)
            {
                if (ticks < 637367256000000000)
                {
                    return new DateTime(637367256000000000, DateTimeKind.Utc);
                }
                if (ticks < 637530552000000000)
                {
                    return new DateTime(637530552000000000, DateTimeKind.Utc);
                }
                if (ticks < 637681752000000000)
                {
                    return new DateTime(637681752000000000, DateTimeKind.Utc);
                }
                if (ticks < 637845048000000000)
                {
                    return new DateTime(637845048000000000, DateTimeKind.Utc);
                }
                if (ticks < 637996248000000000)
                {
                    return new DateTime(637996248000000000, DateTimeKind.Utc);
                }
                if (ticks < 638159544000000000)
                {
                    return new DateTime(638159544000000000, DateTimeKind.Utc);
                }
                if (ticks < 638310744000000000)
                {
                    return new DateTime(638310744000000000, DateTimeKind.Utc);
                }
                // Example: ticks of 638400000000000000 fail the seven tests above and return
                // 638480088000000000.
                if (ticks < 638480088000000000)
                {
                    return new DateTime(638480088000000000, DateTimeKind.Utc);
                }
                if (ticks < 638631288000000000)
                {
                    return new DateTime(638631288000000000, DateTimeKind.Utc);
                }
                // Returns the guard for ticks from 638631288000000000 up to just below it.
                return new DateTime(638794584000000000, DateTimeKind.Utc);
            }
            // Group covering ticks from 638794584000000000 up to 640373112000000000.
            if (ticks < 640373112000000000)
            {
                if (ticks < 638945784000000000)
                {
                    return new DateTime(638945784000000000, DateTimeKind.Utc);
                }
                if (ticks < 639109080000000000)
                {
                    return new DateTime(639109080000000000, DateTimeKind.Utc);
                }
                if (ticks < 639260280000000000)
                {
                    return new DateTime(639260280000000000, DateTimeKind.Utc);
                }
                if (ticks < 639423576000000000)
                {
                    return new DateTime(639423576000000000, DateTimeKind.Utc);
                }
                if (ticks < 639574776000000000)
                {
                    return new DateTime(639574776000000000, DateTimeKind.Utc);
                }
                if (ticks < 639738072000000000)
                {
                    return new DateTime(639738072000000000, DateTimeKind.Utc);
                }
                if (ticks < 639889272000000000)
                {
                    return new DateTime(639889272000000000, DateTimeKind.Utc);
                }
                if (ticks < 640052568000000000)
                {
                    return new DateTime(640052568000000000, DateTimeKind.Utc);
                }
                if (ticks < 640209816000000000)
                {
                    return new DateTime(640209816000000000, DateTimeKind.Utc);
                }
                // Fallthrough for ticks from 640209816000000000 up to just below the guard.
                return new DateTime(640373112000000000, DateTimeKind.Utc);
            }
            // Last group, covering ticks from 640373112000000000 up to 641945592000000000.
            if (ticks < 641945592000000000)
            {
                if (ticks < 640524312000000000)
                {
                    return new DateTime(640524312000000000, DateTimeKind.Utc);
                }
                if (ticks < 640687608000000000)
                {
                    return new DateTime(640687608000000000, DateTimeKind.Utc);
                }
                if (ticks < 640838808000000000)
                {
                    return new DateTime(640838808000000000, DateTimeKind.Utc);
                }
                if (ticks < 641002104000000000)
                {
                    return new DateTime(641002104000000000, DateTimeKind.Utc);
                }
                if (ticks < 641153304000000000)
                {
                    return new DateTime(641153304000000000, DateTimeKind.Utc);
                }
                if (ticks < 641316600000000000)
                {
                    return new DateTime(641316600000000000, DateTimeKind.Utc);
                }
                if (ticks < 641467800000000000)
                {
                    return new DateTime(641467800000000000, DateTimeKind.Utc);
                }
                if (ticks < 641631096000000000)
                {
                    return new DateTime(641631096000000000, DateTimeKind.Utc);
                }
                if (ticks < 641782296000000000)
                {
                    return new DateTime(641782296000000000, DateTimeKind.Utc);
                }
                // Returns the guard for ticks from 641782296000000000 up to just below it.
                return new DateTime(641945592000000000, DateTimeKind.Utc);
            }
            // After the last group, the final entries are again tested one at a time in ascending
            // order. An input equal to 641945592000000000 lands here and gets 642102840000000000.
            if (ticks < 642102840000000000)
            {
                return new DateTime(642102840000000000, DateTimeKind.Utc);
            }
            if (ticks < 642266136000000000)
            {
                return new DateTime(642266136000000000, DateTimeKind.Utc);
            }
            if (ticks < 642417336000000000)
            {
                return new DateTime(642417336000000000, DateTimeKind.Utc);
            }
            if (ticks < 642580632000000000)
            {
                return new DateTime(642580632000000000, DateTimeKind.Utc);
            }
            if (ticks < 642731832000000000)
            {
                return new DateTime(642731832000000000, DateTimeKind.Utc);
            }
            // Every input at or above 642731832000000000 reaches this line, including the largest
            // DateTime values. Unlike every other return, this value is not repeated from a
            // preceding test.
            return new DateTime(642814668000000000, DateTimeKind.Utc);
        }

    /// <summary>
    /// Returns the threshold list, building it on the first call and returning the cached instance
    /// on every call after that.
    /// </summary>
    IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
    {
      // Fast path. Once the field is set, callers return it without taking the lock.
      if (_utcThresholds == null)
      {
        // The lock makes concurrent first callers wait for each other, so the list is not built
        // several times in parallel.
        lock (_lockUtcObj)
        {
          // Checked again under the lock, because another thread may have filled the field while
          // this one was waiting. Without this check the list would be built a second time and the
          // earlier result replaced.
          if (_utcThresholds == null)
          {
            // If InitializeUtcThresholds returns null, the field stays null and the next call runs
            // the build again.
            _utcThresholds = InitializeUtcThresholds();
          }
        }
      }
      // After the first successful build, every caller receives the same list instance.
      return _utcThresholds;
    }
  }
}
