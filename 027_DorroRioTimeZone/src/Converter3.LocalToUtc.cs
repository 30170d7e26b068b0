/*
 * Converts a local DateTime to UTC by adding an offset to its tick count, choosing the offset from
 * a hard-coded ascending list of tick thresholds. The outer if statements split the tick range
 * roughly like a binary search, and each inner branch holds a short chain of strict less-than
 * tests where the first match returns. The earliest range adds 152640000000 ticks (4 h 14 min 24
 * s). Every later branch adds either 144000000000 ticks (four hours) or 108000000000 ticks (three
 * hours), switching between the two at many thresholds. The method reads no fields, so its result
 * depends only on the input's ticks and calls need no particular order.
 */
namespace DorroRio.TimeZone
{
    using System;

    internal sealed partial class Converter3 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Explicit interface implementation, so it can be called only through an ITimeConverter
        /// reference, not through a Converter3 variable. The result is always new
        /// DateTime(local.Ticks + offset, DateTimeKind.Utc); the whole body only picks the offset.
        /// Every test is a strict less-than, so input ticks equal to a threshold take the branch
        /// above it. For an input within four hours of DateTime.MaxValue, the sum passes the
        /// largest valid tick count and the DateTime constructor throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Only the tick count is read and local.Kind is ignored, so a value already marked Utc
            // or Local is shifted like an Unspecified one. At 100 ns per tick, 36000000000 ticks
            // make one hour, 108000000000 three hours and 144000000000 four hours.
            var ticks = local.Ticks;
            // Root split: ticks below 616090860000000000 are searched in this branch and the rest
            // in the else branch further down. Many split points in the outer levels are also
            // places where the offset changes, but not all of them; at 605261376000000000, for
            // instance, both sides add the same offset.
            if (ticks < 616090860000000000L)
            {
                // Second-level split of the lower half. At this value the offset does not change:
                // the last branch below it and the first branch above it both add 144000000000
                // ticks.
                if (ticks < 605261376000000000L)
                {
                    // Earliest range, from tick 0 up to 600039368640000000. It is the only branch
                    // that adds 152640000000 ticks; every later branch adds a whole number of
                    // hours.
                    if (ticks < 600039368640000000L)
                    {
                        // Example: ticks 600000000000000000 give 600000152640000000. At the upper
                        // edge the offset drops by 8640000000 ticks (864 s). Input
                        // 600039368639999999 yields 600039521279999999, while input
                        // 600039368640000000 yields 600039512640000000, so UTC values in that
                        // 864-second band come from two different inputs.
                        return new DateTime(ticks + 152640000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // From 600039368640000000 up to this threshold the offset is four hours.
                        // The first test on the else side also returns four hours, so crossing
                        // this value changes which branch answers but not the result.
                        if (ticks < 604314432000000000L)
                        {
                            // Example: ticks 604000000000000000 return 604000144000000000.
                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            // The four-hour offset continues up to 604393092000000000, which is
                            // 78660000000000 ticks (91 days and one hour) past the previous
                            // threshold.
                            if (ticks < 604393092000000000L)
                            {
                                // Same result as the branch above; only the tested range differs.
                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                // From 604393092000000000 the offset falls to three hours. Input
                                // 604393056000000000, one hour below the threshold, maps to
                                // 604393200000000000 with four hours added, and input
                                // 604393092000000000 maps to the same 604393200000000000 with
                                // three hours added. A one-hour band of UTC results is therefore
                                // produced twice.
                                if (ticks < 604551132000000000L)
                                {
                                    // This three-hour range spans 158040000000000 ticks, that is
                                    // 182 days and 22 hours, and ends at 604551132000000000.
                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // One-hour slice from 604551132000000000 to 604551168000000000
                                    // (36000000000 ticks). It has its own test but still adds
                                    // three hours, the same as the range before it.
                                    if (ticks < 604551168000000000L)
                                    {
                                        // Example: 604551150000000000 maps to 604551258000000000.
                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // The offset rises to four hours at 604551168000000000.
                                        // Input 604551167999999999 gives 604551275999999999, but
                                        // 604551168000000000 gives 604551312000000000, so no input
                                        // maps to the UTC values from 604551276000000000 up to
                                        // 604551312000000000.
                                        if (ticks < 604946016000000000L)
                                        {
                                            // Four hours for inputs from 604551168000000000 up to
                                            // 604946016000000000.
                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // Another four-hour stretch, up to 605035116000000000.
                                            // The result matches the branch above, so this test
                                            // only splits the range.
                                            if (ticks < 605035116000000000L)
                                            {
                                                // Example: 605000000000000000 returns
                                                // 605000144000000000.
                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Three hours from 605035116000000000 up to
                                                // 605204388000000000. The drop repeats what happens
                                                // at 604393092000000000: the hour of inputs just
                                                // below the threshold and the hour starting at it
                                                // yield the same UTC values.
                                                if (ticks < 605204388000000000L)
                                                {
                                                    // Lowest input here, 605035116000000000, maps to
                                                    // 605035224000000000.
                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour slice from 605204388000000000 to
                                                    // 605204424000000000, again adding three hours like
                                                    // the range just before it.
                                                    if (ticks < 605204424000000000L)
                                                    {
                                                        // Slice start 605204388000000000 maps to
                                                        // 605204496000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // Everything from 605204424000000000 up to the outer
                                                        // bound 605261376000000000 adds four hours, and so
                                                        // does the first branch past that bound. Example:
                                                        // 605204424000000000 maps to 605204568000000000.
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Second part of the lower half. Ticks from 605261376000000000 up to
                    // 606631716000000000 are searched in the chain below; the rest go to the else
                    // branch.
                    if (ticks < 606631716000000000L)
                    {
                        // Four hours continue from the split at 605261376000000000 up to
                        // 605688228000000000.
                        if (ticks < 605688228000000000L)
                        {
                            // Example: 605261376000000000 becomes 605261520000000000.
                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            // Three hours from 605688228000000000 up to 605784924000000000.
                            if (ticks < 605784924000000000L)
                            {
                                // Lowest input here, 605688228000000000, maps to
                                // 605688336000000000.
                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                // One-hour slice ending at 605784960000000000. It adds three
                                // hours, matching the branch above.
                                if (ticks < 605784960000000000L)
                                {
                                    // Slice start 605784924000000000 maps to 605785032000000000.
                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // Four hours from 605784960000000000 up to 606000996000000000.
                                    // At that edge, 605784959999999999 becomes 605785067999999999,
                                    // but 605784960000000000 becomes 605785104000000000.
                                    if (ticks < 606000996000000000L)
                                    {
                                        // Example: 605900000000000000 returns 605900144000000000.
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // Three hours from 606000996000000000 up to
                                        // 606106332000000000.
                                        if (ticks < 606106332000000000L)
                                        {
                                            // Lowest input here, 606000996000000000, maps to
                                            // 606001104000000000.
                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // One-hour slice up to 606106368000000000, still three
                                            // hours.
                                            if (ticks < 606106368000000000L)
                                            {
                                                // Slice start 606106332000000000 maps to
                                                // 606106440000000000.
                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Four hours from 606106368000000000 up to
                                                // 606311172000000000.
                                                if (ticks < 606311172000000000L)
                                                {
                                                    // Lowest input here, 606106368000000000, maps to
                                                    // 606106512000000000.
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // Three hours from 606311172000000000 up to
                                                    // 606421692000000000.
                                                    if (ticks < 606421692000000000L)
                                                    {
                                                        // Lowest input here, 606311172000000000, maps to
                                                        // 606311280000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour slice up to 606421728000000000, with the
                                                        // same three-hour offset.
                                                        if (ticks < 606421728000000000L)
                                                        {
                                                            // Slice start 606421692000000000 maps to
                                                            // 606421800000000000.
                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Four hours from 606421728000000000 up to this
                                                            // chain's bound, 606631716000000000, where the
                                                            // offset drops back to three hours. Example:
                                                            // 606421728000000000 maps to 606421872000000000.
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Ticks from 606631716000000000 up to 607690908000000000 are handled in
                        // the chain below; larger ones fall to the else branch.
                        if (ticks < 607690908000000000L)
                        {
                            // Three hours from 606631716000000000 up to 606736188000000000.
                            if (ticks < 606736188000000000L)
                            {
                                // Lowest input here, 606631716000000000, maps to
                                // 606631824000000000.
                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                // One-hour slice ending at 606736224000000000. It adds three
                                // hours, the same as the branch before.
                                if (ticks < 606736224000000000L)
                                {
                                    // Slice start 606736188000000000 maps to 606736296000000000.
                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // Four hours from 606736224000000000 up to 606946212000000000.
                                    if (ticks < 606946212000000000L)
                                    {
                                        // Lowest input here, 606736224000000000, maps to
                                        // 606736368000000000.
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // Three hours from 606946212000000000 up to
                                        // 607061916000000000. Inputs in the hour just below
                                        // 606946212000000000 give the same UTC values as the hour
                                        // starting at it.
                                        if (ticks < 607061916000000000L)
                                        {
                                            // Lowest input here, 606946212000000000, maps to
                                            // 606946320000000000.
                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // One-hour slice up to 607061952000000000, three
                                            // hours.
                                            if (ticks < 607061952000000000L)
                                            {
                                                // Slice start 607061916000000000 maps to
                                                // 607062024000000000.
                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Four hours from 607061952000000000 up to
                                                // 607260708000000000.
                                                if (ticks < 607260708000000000L)
                                                {
                                                    // Lowest input here, 607061952000000000, maps to
                                                    // 607062096000000000.
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // Three hours from 607260708000000000 up to
                                                    // 607388508000000000.
                                                    if (ticks < 607388508000000000L)
                                                    {
                                                        // Lowest input here, 607260708000000000, maps to
                                                        // 607260816000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour slice ending at 607388544000000000, three
                                                        // hours.
                                                        if (ticks < 607388544000000000L)
                                                        {
                                                            // Slice start 607388508000000000 maps to
                                                            // 607388616000000000.
                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Four hours from 607388544000000000 up to
                                                            // 607587300000000000.
                                                            if (ticks < 607587300000000000L)
                                                            {
                                                                // Lowest input here, 607388544000000000, maps to
                                                                // 607388688000000000.
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // Three hours from 607587300000000000 up to the
                                                                // split at 607690908000000000. The one-hour slice
                                                                // that follows, 607690908000000000 to
                                                                // 607690944000000000, is the first test on the other
                                                                // side of the split. Example: 607587300000000000
                                                                // maps to 607587408000000000.
                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Ticks from 607690908000000000 up to 608629248000000000 go to the
                            // chain below; higher ones go to the else branch.
                            if (ticks < 608629248000000000L)
                            {
                                // One-hour slice starting exactly at the split and ending at
                                // 607690944000000000. It adds three hours, like the last branch
                                // before the split, so results stay continuous across the split.
                                if (ticks < 607690944000000000L)
                                {
                                    // Slice start 607690908000000000 maps to 607691016000000000.
                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // Four hours from 607690944000000000 up to 607889700000000000.
                                    // Input 607690944000000000 gives 607691088000000000, one hour
                                    // later than the 607691052000000000 that a three-hour offset
                                    // would give.
                                    if (ticks < 607889700000000000L)
                                    {
                                        // Example: 607800000000000000 returns 607800144000000000.
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // Three hours from 607889700000000000 up to
                                        // 608017500000000000.
                                        if (ticks < 608017500000000000L)
                                        {
                                            // Lowest input here, 607889700000000000, maps to
                                            // 607889808000000000.
                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // One-hour slice up to 608017536000000000, three
                                            // hours.
                                            if (ticks < 608017536000000000L)
                                            {
                                                // Slice start 608017500000000000 maps to
                                                // 608017608000000000.
                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Four hours from 608017536000000000 up to
                                                // 608216292000000000.
                                                if (ticks < 608216292000000000L)
                                                {
                                                    // Lowest input here, 608017536000000000, maps to
                                                    // 608017680000000000.
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // Three hours from 608216292000000000 up to
                                                    // 608319036000000000.
                                                    if (ticks < 608319036000000000L)
                                                    {
                                                        // Lowest input here, 608216292000000000, maps to
                                                        // 608216400000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour slice up to 608319072000000000, three
                                                        // hours.
                                                        if (ticks < 608319072000000000L)
                                                        {
                                                            // Slice start 608319036000000000 maps to
                                                            // 608319144000000000.
                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Four hours from 608319072000000000 up to
                                                            // 608530788000000000.
                                                            if (ticks < 608530788000000000L)
                                                            {
                                                                // Lowest input here, 608319072000000000, maps to
                                                                // 608319216000000000.
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // Three hours from 608530788000000000 up to the
                                                                // split at 608629248000000000. Past the split the
                                                                // offset is four hours, and no separate one-hour
                                                                // slice comes before that change. Example:
                                                                // 608530788000000000 maps to 608530896000000000.
                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Ticks from 608629248000000000 up to 609782724000000000 are
                                // tested here. At 608629248000000000 the offset rises from three
                                // to four hours: input 608629247999999999 gives
                                // 608629355999999999, and input 608629248000000000 gives
                                // 608629392000000000.
                                if (ticks < 609782724000000000L)
                                {
                                    // Four hours from the split up to 608845284000000000.
                                    if (ticks < 608845284000000000L)
                                    {
                                        // Example: 608700000000000000 returns 608700144000000000.
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // Three hours from 608845284000000000 up to
                                        // 608954940000000000.
                                        if (ticks < 608954940000000000L)
                                        {
                                            // Lowest input here, 608845284000000000, maps to
                                            // 608845392000000000.
                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // One-hour slice up to 608954976000000000, three
                                            // hours.
                                            if (ticks < 608954976000000000L)
                                            {
                                                // Slice start 608954940000000000 maps to
                                                // 608955048000000000.
                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Four hours from 608954976000000000 up to
                                                // 609159780000000000.
                                                if (ticks < 609159780000000000L)
                                                {
                                                    // Lowest input here, 608954976000000000, maps to
                                                    // 608955120000000000.
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // Three hours from 609159780000000000 up to
                                                    // 609281532000000000.
                                                    if (ticks < 609281532000000000L)
                                                    {
                                                        // Lowest input here, 609159780000000000, maps to
                                                        // 609159888000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour slice up to 609281568000000000, three
                                                        // hours.
                                                        if (ticks < 609281568000000000L)
                                                        {
                                                            // Slice start 609281532000000000 maps to
                                                            // 609281640000000000.
                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Four hours from 609281568000000000 up to
                                                            // 609468228000000000.
                                                            if (ticks < 609468228000000000L)
                                                            {
                                                                // Lowest input here, 609281568000000000, maps to
                                                                // 609281712000000000.
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // Three hours from 609468228000000000 up to
                                                                // 609596028000000000.
                                                                if (ticks < 609596028000000000L)
                                                                {
                                                                    // Lowest input here, 609468228000000000, maps to
                                                                    // 609468336000000000.
                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour slice up to 609596064000000000, three
                                                                    // hours.
                                                                    if (ticks < 609596064000000000L)
                                                                    {
                                                                        // Slice start 609596028000000000 maps to
                                                                        // 609596136000000000.
                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Four hours from 609596064000000000 up to the split
                                                                        // at 609782724000000000, where the next branch drops
                                                                        // back to three hours. Example: 609596064000000000
                                                                        // maps to 609596208000000000.
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Ticks from 609782724000000000 up to 610847964000000000. The
                                    // split value itself is a change from four to three hours.
                                    if (ticks < 610847964000000000L)
                                    {
                                        // Three hours up to 609916572000000000. Inputs
                                        // 609782688000000000 (one hour below the split, four hours
                                        // added) and 609782724000000000 (three hours added) both
                                        // give 609782832000000000.
                                        if (ticks < 609916572000000000L)
                                        {
                                            // Example: 609850000000000000 returns
                                            // 609850108000000000.
                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // One-hour slice up to 609916608000000000, three
                                            // hours.
                                            if (ticks < 609916608000000000L)
                                            {
                                                // Slice start 609916572000000000 maps to
                                                // 609916680000000000.
                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Four hours from 609916608000000000 up to
                                                // 610115364000000000.
                                                if (ticks < 610115364000000000L)
                                                {
                                                    // Lowest input here, 609916608000000000, maps to
                                                    // 609916752000000000.
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // Three hours from 610115364000000000 up to
                                                    // 610218108000000000.
                                                    if (ticks < 610218108000000000L)
                                                    {
                                                        // Lowest input here, 610115364000000000, maps to
                                                        // 610115472000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour slice up to 610218144000000000, three
                                                        // hours.
                                                        if (ticks < 610218144000000000L)
                                                        {
                                                            // Slice start 610218108000000000 maps to
                                                            // 610218216000000000.
                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Four hours from 610218144000000000 up to
                                                            // 610441956000000000.
                                                            if (ticks < 610441956000000000L)
                                                            {
                                                                // Lowest input here, 610218144000000000, maps to
                                                                // 610218288000000000.
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // Three hours from 610441956000000000 up to
                                                                // 610545564000000000.
                                                                if (ticks < 610545564000000000L)
                                                                {
                                                                    // Lowest input here, 610441956000000000, maps to
                                                                    // 610442064000000000.
                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour slice up to 610545600000000000, three
                                                                    // hours.
                                                                    if (ticks < 610545600000000000L)
                                                                    {
                                                                        // Slice start 610545564000000000 maps to
                                                                        // 610545672000000000.
                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Four hours from 610545600000000000 up to
                                                                        // 610757316000000000.
                                                                        if (ticks < 610757316000000000L)
                                                                        {
                                                                            // Lowest input here, 610545600000000000, maps to
                                                                            // 610545744000000000.
                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // Three hours from 610757316000000000 up to the
                                                                            // split at 610847964000000000. The slice that
                                                                            // follows begins on the other side of the split.
                                                                            // Example: 610757316000000000 maps to
                                                                            // 610757424000000000.
                                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Ticks from 610847964000000000 up to 611803584000000000
                                        // are searched in the chain below.
                                        if (ticks < 611803584000000000L)
                                        {
                                            // One-hour slice from the split to 610848000000000000.
                                            // It adds three hours, matching the branch before the
                                            // split.
                                            if (ticks < 610848000000000000L)
                                            {
                                                // Slice start 610847964000000000 maps to
                                                // 610848072000000000.
                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Four hours from 610848000000000000 up to
                                                // 611046756000000000.
                                                if (ticks < 611046756000000000L)
                                                {
                                                    // Lowest input here, 610848000000000000, maps to
                                                    // 610848144000000000.
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // Three hours from 611046756000000000 up to
                                                    // 611174556000000000.
                                                    if (ticks < 611174556000000000L)
                                                    {
                                                        // Lowest input here, 611046756000000000, maps to
                                                        // 611046864000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour slice up to 611174592000000000, three
                                                        // hours.
                                                        if (ticks < 611174592000000000L)
                                                        {
                                                            // Slice start 611174556000000000 maps to
                                                            // 611174664000000000.
                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Four hours from 611174592000000000 up to
                                                            // 611361252000000000.
                                                            if (ticks < 611361252000000000L)
                                                            {
                                                                // Lowest input here, 611174592000000000, maps to
                                                                // 611174736000000000.
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // Three hours from 611361252000000000 up to
                                                                // 611489052000000000.
                                                                if (ticks < 611489052000000000L)
                                                                {
                                                                    // Lowest input here, 611361252000000000, maps to
                                                                    // 611361360000000000.
                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour slice up to 611489088000000000, three
                                                                    // hours.
                                                                    if (ticks < 611489088000000000L)
                                                                    {
                                                                        // Slice start 611489052000000000 maps to
                                                                        // 611489160000000000.
                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Four hours from 611489088000000000 up to
                                                                        // 611699940000000000.
                                                                        if (ticks < 611699940000000000L)
                                                                        {
                                                                            // Lowest input here, 611489088000000000, maps to
                                                                            // 611489232000000000.
                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // Three hours from 611699940000000000 up to the
                                                                            // split at 611803584000000000. Past it the offset is
                                                                            // four hours, with no one-hour slice in between.
                                                                            // Example: 611699940000000000 maps to
                                                                            // 611700048000000000.
                                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Ticks from 611803584000000000 up to
                                            // 613701864000000000 are handled by the chain below;
                                            // the rest by the else branch.
                                            if (ticks < 613701864000000000L)
                                            {
                                                // Four hours from 611803584000000000 up to
                                                // 611996292000000000.
                                                if (ticks < 611996292000000000L)
                                                {
                                                    // Lowest input here, 611803584000000000, maps to
                                                    // 611803728000000000.
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // Three hours from 611996292000000000 up to
                                                    // 612124092000000000.
                                                    if (ticks < 612124092000000000L)
                                                    {
                                                        // Lowest input here, 611996292000000000, maps to
                                                        // 611996400000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour slice up to 612124128000000000, three
                                                        // hours.
                                                        if (ticks < 612124128000000000L)
                                                        {
                                                            // Slice start 612124092000000000 maps to
                                                            // 612124200000000000.
                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Four hours from 612124128000000000 up to
                                                            // 612310788000000000.
                                                            if (ticks < 612310788000000000L)
                                                            {
                                                                // Lowest input here, 612124128000000000, maps to
                                                                // 612124272000000000.
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // Three hours from 612310788000000000 up to
                                                                // 612438588000000000.
                                                                if (ticks < 612438588000000000L)
                                                                {
                                                                    // Lowest input here, 612310788000000000, maps to
                                                                    // 612310896000000000.
                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour slice up to 612438624000000000, three
                                                                    // hours.
                                                                    if (ticks < 612438624000000000L)
                                                                    {
                                                                        // Slice start 612438588000000000 maps to
                                                                        // 612438696000000000.
                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Four hours from 612438624000000000 up to
                                                                        // 612553644000000000.
                                                                        if (ticks < 612553644000000000L)
                                                                        {
                                                                            // Lowest input here, 612438624000000000, maps to
                                                                            // 612438768000000000.
                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // From 612553644000000000, both outcomes of this
                                                                            // test add three hours, both below
                                                                            // 613661904000000000 and from there up to the split
                                                                            // at 613701864000000000. Together they form one
                                                                            // unbroken three-hour range of 1148220000000000
                                                                            // ticks, which is 1328 days and 23 hours.
                                                                            if (ticks < 613661904000000000L)
                                                                            {
                                                                                // Example: 613000000000000000 returns
                                                                                // 613000108000000000.
                                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // The same three-hour offset covers the last
                                                                                // 39960000000000 ticks (46 days and 6 hours) before
                                                                                // the split.
                                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Ticks from 613701864000000000 up to
                                                // 614645352000000000. At the split the offset rises
                                                // to four hours, again with no one-hour slice before
                                                // it: input 613701864000000000 gives
                                                // 613702008000000000.
                                                if (ticks < 614645352000000000L)
                                                {
                                                    // Four hours up to 613782144000000000.
                                                    if (ticks < 613782144000000000L)
                                                    {
                                                        // Example: 613750000000000000 returns
                                                        // 613750144000000000.
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // Four hours continue up to 613883340000000000. This
                                                        // test only divides a range whose offset does not
                                                        // change.
                                                        if (ticks < 613883340000000000L)
                                                        {
                                                            // Lowest input here, 613782144000000000, maps to
                                                            // 613782288000000000.
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Three hours from 613883340000000000 up to
                                                            // 614016324000000000.
                                                            if (ticks < 614016324000000000L)
                                                            {
                                                                // Lowest input here, 613883340000000000, maps to
                                                                // 613883448000000000.
                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // One-hour slice up to 614016360000000000, three
                                                                // hours.
                                                                if (ticks < 614016360000000000L)
                                                                {
                                                                    // Slice start 614016324000000000 maps to
                                                                    // 614016432000000000.
                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // Four hours from 614016360000000000 up to
                                                                    // 614197836000000000.
                                                                    if (ticks < 614197836000000000L)
                                                                    {
                                                                        // Lowest input here, 614016360000000000, maps to
                                                                        // 614016504000000000.
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Three hours from 614197836000000000 up to
                                                                        // 614330820000000000.
                                                                        if (ticks < 614330820000000000L)
                                                                        {
                                                                            // Lowest input here, 614197836000000000, maps to
                                                                            // 614197944000000000.
                                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // One-hour slice up to 614330856000000000, three
                                                                            // hours.
                                                                            if (ticks < 614330856000000000L)
                                                                            {
                                                                                // Slice start 614330820000000000 maps to
                                                                                // 614330928000000000.
                                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // Four hours from 614330856000000000 up to
                                                                                // 614512332000000000.
                                                                                if (ticks < 614512332000000000L)
                                                                                {
                                                                                    // Lowest input here, 614330856000000000, maps to
                                                                                    // 614331000000000000.
                                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Three hours from 614512332000000000 up to the
                                                                                    // split at 614645352000000000, where the offset goes
                                                                                    // back to four hours. Example: 614512332000000000
                                                                                    // maps to 614512440000000000.
                                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Ticks from 614645352000000000 up to the root split
                                                    // at 616090860000000000. Four hours apply up to
                                                    // 614826828000000000.
                                                    if (ticks < 614826828000000000L)
                                                    {
                                                        // Lowest input here, 614645352000000000, maps to
                                                        // 614645496000000000.
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // Three hours from 614826828000000000 up to
                                                        // 614959812000000000.
                                                        if (ticks < 614959812000000000L)
                                                        {
                                                            // Lowest input here, 614826828000000000, maps to
                                                            // 614826936000000000.
                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // One-hour slice up to 614959848000000000, three
                                                            // hours.
                                                            if (ticks < 614959848000000000L)
                                                            {
                                                                // Slice start 614959812000000000 maps to
                                                                // 614959920000000000.
                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // Four hours from 614959848000000000 up to
                                                                // 615461868000000000, a range of 502020000000000
                                                                // ticks (581 days and one hour).
                                                                if (ticks < 615461868000000000L)
                                                                {
                                                                    // Lowest input here, 614959848000000000, maps to
                                                                    // 614959992000000000.
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // Three hours from 615461868000000000 up to
                                                                    // 615594852000000000.
                                                                    if (ticks < 615594852000000000L)
                                                                    {
                                                                        // Lowest input here, 615461868000000000, maps to
                                                                        // 615461976000000000.
                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // One-hour slice up to 615594888000000000, three
                                                                        // hours.
                                                                        if (ticks < 615594888000000000L)
                                                                        {
                                                                            // Slice start 615594852000000000 maps to
                                                                            // 615594960000000000.
                                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // Four hours from 615594888000000000 up to
                                                                            // 615776364000000000.
                                                                            if (ticks < 615776364000000000L)
                                                                            {
                                                                                // Lowest input here, 615594888000000000, maps to
                                                                                // 615595032000000000.
                                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // Three hours from 615776364000000000 up to
                                                                                // 615909348000000000.
                                                                                if (ticks < 615909348000000000L)
                                                                                {
                                                                                    // Lowest input here, 615776364000000000, maps to
                                                                                    // 615776472000000000.
                                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // One-hour slice up to 615909384000000000, three
                                                                                    // hours.
                                                                                    if (ticks < 615909384000000000L)
                                                                                    {
                                                                                        // Slice start 615909348000000000 maps to
                                                                                        // 615909456000000000.
                                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // Four hours from 615909384000000000 up to the root
                                                                                        // split. The first branch of the upper half adds
                                                                                        // three hours, so the root split is also an offset
                                                                                        // change. Example: 615909384000000000 maps to
                                                                                        // 615909528000000000.
                                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Upper half of the search, ticks from 616090860000000000 upward. Those below
                // 627430860000000000 are handled in this branch, larger ones in the else branch.
                if (ticks < 627430860000000000L)
                {
                    // Ticks below 617487876000000000 take the chain below; the rest continue at
                    // the next split.
                    if (ticks < 617487876000000000L)
                    {
                        // Three hours from 616090860000000000 up to 616223844000000000. Input
                        // 616090824000000000 (four hours added) and input 616090860000000000
                        // (three hours added) both give 616090968000000000.
                        if (ticks < 616223844000000000L)
                        {
                            // Example: 616150000000000000 returns 616150108000000000.
                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            // One-hour slice up to 616223880000000000, three hours.
                            if (ticks < 616223880000000000L)
                            {
                                // Slice start 616223844000000000 maps to 616223952000000000.
                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                // Four hours from 616223880000000000 up to 616405356000000000.
                                if (ticks < 616405356000000000L)
                                {
                                    // Lowest input here, 616223880000000000, maps to
                                    // 616224024000000000.
                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // Three hours from 616405356000000000 up to
                                    // 616538340000000000.
                                    if (ticks < 616538340000000000L)
                                    {
                                        // Lowest input here, 616405356000000000, maps to
                                        // 616405464000000000.
                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // One-hour slice up to 616538376000000000, three hours.
                                        if (ticks < 616538376000000000L)
                                        {
                                            // Slice start 616538340000000000 maps to
                                            // 616538448000000000.
                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // Four hours from 616538376000000000 up to
                                            // 617040396000000000.
                                            if (ticks < 617040396000000000L)
                                            {
                                                // Lowest input here, 616538376000000000, maps to
                                                // 616538520000000000.
                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Three hours from 617040396000000000 up to
                                                // 617173380000000000.
                                                if (ticks < 617173380000000000L)
                                                {
                                                    // Lowest input here, 617040396000000000, maps to
                                                    // 617040504000000000.
                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour slice up to 617173416000000000, three
                                                    // hours.
                                                    if (ticks < 617173416000000000L)
                                                    {
                                                        // Slice start 617173380000000000 maps to
                                                        // 617173488000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // Four hours from 617173416000000000 up to
                                                        // 617354892000000000.
                                                        if (ticks < 617354892000000000L)
                                                        {
                                                            // Lowest input here, 617173416000000000, maps to
                                                            // 617173560000000000.
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Three hours from 617354892000000000 up to the
                                                            // split at 617487876000000000. The one-hour slice
                                                            // that follows starts exactly at the split. Example:
                                                            // 617354892000000000 maps to 617355000000000000.
                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Ticks from 617487876000000000 up to 619090632000000000 are searched in
                        // the chain below.
                        if (ticks < 619090632000000000L)
                        {
                            // One-hour slice from the split to 617487912000000000. It adds three
                            // hours, continuous with the branch before the split.
                            if (ticks < 617487912000000000L)
                            {
                                // Slice start 617487876000000000 maps to 617487984000000000.
                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                // Four hours from 617487912000000000 up to 617669388000000000.
                                if (ticks < 617669388000000000L)
                                {
                                    // Lowest input here, 617487912000000000, maps to
                                    // 617488056000000000.
                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // Three hours from 617669388000000000 up to
                                    // 617802372000000000.
                                    if (ticks < 617802372000000000L)
                                    {
                                        // Lowest input here, 617669388000000000, maps to
                                        // 617669496000000000.
                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // One-hour slice up to 617802408000000000, three hours.
                                        if (ticks < 617802408000000000L)
                                        {
                                            // Slice start 617802372000000000 maps to
                                            // 617802480000000000.
                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // Four hours from 617802408000000000 up to
                                            // 617983884000000000.
                                            if (ticks < 617983884000000000L)
                                            {
                                                // Lowest input here, 617802408000000000, maps to
                                                // 617802552000000000.
                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Three hours from 617983884000000000 up to
                                                // 618116868000000000.
                                                if (ticks < 618116868000000000L)
                                                {
                                                    // Lowest input here, 617983884000000000, maps to
                                                    // 617983992000000000.
                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour slice up to 618116904000000000, three
                                                    // hours.
                                                    if (ticks < 618116904000000000L)
                                                    {
                                                        // Slice start 618116868000000000 maps to
                                                        // 618116976000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // Four hours from 618116904000000000 up to
                                                        // 618933420000000000, a stretch of 816516000000000
                                                        // ticks (945 days and one hour).
                                                        if (ticks < 618933420000000000L)
                                                        {
                                                            // Lowest input here, 618116904000000000, maps to
                                                            // 618117048000000000.
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Three hours from 618933420000000000 up to the
                                                            // split at 619090632000000000. Above it the offset
                                                            // is four hours, with no one-hour slice in between.
                                                            // Example: 618933420000000000 maps to
                                                            // 618933528000000000.
                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Ticks from 619090632000000000 up to 620191404000000000 are handled
                            // here; larger ones in the else branch.
                            if (ticks < 620191404000000000L)
                            {
                                // Four hours from 619090632000000000 up to 619247916000000000.
                                // Input 619090631999999999 gives 619090739999999999, and input
                                // 619090632000000000 gives 619090776000000000.
                                if (ticks < 619247916000000000L)
                                {
                                    // Example: 619200000000000000 returns 619200144000000000.
                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // Three hours from 619247916000000000 up to
                                    // 619405092000000000.
                                    if (ticks < 619405092000000000L)
                                    {
                                        // Lowest input here, 619247916000000000, maps to
                                        // 619248024000000000.
                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // One-hour slice up to 619405128000000000, three hours.
                                        if (ticks < 619405128000000000L)
                                        {
                                            // Slice start 619405092000000000 maps to
                                            // 619405200000000000.
                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // Four hours from 619405128000000000 up to
                                            // 619562412000000000.
                                            if (ticks < 619562412000000000L)
                                            {
                                                // Lowest input here, 619405128000000000, maps to
                                                // 619405272000000000.
                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Three hours from 619562412000000000 up to
                                                // 619719588000000000.
                                                if (ticks < 619719588000000000L)
                                                {
                                                    // Lowest input here, 619562412000000000, maps to
                                                    // 619562520000000000.
                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour slice up to 619719624000000000, three
                                                    // hours.
                                                    if (ticks < 619719624000000000L)
                                                    {
                                                        // Slice start 619719588000000000 maps to
                                                        // 619719696000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // Four hours from 619719624000000000 up to
                                                        // 619876908000000000.
                                                        if (ticks < 619876908000000000L)
                                                        {
                                                            // Lowest input here, 619719624000000000, maps to
                                                            // 619719768000000000.
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Three hours from 619876908000000000 up to
                                                            // 620040132000000000.
                                                            if (ticks < 620040132000000000L)
                                                            {
                                                                // Lowest input here, 619876908000000000, maps to
                                                                // 619877016000000000.
                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // One-hour slice up to 620040168000000000, three
                                                                // hours.
                                                                if (ticks < 620040168000000000L)
                                                                {
                                                                    // Slice start 620040132000000000 maps to
                                                                    // 620040240000000000.
                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // Four hours from 620040168000000000 up to the split
                                                                    // at 620191404000000000, after which the offset
                                                                    // drops to three hours. Example: 620040168000000000
                                                                    // maps to 620040312000000000.
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Ticks from 620191404000000000 up to 621298116000000000 are
                                // searched in the chain below.
                                if (ticks < 621298116000000000L)
                                {
                                    // Three hours from 620191404000000000 up to
                                    // 620354628000000000. The hour of inputs below the split and
                                    // the hour starting at it give the same UTC values.
                                    if (ticks < 620354628000000000L)
                                    {
                                        // Lowest input here, 620191404000000000, maps to
                                        // 620191512000000000.
                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // One-hour slice up to 620354664000000000, three hours.
                                        if (ticks < 620354664000000000L)
                                        {
                                            // Slice start 620354628000000000 maps to
                                            // 620354736000000000.
                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // Four hours from 620354664000000000 up to
                                            // 620511948000000000.
                                            if (ticks < 620511948000000000L)
                                            {
                                                // Lowest input here, 620354664000000000, maps to
                                                // 620354808000000000.
                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Three hours from 620511948000000000 up to
                                                // 620669124000000000.
                                                if (ticks < 620669124000000000L)
                                                {
                                                    // Lowest input here, 620511948000000000, maps to
                                                    // 620512056000000000.
                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour slice up to 620669160000000000, three
                                                    // hours.
                                                    if (ticks < 620669160000000000L)
                                                    {
                                                        // Slice start 620669124000000000 maps to
                                                        // 620669232000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // Four hours from 620669160000000000 up to
                                                        // 620826444000000000.
                                                        if (ticks < 620826444000000000L)
                                                        {
                                                            // Lowest input here, 620669160000000000, maps to
                                                            // 620669304000000000.
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Three hours from 620826444000000000 up to
                                                            // 620983620000000000.
                                                            if (ticks < 620983620000000000L)
                                                            {
                                                                // Lowest input here, 620826444000000000, maps to
                                                                // 620826552000000000.
                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // One-hour slice up to 620983656000000000, three
                                                                // hours.
                                                                if (ticks < 620983656000000000L)
                                                                {
                                                                    // Slice start 620983620000000000 maps to
                                                                    // 620983728000000000.
                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // Four hours from 620983656000000000 up to
                                                                    // 621140940000000000.
                                                                    if (ticks < 621140940000000000L)
                                                                    {
                                                                        // Lowest input here, 620983656000000000, maps to
                                                                        // 620983800000000000.
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Three hours from 621140940000000000 up to the
                                                                        // split at 621298116000000000. The following slice
                                                                        // starts exactly at the split. Example:
                                                                        // 621140940000000000 maps to 621141048000000000.
                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Ticks from 621298116000000000 up to 622247688000000000 go to
                                    // the chain below.
                                    if (ticks < 622247688000000000L)
                                    {
                                        // One-hour slice from the split to 621298152000000000,
                                        // three hours, continuous with the branch before the
                                        // split.
                                        if (ticks < 621298152000000000L)
                                        {
                                            // Slice start 621298116000000000 maps to
                                            // 621298224000000000.
                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // Four hours from 621298152000000000 up to
                                            // 621455436000000000.
                                            if (ticks < 621455436000000000L)
                                            {
                                                // Lowest input here, 621298152000000000, maps to
                                                // 621298296000000000.
                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Three hours from 621455436000000000 up to
                                                // 621612612000000000.
                                                if (ticks < 621612612000000000L)
                                                {
                                                    // Lowest input here, 621455436000000000, maps to
                                                    // 621455544000000000.
                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour slice up to 621612648000000000, three
                                                    // hours.
                                                    if (ticks < 621612648000000000L)
                                                    {
                                                        // Slice start 621612612000000000 maps to
                                                        // 621612720000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // Four hours from 621612648000000000 up to
                                                        // 621769932000000000.
                                                        if (ticks < 621769932000000000L)
                                                        {
                                                            // Lowest input here, 621612648000000000, maps to
                                                            // 621612792000000000.
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Three hours from 621769932000000000 up to
                                                            // 621933156000000000.
                                                            if (ticks < 621933156000000000L)
                                                            {
                                                                // Lowest input here, 621769932000000000, maps to
                                                                // 621770040000000000.
                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // One-hour slice up to 621933192000000000, three
                                                                // hours.
                                                                if (ticks < 621933192000000000L)
                                                                {
                                                                    // Slice start 621933156000000000 maps to
                                                                    // 621933264000000000.
                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // Four hours from 621933192000000000 up to
                                                                    // 622090476000000000.
                                                                    if (ticks < 622090476000000000L)
                                                                    {
                                                                        // Lowest input here, 621933192000000000, maps to
                                                                        // 621933336000000000.
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Three hours from 622090476000000000 up to the
                                                                        // split at 622247688000000000. Above it the offset
                                                                        // is four hours, with no slice in between. Example:
                                                                        // 622090476000000000 maps to 622090584000000000.
                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Ticks from 622247688000000000 up to 623191176000000000
                                        // are handled here; the rest in the else branch.
                                        if (ticks < 623191176000000000L)
                                        {
                                            // Four hours from 622247688000000000 up to
                                            // 622404972000000000.
                                            if (ticks < 622404972000000000L)
                                            {
                                                // Lowest input here, 622247688000000000, maps to
                                                // 622247832000000000.
                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Three hours from 622404972000000000 up to
                                                // 622562148000000000.
                                                if (ticks < 622562148000000000L)
                                                {
                                                    // Lowest input here, 622404972000000000, maps to
                                                    // 622405080000000000.
                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour slice up to 622562184000000000, three
                                                    // hours.
                                                    if (ticks < 622562184000000000L)
                                                    {
                                                        // Slice start 622562148000000000 maps to
                                                        // 622562256000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // Four hours from 622562184000000000 up to
                                                        // 622618272000000000. The next test also adds four
                                                        // hours, so crossing 622618272000000000 does not
                                                        // change the result.
                                                        if (ticks < 622618272000000000L)
                                                        {
                                                            // Lowest input here, 622562184000000000, maps to
                                                            // 622562328000000000.
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Four hours continue up to 622719468000000000.
                                                            if (ticks < 622719468000000000L)
                                                            {
                                                                // Lowest input here, 622618272000000000, maps to
                                                                // 622618416000000000.
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // Three hours from 622719468000000000 up to
                                                                // 622876644000000000.
                                                                if (ticks < 622876644000000000L)
                                                                {
                                                                    // Lowest input here, 622719468000000000, maps to
                                                                    // 622719576000000000.
                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour slice up to 622876680000000000, three
                                                                    // hours.
                                                                    if (ticks < 622876680000000000L)
                                                                    {
                                                                        // Slice start 622876644000000000 maps to
                                                                        // 622876752000000000.
                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Four hours from 622876680000000000 up to
                                                                        // 623033964000000000.
                                                                        if (ticks < 623033964000000000L)
                                                                        {
                                                                            // Lowest input here, 622876680000000000, maps to
                                                                            // 622876824000000000.
                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // Three hours from 623033964000000000 up to the
                                                                            // split at 623191176000000000. Above it the offset
                                                                            // is four hours, with no slice in between. Example:
                                                                            // 623033964000000000 maps to 623034072000000000.
                                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Ticks from 623191176000000000 up to
                                            // 624297996000000000 are searched in the chain below.
                                            if (ticks < 624297996000000000L)
                                            {
                                                // Four hours from 623191176000000000 up to
                                                // 623348460000000000.
                                                if (ticks < 623348460000000000L)
                                                {
                                                    // Lowest input here, 623191176000000000, maps to
                                                    // 623191320000000000.
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // Three hours from 623348460000000000 up to
                                                    // 623511684000000000.
                                                    if (ticks < 623511684000000000L)
                                                    {
                                                        // Lowest input here, 623348460000000000, maps to
                                                        // 623348568000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour slice up to 623511720000000000, three
                                                        // hours.
                                                        if (ticks < 623511720000000000L)
                                                        {
                                                            // Slice start 623511684000000000 maps to
                                                            // 623511792000000000.
                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Four hours from 623511720000000000 up to
                                                            // 623662956000000000.
                                                            if (ticks < 623662956000000000L)
                                                            {
                                                                // Lowest input here, 623511720000000000, maps to
                                                                // 623511864000000000.
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // Three hours from 623662956000000000 up to
                                                                // 623826180000000000.
                                                                if (ticks < 623826180000000000L)
                                                                {
                                                                    // Lowest input here, 623662956000000000, maps to
                                                                    // 623663064000000000.
                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour slice up to 623826216000000000, three
                                                                    // hours.
                                                                    if (ticks < 623826216000000000L)
                                                                    {
                                                                        // Slice start 623826180000000000 maps to
                                                                        // 623826288000000000.
                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Four hours from 623826216000000000 up to
                                                                        // 623983500000000000.
                                                                        if (ticks < 623983500000000000L)
                                                                        {
                                                                            // Lowest input here, 623826216000000000, maps to
                                                                            // 623826360000000000.
                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // Three hours from 623983500000000000 up to
                                                                            // 624140676000000000.
                                                                            if (ticks < 624140676000000000L)
                                                                            {
                                                                                // Lowest input here, 623983500000000000, maps to
                                                                                // 623983608000000000.
                                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // One-hour slice up to 624140712000000000, three
                                                                                // hours.
                                                                                if (ticks < 624140712000000000L)
                                                                                {
                                                                                    // Slice start 624140676000000000 maps to
                                                                                    // 624140784000000000.
                                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Four hours from 624140712000000000 up to the split
                                                                                    // at 624297996000000000, after which the offset
                                                                                    // drops to three hours. Example: 624140712000000000
                                                                                    // maps to 624140856000000000.
                                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Ticks from 624297996000000000 up to
                                                // 625404708000000000 are handled here; higher ones
                                                // in the else branch.
                                                if (ticks < 625404708000000000L)
                                                {
                                                    // Three hours from 624297996000000000 up to
                                                    // 624455172000000000.
                                                    if (ticks < 624455172000000000L)
                                                    {
                                                        // Lowest input here, 624297996000000000, maps to
                                                        // 624298104000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour slice up to 624455208000000000, three
                                                        // hours.
                                                        if (ticks < 624455208000000000L)
                                                        {
                                                            // Slice start 624455172000000000 maps to
                                                            // 624455280000000000.
                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Four hours from 624455208000000000 up to
                                                            // 624612492000000000.
                                                            if (ticks < 624612492000000000L)
                                                            {
                                                                // Lowest input here, 624455208000000000, maps to
                                                                // 624455352000000000.
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // Three hours from 624612492000000000 up to
                                                                // 624769668000000000.
                                                                if (ticks < 624769668000000000L)
                                                                {
                                                                    // Lowest input here, 624612492000000000, maps to
                                                                    // 624612600000000000.
                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour slice up to 624769704000000000, three
                                                                    // hours.
                                                                    if (ticks < 624769704000000000L)
                                                                    {
                                                                        // Slice start 624769668000000000 maps to
                                                                        // 624769776000000000.
                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Four hours from 624769704000000000 up to
                                                                        // 624926988000000000.
                                                                        if (ticks < 624926988000000000L)
                                                                        {
                                                                            // Lowest input here, 624769704000000000, maps to
                                                                            // 624769848000000000.
                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // Three hours from 624926988000000000 up to
                                                                            // 625084164000000000.
                                                                            if (ticks < 625084164000000000L)
                                                                            {
                                                                                // Lowest input here, 624926988000000000, maps to
                                                                                // 624927096000000000.
                                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // One-hour slice up to 625084200000000000, three
                                                                                // hours.
                                                                                if (ticks < 625084200000000000L)
                                                                                {
                                                                                    // Slice start 625084164000000000 maps to
                                                                                    // 625084272000000000.
                                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Four hours from 625084200000000000 up to
                                                                                    // 625241484000000000.
                                                                                    if (ticks < 625241484000000000L)
                                                                                    {
                                                                                        // Lowest input here, 625084200000000000, maps to
                                                                                        // 625084344000000000.
                                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // Three hours from 625241484000000000 up to the
                                                                                        // split at 625404708000000000. The following slice
                                                                                        // starts exactly at the split. Example:
                                                                                        // 625241484000000000 maps to 625241592000000000.
                                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Ticks from 625404708000000000 up to
                                                    // 626348232000000000 are searched in the chain
                                                    // below.
                                                    if (ticks < 626348232000000000L)
                                                    {
                                                        // One-hour slice from the split to
                                                        // 625404744000000000, three hours, continuous with
                                                        // the branch before the split.
                                                        if (ticks < 625404744000000000L)
                                                        {
                                                            // Slice start 625404708000000000 maps to
                                                            // 625404816000000000.
                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Four hours from 625404744000000000 up to
                                                            // 625555980000000000.
                                                            if (ticks < 625555980000000000L)
                                                            {
                                                                // Lowest input here, 625404744000000000, maps to
                                                                // 625404888000000000.
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // Three hours from 625555980000000000 up to
                                                                // 625719204000000000.
                                                                if (ticks < 625719204000000000L)
                                                                {
                                                                    // Lowest input here, 625555980000000000, maps to
                                                                    // 625556088000000000.
                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour slice up to 625719240000000000, three
                                                                    // hours.
                                                                    if (ticks < 625719240000000000L)
                                                                    {
                                                                        // Slice start 625719204000000000 maps to
                                                                        // 625719312000000000.
                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Four hours from 625719240000000000 up to
                                                                        // 625876524000000000.
                                                                        if (ticks < 625876524000000000L)
                                                                        {
                                                                            // Lowest input here, 625719240000000000, maps to
                                                                            // 625719384000000000.
                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // Three hours from 625876524000000000 up to
                                                                            // 626033700000000000.
                                                                            if (ticks < 626033700000000000L)
                                                                            {
                                                                                // Lowest input here, 625876524000000000, maps to
                                                                                // 625876632000000000.
                                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // One-hour slice up to 626033736000000000, three
                                                                                // hours.
                                                                                if (ticks < 626033736000000000L)
                                                                                {
                                                                                    // Slice start 626033700000000000 maps to
                                                                                    // 626033808000000000.
                                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Four hours from 626033736000000000 up to
                                                                                    // 626191020000000000.
                                                                                    if (ticks < 626191020000000000L)
                                                                                    {
                                                                                        // Lowest input here, 626033736000000000, maps to
                                                                                        // 626033880000000000.
                                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // Three hours from 626191020000000000 up to the
                                                                                        // split at 626348232000000000. Above it the offset
                                                                                        // is four hours, with no slice in between. Example:
                                                                                        // 626191020000000000 maps to 626191128000000000.
                                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Ticks from 626348232000000000 up to the bound
                                                        // 627430860000000000 set by the upper-half test.
                                                        // Four hours apply up to 626505516000000000.
                                                        if (ticks < 626505516000000000L)
                                                        {
                                                            // Lowest input here, 626348232000000000, maps to
                                                            // 626348376000000000.
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Three hours from 626505516000000000 up to
                                                            // 626662692000000000.
                                                            if (ticks < 626662692000000000L)
                                                            {
                                                                // Lowest input here, 626505516000000000, maps to
                                                                // 626505624000000000.
                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // One-hour slice up to 626662728000000000, three
                                                                // hours.
                                                                if (ticks < 626662728000000000L)
                                                                {
                                                                    // Slice start 626662692000000000 maps to
                                                                    // 626662800000000000.
                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // Four hours from 626662728000000000 up to
                                                                    // 626801868000000000.
                                                                    if (ticks < 626801868000000000L)
                                                                    {
                                                                        // Lowest input here, 626662728000000000, maps to
                                                                        // 626662872000000000.
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Three hours from 626801868000000000 up to
                                                                        // 626977188000000000.
                                                                        if (ticks < 626977188000000000L)
                                                                        {
                                                                            // Lowest input here, 626801868000000000, maps to
                                                                            // 626801976000000000.
                                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // One-hour slice up to 626977224000000000, three
                                                                            // hours.
                                                                            if (ticks < 626977224000000000L)
                                                                            {
                                                                                // Slice start 626977188000000000 maps to
                                                                                // 626977296000000000.
                                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // Four hours from 626977224000000000 up to
                                                                                // 627116364000000000.
                                                                                if (ticks < 627116364000000000L)
                                                                                {
                                                                                    // Lowest input here, 626977224000000000, maps to
                                                                                    // 626977368000000000.
                                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Three hours from 627116364000000000 up to
                                                                                    // 627297732000000000.
                                                                                    if (ticks < 627297732000000000L)
                                                                                    {
                                                                                        // Lowest input here, 627116364000000000, maps to
                                                                                        // 627116472000000000.
                                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // One-hour slice up to 627297768000000000, three
                                                                                        // hours.
                                                                                        if (ticks < 627297768000000000L)
                                                                                        {
                                                                                            // Slice start 627297732000000000 maps to
                                                                                            // 627297840000000000.
                                                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // Four hours from 627297768000000000 up to
                                                                                            // 627430860000000000, where the next branch switches
                                                                                            // to three hours. Example: 627297768000000000 maps
                                                                                            // to 627297912000000000.
                                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Ticks from 627430860000000000 upward. Those below 638032932000000000 are
                    // handled in this branch, the rest in the final else branch.
                    if (ticks < 638032932000000000L)
                    {
                        // Ticks below 628555716000000000 take the chain below.
                        if (ticks < 628555716000000000L)
                        {
                            // Three hours from 627430860000000000 up to 627612228000000000. The
                            // hour of inputs below 627430860000000000 and the hour starting at it
                            // give the same UTC values.
                            if (ticks < 627612228000000000L)
                            {
                                // Lowest input here, 627430860000000000, maps to
                                // 627430968000000000.
                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                // One-hour slice up to 627612264000000000, three hours.
                                if (ticks < 627612264000000000L)
                                {
                                    // Slice start 627612228000000000 maps to 627612336000000000.
                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // Four hours from 627612264000000000 up to 627745356000000000.
                                    if (ticks < 627745356000000000L)
                                    {
                                        // Lowest input here, 627612264000000000, maps to
                                        // 627612408000000000.
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // Three hours from 627745356000000000 up to
                                        // 627926724000000000.
                                        if (ticks < 627926724000000000L)
                                        {
                                            // Lowest input here, 627745356000000000, maps to
                                            // 627745464000000000.
                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // One-hour slice up to 627926760000000000, three
                                            // hours.
                                            if (ticks < 627926760000000000L)
                                            {
                                                // Slice start 627926724000000000 maps to
                                                // 627926832000000000.
                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Four hours from 627926760000000000 up to
                                                // 628065900000000000.
                                                if (ticks < 628065900000000000L)
                                                {
                                                    // Lowest input here, 627926760000000000, maps to
                                                    // 627926904000000000.
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // Three hours from 628065900000000000 up to
                                                    // 628241220000000000.
                                                    if (ticks < 628241220000000000L)
                                                    {
                                                        // Lowest input here, 628065900000000000, maps to
                                                        // 628066008000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour slice up to 628241256000000000, three
                                                        // hours.
                                                        if (ticks < 628241256000000000L)
                                                        {
                                                            // Slice start 628241220000000000 maps to
                                                            // 628241328000000000.
                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Four hours from 628241256000000000 up to
                                                            // 628380396000000000.
                                                            if (ticks < 628380396000000000L)
                                                            {
                                                                // Lowest input here, 628241256000000000, maps to
                                                                // 628241400000000000.
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // Three hours from 628380396000000000 up to the
                                                                // split at 628555716000000000. The following slice
                                                                // starts exactly at the split. Example:
                                                                // 628380396000000000 maps to 628380504000000000.
                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Ticks from 628555716000000000 up to 629505288000000000 are searched
                            // in the chain below.
                            if (ticks < 629505288000000000L)
                            {
                                // One-hour slice from the split to 628555752000000000, three
                                // hours, continuous with the branch before the split.
                                if (ticks < 628555752000000000L)
                                {
                                    // Slice start 628555716000000000 maps to 628555824000000000.
                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // Four hours from 628555752000000000 up to 628694892000000000.
                                    if (ticks < 628694892000000000L)
                                    {
                                        // Lowest input here, 628555752000000000, maps to
                                        // 628555896000000000.
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // Three hours from 628694892000000000 up to
                                        // 628876260000000000.
                                        if (ticks < 628876260000000000L)
                                        {
                                            // Lowest input here, 628694892000000000, maps to
                                            // 628695000000000000.
                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // One-hour slice up to 628876296000000000, three
                                            // hours.
                                            if (ticks < 628876296000000000L)
                                            {
                                                // Slice start 628876260000000000 maps to
                                                // 628876368000000000.
                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Four hours from 628876296000000000 up to
                                                // 629009388000000000.
                                                if (ticks < 629009388000000000L)
                                                {
                                                    // Lowest input here, 628876296000000000, maps to
                                                    // 628876440000000000.
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // Three hours from 629009388000000000 up to
                                                    // 629190756000000000.
                                                    if (ticks < 629190756000000000L)
                                                    {
                                                        // Lowest input here, 629009388000000000, maps to
                                                        // 629009496000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour slice up to 629190792000000000, three
                                                        // hours.
                                                        if (ticks < 629190792000000000L)
                                                        {
                                                            // Slice start 629190756000000000 maps to
                                                            // 629190864000000000.
                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Four hours from 629190792000000000 up to
                                                            // 629323884000000000.
                                                            if (ticks < 629323884000000000L)
                                                            {
                                                                // Lowest input here, 629190792000000000, maps to
                                                                // 629190936000000000.
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // Three hours from 629323884000000000 up to the
                                                                // split at 629505288000000000. Above it the offset
                                                                // is four hours, with no slice in between. Example:
                                                                // 629323884000000000 maps to 629323992000000000.
                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Ticks from 629505288000000000 up to 630587916000000000 are
                                // handled here.
                                if (ticks < 630587916000000000L)
                                {
                                    // Four hours from 629505288000000000 up to 629644428000000000.
                                    if (ticks < 629644428000000000L)
                                    {
                                        // Lowest input here, 629505288000000000, maps to
                                        // 629505432000000000.
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // Three hours from 629644428000000000 up to
                                        // 629819748000000000.
                                        if (ticks < 629819748000000000L)
                                        {
                                            // Lowest input here, 629644428000000000, maps to
                                            // 629644536000000000.
                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // One-hour slice up to 629819784000000000, three
                                            // hours.
                                            if (ticks < 629819784000000000L)
                                            {
                                                // Slice start 629819748000000000 maps to
                                                // 629819856000000000.
                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Four hours from 629819784000000000 up to
                                                // 629958924000000000.
                                                if (ticks < 629958924000000000L)
                                                {
                                                    // Lowest input here, 629819784000000000, maps to
                                                    // 629819928000000000.
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // Three hours from 629958924000000000 up to
                                                    // 630134244000000000.
                                                    if (ticks < 630134244000000000L)
                                                    {
                                                        // Lowest input here, 629958924000000000, maps to
                                                        // 629959032000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour slice up to 630134280000000000, three
                                                        // hours.
                                                        if (ticks < 630134280000000000L)
                                                        {
                                                            // Slice start 630134244000000000 maps to
                                                            // 630134352000000000.
                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Four hours from 630134280000000000 up to
                                                            // 630273420000000000.
                                                            if (ticks < 630273420000000000L)
                                                            {
                                                                // Lowest input here, 630134280000000000, maps to
                                                                // 630134424000000000.
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // Three hours from 630273420000000000 up to
                                                                // 630448740000000000.
                                                                if (ticks < 630448740000000000L)
                                                                {
                                                                    // Lowest input here, 630273420000000000, maps to
                                                                    // 630273528000000000.
                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour slice up to 630448776000000000, three
                                                                    // hours.
                                                                    if (ticks < 630448776000000000L)
                                                                    {
                                                                        // Slice start 630448740000000000 maps to
                                                                        // 630448848000000000.
                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Four hours from 630448776000000000 up to the split
                                                                        // at 630587916000000000, after which the offset
                                                                        // drops to three hours. Example: 630448776000000000
                                                                        // maps to 630448920000000000.
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Ticks from 630587916000000000 up to 631712772000000000 are
                                    // searched in the chain below.
                                    if (ticks < 631712772000000000L)
                                    {
                                        // Three hours from 630587916000000000 up to
                                        // 630769284000000000.
                                        if (ticks < 630769284000000000L)
                                        {
                                            // Lowest input here, 630587916000000000, maps to
                                            // 630588024000000000.
                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // One-hour slice up to 630769320000000000, three
                                            // hours.
                                            if (ticks < 630769320000000000L)
                                            {
                                                // Slice start 630769284000000000 maps to
                                                // 630769392000000000.
                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Four hours from 630769320000000000 up to
                                                // 630902412000000000.
                                                if (ticks < 630902412000000000L)
                                                {
                                                    // Lowest input here, 630769320000000000, maps to
                                                    // 630769464000000000.
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // Three hours from 630902412000000000 up to
                                                    // 631083780000000000.
                                                    if (ticks < 631083780000000000L)
                                                    {
                                                        // Lowest input here, 630902412000000000, maps to
                                                        // 630902520000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour slice up to 631083816000000000, three
                                                        // hours.
                                                        if (ticks < 631083816000000000L)
                                                        {
                                                            // Slice start 631083780000000000 maps to
                                                            // 631083888000000000.
                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Four hours from 631083816000000000 up to
                                                            // 631216908000000000.
                                                            if (ticks < 631216908000000000L)
                                                            {
                                                                // Lowest input here, 631083816000000000, maps to
                                                                // 631083960000000000.
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // Three hours from 631216908000000000 up to
                                                                // 631398276000000000.
                                                                if (ticks < 631398276000000000L)
                                                                {
                                                                    // Lowest input here, 631216908000000000, maps to
                                                                    // 631217016000000000.
                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour slice up to 631398312000000000, three
                                                                    // hours.
                                                                    if (ticks < 631398312000000000L)
                                                                    {
                                                                        // Slice start 631398276000000000 maps to
                                                                        // 631398384000000000.
                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Four hours from 631398312000000000 up to
                                                                        // 631537452000000000.
                                                                        if (ticks < 631537452000000000L)
                                                                        {
                                                                            // Lowest input here, 631398312000000000, maps to
                                                                            // 631398456000000000.
                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // Three hours from 631537452000000000 up to the
                                                                            // split at 631712772000000000. The following slice
                                                                            // starts exactly at the split. Example:
                                                                            // 631537452000000000 maps to 631537560000000000.
                                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Ticks from 631712772000000000 up to 632662344000000000
                                        // are handled here.
                                        if (ticks < 632662344000000000L)
                                        {
                                            // One-hour slice from the split to 631712808000000000,
                                            // three hours, continuous with the branch before the
                                            // split.
                                            if (ticks < 631712808000000000L)
                                            {
                                                // Slice start 631712772000000000 maps to
                                                // 631712880000000000.
                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Four hours from 631712808000000000 up to
                                                // 631851948000000000.
                                                if (ticks < 631851948000000000L)
                                                {
                                                    // Lowest input here, 631712808000000000, maps to
                                                    // 631712952000000000.
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // Three hours from 631851948000000000 up to
                                                    // 632027268000000000.
                                                    if (ticks < 632027268000000000L)
                                                    {
                                                        // Lowest input here, 631851948000000000, maps to
                                                        // 631852056000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour slice up to 632027304000000000, three
                                                        // hours.
                                                        if (ticks < 632027304000000000L)
                                                        {
                                                            // Slice start 632027268000000000 maps to
                                                            // 632027376000000000.
                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Four hours from 632027304000000000 up to
                                                            // 632166444000000000.
                                                            if (ticks < 632166444000000000L)
                                                            {
                                                                // Lowest input here, 632027304000000000, maps to
                                                                // 632027448000000000.
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // Three hours from 632166444000000000 up to
                                                                // 632347812000000000.
                                                                if (ticks < 632347812000000000L)
                                                                {
                                                                    // Lowest input here, 632166444000000000, maps to
                                                                    // 632166552000000000.
                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour slice up to 632347848000000000, three
                                                                    // hours.
                                                                    if (ticks < 632347848000000000L)
                                                                    {
                                                                        // Slice start 632347812000000000 maps to
                                                                        // 632347920000000000.
                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Four hours from 632347848000000000 up to
                                                                        // 632480940000000000.
                                                                        if (ticks < 632480940000000000L)
                                                                        {
                                                                            // Lowest input here, 632347848000000000, maps to
                                                                            // 632347992000000000.
                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // Three hours from 632480940000000000 up to the
                                                                            // split at 632662344000000000. Above it the offset
                                                                            // is four hours, with no slice in between. Example:
                                                                            // 632480940000000000 maps to 632481048000000000.
                                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Ticks from 632662344000000000 up to
                                            // 633720780000000000 are searched in the chain below.
                                            if (ticks < 633720780000000000L)
                                            {
                                                // Four hours from 632662344000000000 up to
                                                // 632795436000000000.
                                                if (ticks < 632795436000000000L)
                                                {
                                                    // Lowest input here, 632662344000000000, maps to
                                                    // 632662488000000000.
                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // Three hours from 632795436000000000 up to
                                                    // 632976804000000000.
                                                    if (ticks < 632976804000000000L)
                                                    {
                                                        // Lowest input here, 632795436000000000, maps to
                                                        // 632795544000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour slice up to 632976840000000000, three
                                                        // hours.
                                                        if (ticks < 632976840000000000L)
                                                        {
                                                            // Slice start 632976804000000000 maps to
                                                            // 632976912000000000.
                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Four hours from 632976840000000000 up to
                                                            // 633091788000000000.
                                                            if (ticks < 633091788000000000L)
                                                            {
                                                                // Lowest input here, 632976840000000000, maps to
                                                                // 632976984000000000.
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // Three hours from 633091788000000000 up to
                                                                // 633297348000000000.
                                                                if (ticks < 633297348000000000L)
                                                                {
                                                                    // Lowest input here, 633091788000000000, maps to
                                                                    // 633091896000000000.
                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour slice up to 633297384000000000, three
                                                                    // hours.
                                                                    if (ticks < 633297384000000000L)
                                                                    {
                                                                        // Slice start 633297348000000000 maps to
                                                                        // 633297456000000000.
                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Four hours from 633297384000000000 up to
                                                                        // 633406284000000000.
                                                                        if (ticks < 633406284000000000L)
                                                                        {
                                                                            // Lowest input here, 633297384000000000, maps to
                                                                            // 633297528000000000.
                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // Three hours from 633406284000000000 up to
                                                                            // 633611844000000000.
                                                                            if (ticks < 633611844000000000L)
                                                                            {
                                                                                // Lowest input here, 633406284000000000, maps to
                                                                                // 633406392000000000.
                                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // One-hour slice up to 633611880000000000, three
                                                                                // hours.
                                                                                if (ticks < 633611880000000000L)
                                                                                {
                                                                                    // Slice start 633611844000000000 maps to
                                                                                    // 633611952000000000.
                                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Four hours from 633611880000000000 up to the split
                                                                                    // at 633720780000000000, after which the offset
                                                                                    // drops to three hours. Example: 633611880000000000
                                                                                    // maps to 633612024000000000.
                                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Ticks from 633720780000000000 up to
                                                // 634875876000000000 are handled here.
                                                if (ticks < 634875876000000000L)
                                                {
                                                    // Three hours from 633720780000000000 up to
                                                    // 633926340000000000.
                                                    if (ticks < 633926340000000000L)
                                                    {
                                                        // Lowest input here, 633720780000000000, maps to
                                                        // 633720888000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // One-hour slice up to 633926376000000000, three
                                                        // hours.
                                                        if (ticks < 633926376000000000L)
                                                        {
                                                            // Slice start 633926340000000000 maps to
                                                            // 633926448000000000.
                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Four hours from 633926376000000000 up to
                                                            // 634041324000000000.
                                                            if (ticks < 634041324000000000L)
                                                            {
                                                                // Lowest input here, 633926376000000000, maps to
                                                                // 633926520000000000.
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // Three hours from 634041324000000000 up to
                                                                // 634246884000000000.
                                                                if (ticks < 634246884000000000L)
                                                                {
                                                                    // Lowest input here, 634041324000000000, maps to
                                                                    // 634041432000000000.
                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour slice up to 634246920000000000, three
                                                                    // hours.
                                                                    if (ticks < 634246920000000000L)
                                                                    {
                                                                        // Slice start 634246884000000000 maps to
                                                                        // 634246992000000000.
                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Four hours from 634246920000000000 up to
                                                                        // 634355820000000000.
                                                                        if (ticks < 634355820000000000L)
                                                                        {
                                                                            // Lowest input here, 634246920000000000, maps to
                                                                            // 634247064000000000.
                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // Three hours from 634355820000000000 up to
                                                                            // 634561380000000000.
                                                                            if (ticks < 634561380000000000L)
                                                                            {
                                                                                // Lowest input here, 634355820000000000, maps to
                                                                                // 634355928000000000.
                                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // One-hour slice up to 634561416000000000, three
                                                                                // hours.
                                                                                if (ticks < 634561416000000000L)
                                                                                {
                                                                                    // Slice start 634561380000000000 maps to
                                                                                    // 634561488000000000.
                                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Four hours from 634561416000000000 up to
                                                                                    // 634670316000000000.
                                                                                    if (ticks < 634670316000000000L)
                                                                                    {
                                                                                        // Lowest input here, 634561416000000000, maps to
                                                                                        // 634561560000000000.
                                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // Three hours from 634670316000000000 up to the
                                                                                        // split at 634875876000000000. The following slice
                                                                                        // starts exactly at the split. Example:
                                                                                        // 634670316000000000 maps to 634670424000000000.
                                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Ticks from 634875876000000000 up to
                                                    // 635819400000000000 are searched in the chain
                                                    // below.
                                                    if (ticks < 635819400000000000L)
                                                    {
                                                        // One-hour slice from the split to
                                                        // 634875912000000000, three hours, continuous with
                                                        // the branch before the split.
                                                        if (ticks < 634875912000000000L)
                                                        {
                                                            // Slice start 634875876000000000 maps to
                                                            // 634875984000000000.
                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Four hours from 634875912000000000 up to
                                                            // 634984812000000000.
                                                            if (ticks < 634984812000000000L)
                                                            {
                                                                // Lowest input here, 634875912000000000, maps to
                                                                // 634876056000000000.
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // Three hours from 634984812000000000 up to
                                                                // 635190372000000000.
                                                                if (ticks < 635190372000000000L)
                                                                {
                                                                    // Lowest input here, 634984812000000000, maps to
                                                                    // 634984920000000000.
                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour slice up to 635190408000000000, three
                                                                    // hours.
                                                                    if (ticks < 635190408000000000L)
                                                                    {
                                                                        // Slice start 635190372000000000 maps to
                                                                        // 635190480000000000.
                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Four hours from 635190408000000000 up to
                                                                        // 635299308000000000.
                                                                        if (ticks < 635299308000000000L)
                                                                        {
                                                                            // Lowest input here, 635190408000000000, maps to
                                                                            // 635190552000000000.
                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // Three hours from 635299308000000000 up to
                                                                            // 635504868000000000.
                                                                            if (ticks < 635504868000000000L)
                                                                            {
                                                                                // Lowest input here, 635299308000000000, maps to
                                                                                // 635299416000000000.
                                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // One-hour slice up to 635504904000000000, three
                                                                                // hours.
                                                                                if (ticks < 635504904000000000L)
                                                                                {
                                                                                    // Slice start 635504868000000000 maps to
                                                                                    // 635504976000000000.
                                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Four hours from 635504904000000000 up to
                                                                                    // 635613804000000000.
                                                                                    if (ticks < 635613804000000000L)
                                                                                    {
                                                                                        // Lowest input here, 635504904000000000, maps to
                                                                                        // 635505048000000000.
                                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // Three hours from 635613804000000000 up to the
                                                                                        // split at 635819400000000000. Above it the offset
                                                                                        // is four hours, with no slice in between. Example:
                                                                                        // 635613804000000000 maps to 635613912000000000.
                                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Ticks from 635819400000000000 up to
                                                        // 638032932000000000. Those below 636877836000000000
                                                        // take the chain below, the rest the else branch.
                                                        if (ticks < 636877836000000000L)
                                                        {
                                                            // Four hours from 635819400000000000 up to
                                                            // 635934348000000000.
                                                            if (ticks < 635934348000000000L)
                                                            {
                                                                // Lowest input here, 635819400000000000, maps to
                                                                // 635819544000000000.
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // Three hours from 635934348000000000 up to
                                                                // 636139908000000000.
                                                                if (ticks < 636139908000000000L)
                                                                {
                                                                    // Lowest input here, 635934348000000000, maps to
                                                                    // 635934456000000000.
                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // One-hour slice up to 636139944000000000, three
                                                                    // hours.
                                                                    if (ticks < 636139944000000000L)
                                                                    {
                                                                        // Slice start 636139908000000000 maps to
                                                                        // 636140016000000000.
                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Four hours from 636139944000000000 up to
                                                                        // 636248844000000000.
                                                                        if (ticks < 636248844000000000L)
                                                                        {
                                                                            // Lowest input here, 636139944000000000, maps to
                                                                            // 636140088000000000.
                                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // Three hours from 636248844000000000 up to
                                                                            // 636454404000000000.
                                                                            if (ticks < 636454404000000000L)
                                                                            {
                                                                                // Lowest input here, 636248844000000000, maps to
                                                                                // 636248952000000000.
                                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // One-hour slice up to 636454440000000000, three
                                                                                // hours.
                                                                                if (ticks < 636454440000000000L)
                                                                                {
                                                                                    // Slice start 636454404000000000 maps to
                                                                                    // 636454512000000000.
                                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Four hours from 636454440000000000 up to
                                                                                    // 636563340000000000.
                                                                                    if (ticks < 636563340000000000L)
                                                                                    {
                                                                                        // Lowest input here, 636454440000000000, maps to
                                                                                        // 636454584000000000.
                                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // Three hours from 636563340000000000 up to
                                                                                        // 636768900000000000.
                                                                                        if (ticks < 636768900000000000L)
                                                                                        {
                                                                                            // Lowest input here, 636563340000000000, maps to
                                                                                            // 636563448000000000.
                                                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // One-hour slice up to 636768936000000000, three
                                                                                            // hours.
                                                                                            if (ticks < 636768936000000000L)
                                                                                            {
                                                                                                // Slice start 636768900000000000 maps to
                                                                                                // 636769008000000000.
                                                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                // Four hours from 636768936000000000 up to the split
                                                                                                // at 636877836000000000, after which the offset
                                                                                                // drops to three hours. Example: 636768936000000000
                                                                                                // maps to 636769080000000000.
                                                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Ticks from 636877836000000000 up to
                                                            // 638032932000000000. Three hours apply up to
                                                            // 637083396000000000.
                                                            if (ticks < 637083396000000000L)
                                                            {
                                                                // Lowest input here, 636877836000000000, maps to
                                                                // 636877944000000000.
                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // One-hour slice up to 637083432000000000, three
                                                                // hours.
                                                                if (ticks < 637083432000000000L)
                                                                {
                                                                    // Slice start 637083396000000000 maps to
                                                                    // 637083504000000000.
                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // Four hours from 637083432000000000 up to
                                                                    // 637192332000000000.
                                                                    if (ticks < 637192332000000000L)
                                                                    {
                                                                        // Lowest input here, 637083432000000000, maps to
                                                                        // 637083576000000000.
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Three hours from 637192332000000000 up to
                                                                        // 637397892000000000.
                                                                        if (ticks < 637397892000000000L)
                                                                        {
                                                                            // Lowest input here, 637192332000000000, maps to
                                                                            // 637192440000000000.
                                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            // One-hour slice up to 637397928000000000, three
                                                                            // hours.
                                                                            if (ticks < 637397928000000000L)
                                                                            {
                                                                                // Slice start 637397892000000000 maps to
                                                                                // 637398000000000000.
                                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                // Four hours from 637397928000000000 up to
                                                                                // 637512876000000000.
                                                                                if (ticks < 637512876000000000L)
                                                                                {
                                                                                    // Lowest input here, 637397928000000000, maps to
                                                                                    // 637398072000000000.
                                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Three hours from 637512876000000000 up to
                                                                                    // 637718436000000000.
                                                                                    if (ticks < 637718436000000000L)
                                                                                    {
                                                                                        // Lowest input here, 637512876000000000, maps to
                                                                                        // 637512984000000000.
                                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // One-hour slice up to 637718472000000000, three
                                                                                        // hours.
                                                                                        if (ticks < 637718472000000000L)
                                                                                        {
                                                                                            // Slice start 637718436000000000 maps to
                                                                                            // 637718544000000000.
                                                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // Four hours from 637718472000000000 up to
                                                                                            // 637827372000000000.
                                                                                            if (ticks < 637827372000000000L)
                                                                                            {
                                                                                                // Lowest input here, 637718472000000000, maps to
                                                                                                // 637718616000000000.
                                                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                // Three hours from 637827372000000000 up to
                                                                                                // 638032932000000000. The following slice starts
                                                                                                // exactly there, on the other side of the split.
                                                                                                // Example: 637827372000000000 maps to
                                                                                                // 637827480000000000.
                                                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Ticks from 638032932000000000 upward. Those below 638976456000000000
                        // take the chain below.
                        if (ticks < 638976456000000000L)
                        {
                            // One-hour slice from the split to 638032968000000000, three hours,
                            // continuous with the branch before the split.
                            if (ticks < 638032968000000000L)
                            {
                                // Slice start 638032932000000000 maps to 638033040000000000.
                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                // Four hours from 638032968000000000 up to 638141868000000000.
                                if (ticks < 638141868000000000L)
                                {
                                    // Lowest input here, 638032968000000000, maps to
                                    // 638033112000000000.
                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // Three hours from 638141868000000000 up to
                                    // 638347428000000000.
                                    if (ticks < 638347428000000000L)
                                    {
                                        // Lowest input here, 638141868000000000, maps to
                                        // 638141976000000000.
                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // One-hour slice up to 638347464000000000, three hours.
                                        if (ticks < 638347464000000000L)
                                        {
                                            // Slice start 638347428000000000 maps to
                                            // 638347536000000000.
                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // Four hours from 638347464000000000 up to
                                            // 638456364000000000.
                                            if (ticks < 638456364000000000L)
                                            {
                                                // Lowest input here, 638347464000000000, maps to
                                                // 638347608000000000.
                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Three hours from 638456364000000000 up to
                                                // 638661924000000000.
                                                if (ticks < 638661924000000000L)
                                                {
                                                    // Lowest input here, 638456364000000000, maps to
                                                    // 638456472000000000.
                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour slice up to 638661960000000000, three
                                                    // hours.
                                                    if (ticks < 638661960000000000L)
                                                    {
                                                        // Slice start 638661924000000000 maps to
                                                        // 638662032000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // Four hours from 638661960000000000 up to
                                                        // 638770860000000000.
                                                        if (ticks < 638770860000000000L)
                                                        {
                                                            // Lowest input here, 638661960000000000, maps to
                                                            // 638662104000000000.
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Three hours from 638770860000000000 up to the
                                                            // split at 638976456000000000. Above it the offset
                                                            // is four hours, with no slice in between. Example:
                                                            // 638770860000000000 maps to 638770968000000000.
                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Ticks from 638976456000000000 up to 640034892000000000 are searched
                            // in the chain below.
                            if (ticks < 640034892000000000L)
                            {
                                // Four hours from 638976456000000000 up to 639085356000000000.
                                if (ticks < 639085356000000000L)
                                {
                                    // Lowest input here, 638976456000000000, maps to
                                    // 638976600000000000.
                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // Three hours from 639085356000000000 up to
                                    // 639290916000000000.
                                    if (ticks < 639290916000000000L)
                                    {
                                        // Lowest input here, 639085356000000000, maps to
                                        // 639085464000000000.
                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // One-hour slice up to 639290952000000000, three hours.
                                        if (ticks < 639290952000000000L)
                                        {
                                            // Slice start 639290916000000000 maps to
                                            // 639291024000000000.
                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // Four hours from 639290952000000000 up to
                                            // 639405900000000000.
                                            if (ticks < 639405900000000000L)
                                            {
                                                // Lowest input here, 639290952000000000, maps to
                                                // 639291096000000000.
                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Three hours from 639405900000000000 up to
                                                // 639611460000000000.
                                                if (ticks < 639611460000000000L)
                                                {
                                                    // Lowest input here, 639405900000000000, maps to
                                                    // 639406008000000000.
                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour slice up to 639611496000000000, three
                                                    // hours.
                                                    if (ticks < 639611496000000000L)
                                                    {
                                                        // Slice start 639611460000000000 maps to
                                                        // 639611568000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // Four hours from 639611496000000000 up to
                                                        // 639720396000000000.
                                                        if (ticks < 639720396000000000L)
                                                        {
                                                            // Lowest input here, 639611496000000000, maps to
                                                            // 639611640000000000.
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Three hours from 639720396000000000 up to
                                                            // 639925956000000000.
                                                            if (ticks < 639925956000000000L)
                                                            {
                                                                // Lowest input here, 639720396000000000, maps to
                                                                // 639720504000000000.
                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // One-hour slice up to 639925992000000000, three
                                                                // hours.
                                                                if (ticks < 639925992000000000L)
                                                                {
                                                                    // Slice start 639925956000000000 maps to
                                                                    // 639926064000000000.
                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // Four hours from 639925992000000000 up to the split
                                                                    // at 640034892000000000, after which the offset
                                                                    // drops to three hours. Example: 639925992000000000
                                                                    // maps to 639926136000000000.
                                                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Ticks from 640034892000000000 up to 641189988000000000 are
                                // handled here.
                                if (ticks < 641189988000000000L)
                                {
                                    // Three hours from 640034892000000000 up to
                                    // 640240452000000000.
                                    if (ticks < 640240452000000000L)
                                    {
                                        // Lowest input here, 640034892000000000, maps to
                                        // 640035000000000000.
                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // One-hour slice up to 640240488000000000, three hours.
                                        if (ticks < 640240488000000000L)
                                        {
                                            // Slice start 640240452000000000 maps to
                                            // 640240560000000000.
                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // Four hours from 640240488000000000 up to
                                            // 640349388000000000.
                                            if (ticks < 640349388000000000L)
                                            {
                                                // Lowest input here, 640240488000000000, maps to
                                                // 640240632000000000.
                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Three hours from 640349388000000000 up to
                                                // 640554948000000000.
                                                if (ticks < 640554948000000000L)
                                                {
                                                    // Lowest input here, 640349388000000000, maps to
                                                    // 640349496000000000.
                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour slice up to 640554984000000000, three
                                                    // hours.
                                                    if (ticks < 640554984000000000L)
                                                    {
                                                        // Slice start 640554948000000000 maps to
                                                        // 640555056000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // Four hours from 640554984000000000 up to
                                                        // 640663884000000000.
                                                        if (ticks < 640663884000000000L)
                                                        {
                                                            // Lowest input here, 640554984000000000, maps to
                                                            // 640555128000000000.
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Three hours from 640663884000000000 up to
                                                            // 640869444000000000.
                                                            if (ticks < 640869444000000000L)
                                                            {
                                                                // Lowest input here, 640663884000000000, maps to
                                                                // 640663992000000000.
                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // One-hour slice up to 640869480000000000, three
                                                                // hours.
                                                                if (ticks < 640869480000000000L)
                                                                {
                                                                    // Slice start 640869444000000000 maps to
                                                                    // 640869552000000000.
                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // Four hours from 640869480000000000 up to
                                                                    // 640984428000000000.
                                                                    if (ticks < 640984428000000000L)
                                                                    {
                                                                        // Lowest input here, 640869480000000000, maps to
                                                                        // 640869624000000000.
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Three hours from 640984428000000000 up to the
                                                                        // split at 641189988000000000. The following slice
                                                                        // starts exactly at the split. Example:
                                                                        // 640984428000000000 maps to 640984536000000000.
                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Ticks from 641189988000000000 up to 642133512000000000 are
                                    // searched in the chain below.
                                    if (ticks < 642133512000000000L)
                                    {
                                        // One-hour slice from the split to 641190024000000000,
                                        // three hours, continuous with the branch before the
                                        // split.
                                        if (ticks < 641190024000000000L)
                                        {
                                            // Slice start 641189988000000000 maps to
                                            // 641190096000000000.
                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // Four hours from 641190024000000000 up to
                                            // 641298924000000000.
                                            if (ticks < 641298924000000000L)
                                            {
                                                // Lowest input here, 641190024000000000, maps to
                                                // 641190168000000000.
                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Three hours from 641298924000000000 up to
                                                // 641504484000000000.
                                                if (ticks < 641504484000000000L)
                                                {
                                                    // Lowest input here, 641298924000000000, maps to
                                                    // 641299032000000000.
                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // One-hour slice up to 641504520000000000, three
                                                    // hours.
                                                    if (ticks < 641504520000000000L)
                                                    {
                                                        // Slice start 641504484000000000 maps to
                                                        // 641504592000000000.
                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // Four hours from 641504520000000000 up to
                                                        // 641613420000000000.
                                                        if (ticks < 641613420000000000L)
                                                        {
                                                            // Lowest input here, 641504520000000000, maps to
                                                            // 641504664000000000.
                                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Three hours from 641613420000000000 up to
                                                            // 641818980000000000.
                                                            if (ticks < 641818980000000000L)
                                                            {
                                                                // Lowest input here, 641613420000000000, maps to
                                                                // 641613528000000000.
                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // One-hour slice up to 641819016000000000, three
                                                                // hours.
                                                                if (ticks < 641819016000000000L)
                                                                {
                                                                    // Slice start 641818980000000000 maps to
                                                                    // 641819088000000000.
                                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // Four hours from 641819016000000000 up to
                                                                    // 641927916000000000.
                                                                    if (ticks < 641927916000000000L)
                                                                    {
                                                                        // Lowest input here, 641819016000000000, maps to
                                                                        // 641819160000000000.
                                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Three hours from 641927916000000000 up to the
                                                                        // split at 642133512000000000. Above it the offset
                                                                        // is four hours, with no slice in between. Example:
                                                                        // 641927916000000000 maps to 641928024000000000.
                                                                        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Last chain, for all ticks from 642133512000000000
                                        // upward. Four hours apply up to 642242412000000000.
                                        if (ticks < 642242412000000000L)
                                        {
                                            // Lowest input here, 642133512000000000, maps to
                                            // 642133656000000000.
                                            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // Three hours from 642242412000000000 up to
                                            // 642447972000000000.
                                            if (ticks < 642447972000000000L)
                                            {
                                                // Lowest input here, 642242412000000000, maps to
                                                // 642242520000000000.
                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // One-hour slice up to 642448008000000000, three
                                                // hours.
                                                if (ticks < 642448008000000000L)
                                                {
                                                    // Slice start 642447972000000000 maps to
                                                    // 642448080000000000.
                                                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // Four hours from 642448008000000000 up to
                                                    // 642556908000000000.
                                                    if (ticks < 642556908000000000L)
                                                    {
                                                        // Lowest input here, 642448008000000000, maps to
                                                        // 642448152000000000.
                                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // Three hours from 642556908000000000 up to
                                                        // 642762468000000000.
                                                        if (ticks < 642762468000000000L)
                                                        {
                                                            // Lowest input here, 642556908000000000, maps to
                                                            // 642557016000000000.
                                                            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // One-hour slice up to 642762504000000000, three
                                                            // hours.
                                                            if (ticks < 642762504000000000L)
                                                            {
                                                                // Slice start 642762468000000000 maps to
                                                                // 642762576000000000.
                                                                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // Open-ended final range: every input at or above
                                                                // 642762504000000000, up to DateTime.MaxValue, adds
                                                                // four hours, for example 642762504000000000 to
                                                                // 642762648000000000. For an input within four hours
                                                                // of DateTime.MaxValue, the sum exceeds the valid
                                                                // tick range and the DateTime constructor throws
                                                                // ArgumentOutOfRangeException.
                                                                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
