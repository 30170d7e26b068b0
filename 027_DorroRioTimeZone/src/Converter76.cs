/*
 * Converts DateTime values between UTC and one zone's wall-clock time, and lists that zone's
 * offset history as two threshold tables. UtcToLocal, LocalToUtc and GetNextDSTChange each search
 * their own hard-coded, ascending tick boundaries through nested comparisons, then shift by 5 h, 6
 * h, 7 h or 7 h 4 min 20 s, or return the boundary. GetNextDSTChange first sends any non-UTC input
 * through LocalToUtc. The two threshold lists and a TimeZoneThresholdInfo built from this instance
 * are created on first request under separate locks, then cached in instance fields. The three
 * methods and both lists hold the same history independently, so a change to one must be repeated
 * in all five.
 */
using System;
using DorroRio;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Time converter for id America/Chihuahua.
    /// </summary>
    internal sealed class Converter76 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Fixed identifier string "76", set by the auto-property initializer. The property has no
        /// setter, so the value never changes afterwards. It is a separate value from TimeZoneName,
        /// and nothing else in this class reads it.
        /// </summary>
        public string TimeZoneId { get; } = "76";
        /// <summary>
        /// Zone name in the form Area/City. Like TimeZoneId it is get-only, so every instance
        /// carries the same two strings for its whole lifetime.
        /// </summary>
        public string TimeZoneName { get; } = "America/Chihuahua";

        /// <summary>
        /// Maps a UTC instant to wall-clock time: it finds the range whose lower and upper
        /// boundaries enclose the tick count and subtracts that range's offset. The input's Kind is
        /// never examined, so a Local or Unspecified value is read as UTC. The result is marked
        /// Unspecified, not Local, because it is this zone's wall clock rather than the machine's.
        /// GetNextDSTChange depends on that: it reads every non-UTC value as wall time of this
        /// zone. An input equal to a boundary falls in the later range, because every test is a
        /// strict less-than.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Every comparison works on raw 100-nanosecond ticks counted from DateTime.MinValue,
            // so each constant is an exact instant. Dividing by 10,000,000 gives seconds:
            // 606208572000000000 ticks is 60,620,857,200 seconds. The shifts follow the same
            // scale: 254600000000 ticks is 25,460 s, 252000000000 is 7 h, 216000000000 is 6 h and
            // 180000000000 is 5 h.
            long ticks = utc.Ticks;
            // The comparisons form an unbalanced search tree. Each pivot, like this one, equals
            // one of the range boundaries. Its then-branch holds a run of about ten ascending
            // boundaries tested one by one, and its else-branch nests the next pivot. A time after
            // 642442176000000000 passes nine pivot tests before it reaches its group. A new
            // boundary must go into the group whose pivots enclose it, in ascending order;
            // otherwise an earlier condition would catch its inputs first.
            if (ticks < 629959104000000000L)
            {
                // Lowest boundary of all. Every instant below it is in the first range. That range
                // is also the only one whose result could drop below zero. Every later branch is
                // reached only with at least 606208572000000000 ticks, far more than any offset it
                // subtracts.
                if (ticks < 606208572000000000L)
                {
                    // Every instant before the first change, however early, uses 7 h 4 min 20 s. A
                    // result below zero ticks is clamped to DateTime.MinValue.
                    return new DateTime(Math.Max(ticks - 254600000000L, 0L), DateTimeKind.Unspecified);
                }
                else if (ticks < 607925304000000000L)
                {
                    // From the first boundary the shift shortens from 7 h 4 min 20 s to exactly 7
                    // h. The shift shrinks by 2,600,000,000 ticks, so wall time jumps forward 260
                    // seconds. The last instant before the boundary reads 606208317400000000 and
                    // the boundary itself reads 606208320000000000. No UTC input ever produces a
                    // local value between those two.
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 609007896000000000L)
                {
                    // Six hours from 607925304000000000. The shift drops by one hour there, so
                    // local time skips from 607925052000000000 straight to 607925088000000000. No
                    // UTC instant yields a value in that hour, yet LocalToUtc still has to map
                    // such values somewhere.
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 609153048000000000L)
                {
                    // Back to 7 h at 609007896000000000, so wall time repeats. Instants just
                    // before the boundary read just below 609007680000000000, while the boundary
                    // itself reads 609007644000000000. Each local value in that hour therefore
                    // comes from two different UTC instants.
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 609284376000000000L)
                {
                    // Second switch to 6 h, starting at 609153048000000000. The wall clock jumps
                    // from 609152796000000000 to 609152832000000000, another local hour that no
                    // UTC instant reaches.
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 609442524000000000L)
                {
                    // Seven-hour range from 609284376000000000 up to 609442524000000000. At its
                    // start local time repeats the hour from 609284124000000000 to
                    // 609284160000000000.
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 629560728000000000L)
                {
                    // Six-hour range from 609442524000000000 up to 629560728000000000. The next
                    // branch subtracts the same 216000000000 ticks, so the boundary between them
                    // changes no result: both sides of 629560728000000000 get an identical shift.
                    // For that reason GetNextDSTChange does not report this boundary.
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 629644608000000000L)
                {
                    // Continuation of the six-hour period up to 629644608000000000, where the
                    // offset becomes 5 h. These two branches line up with the UTC threshold list,
                    // which at this point also holds two consecutive 21600-second CST entries.
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 629819964000000000L)
                {
                    // Five-hour range (180000000000 ticks) for UTC ticks 629644608000000000 up to
                    // 629819964000000000. Example: 629700000000000000 fails every earlier test in
                    // this group and is below 629819964000000000, so it maps to 629700000000000000
                    // − 180000000000 = 629699820000000000.
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Last range of the first group, from 629819964000000000 up to the pivot
                    // 629959104000000000, back on 6 h. The switch from 5 h to 6 h repeats the
                    // local hour from 629819748000000000 to 629819784000000000.
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }
            }
            else
            {
                // Second pivot. Everything at or after 629959104000000000 arrives here, and this
                // test separates the run ending at 631374336000000000 from all later times.
                if (ticks < 631374336000000000L)
                {
                    // The first range of this group starts at the previous pivot and uses 5 h. At
                    // 629959104000000000 the shift shrinks from 6 h to 5 h, so local time skips
                    // the hour from 629958888000000000 to 629958924000000000.
                    if (ticks < 630134460000000000L)
                    {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 630192312000000000L)
                    {
                        // From 630134460000000000 the offset returns to 6 h and stays there
                        // through this branch and the next two. The splits at 630192312000000000
                        // and 630273636000000000 give the same result on both sides, like the
                        // earlier one at 629560728000000000. They mirror three consecutive
                        // 21600-second entries in the UTC threshold list: CST, CST, then MDT.
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 630273636000000000L)
                    {
                        // Same 216000000000 ticks as the branches on either side. In the threshold
                        // list this range is the second CST entry, ending at the value that maps
                        // to 630273636000000000.
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 630448992000000000L)
                    {
                        // Range from 630273636000000000 up to 630448992000000000, still 6 h. The
                        // UTC threshold list labels this stretch MDT, not CST, with the same
                        // -21600 seconds, so only the label changes at its lower boundary.
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 630588132000000000L)
                    {
                        // Seven hours from 630448992000000000. Worked case: 630500000000000000 is
                        // past the top pivot, below the second one, fails every earlier test in
                        // this group and is below 630588132000000000, so it returns
                        // 630500000000000000 − 252000000000 = 630499748000000000.
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 630769536000000000L)
                    {
                        // From here on the table alternates strictly: a 7-hour range ending at a
                        // switch to 6 h, then a 6-hour range ending at a switch back to 7 h.
                        // Consecutive branches never share an offset again, and each later
                        // boundary is a value that GetNextDSTChange also returns.
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 630902628000000000L)
                    {
                        // Seven hours from 630769536000000000. The change from 6 h repeats the
                        // local hour from 630769284000000000 to 630769320000000000, the pair of
                        // boundaries LocalToUtc tests for it.
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 631084032000000000L)
                    {
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 631247364000000000L)
                    {
                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // Final range of this group, from 631247364000000000 up to the pivot
                        // 631374336000000000, on 6 h.
                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                    }
                }
                else
                {
                    // Third pivot. Every later pivot follows the same scheme, so the number of
                    // comparisons grows with the date. A time in this group costs three pivot
                    // tests plus at most ten range tests.
                    if (ticks < 632977056000000000L)
                    {
                        // Within each group the tests run in ascending order and return at the
                        // first boundary the input is below. Each branch's range is therefore
                        // bounded below only by the condition before it. Swapping two conditions
                        // would hand one range all the inputs of the other.
                        if (ticks < 631537668000000000L)
                        {
                            // Seven hours for 631374336000000000 up to 631537668000000000. Wall
                            // time repeats the hour from 631374084000000000 to 631374120000000000
                            // at its start.
                            return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ticks < 631713024000000000L)
                        {
                            // Six hours from 631537668000000000. At that boundary local time skips
                            // from 631537416000000000 to 631537452000000000.
                            return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ticks < 631852164000000000L)
                        {
                            // Seven hours from 631713024000000000 up to 631852164000000000. The
                            // switch back from 6 h repeats local 631712772000000000 to
                            // 631712808000000000; LocalToUtc puts the pivot of one of its groups
                            // at the start of that hour.
                            return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ticks < 632027520000000000L)
                        {
                            return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ticks < 632166660000000000L)
                        {
                            return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ticks < 632348064000000000L)
                        {
                            // Worked case: UTC 632300000000000000 is past the first two pivots,
                            // below the third, and past every boundary up to 632166660000000000.
                            // It is below 632348064000000000, so it returns 632300000000000000 −
                            // 216000000000 = 632299784000000000.
                            return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ticks < 632481156000000000L)
                        {
                            return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ticks < 632662560000000000L)
                        {
                            return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ticks < 632795652000000000L)
                        {
                            return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                        }
                        else
                        {
                            // Closing range of the group, from 632795652000000000 up to the pivot
                            // 632977056000000000, on 6 h.
                            return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                        }
                    }
                    else
                    {
                        // Fourth pivot at 634555584000000000. The group below it covers ten more
                        // ranges alternating between 7 h and 6 h, starting with 7 h at
                        // 632977056000000000.
                        if (ticks < 634555584000000000L)
                        {
                            if (ticks < 633110148000000000L)
                            {
                                // Seven hours. The boundary below it switches from 6 h to 7 h, so
                                // local times from 632976804000000000 to 632976840000000000 occur
                                // twice; LocalToUtc sends them to the earlier of the two instants.
                                return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                            }
                            else if (ticks < 633291552000000000L)
                            {
                                // Six hours from 633110148000000000. The skipped local hour runs
                                // from 633109896000000000 to 633109932000000000, and LocalToUtc's
                                // matching boundary is the upper of the two.
                                return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                            }
                            else if (ticks < 633430692000000000L)
                            {
                                return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                            }
                            else if (ticks < 633606048000000000L)
                            {
                                return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                            }
                            else if (ticks < 633745188000000000L)
                            {
                                return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                            }
                            else if (ticks < 633920544000000000L)
                            {
                                return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                            }
                            else if (ticks < 634059684000000000L)
                            {
                                return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                            }
                            else if (ticks < 634241088000000000L)
                            {
                                return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                            }
                            else if (ticks < 634374180000000000L)
                            {
                                return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                            }
                            else
                            {
                                // Last range below the pivot 634555584000000000, on 6 h. The next
                                // group opens with 7 h, so wall time repeats the hour from
                                // 634555332000000000 to 634555368000000000 at that pivot.
                                return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                            }
                        }
                        else
                        {
                            // Fifth pivot, 636134112000000000. An input reaching the group under
                            // it has already passed four pivots.
                            if (ticks < 636134112000000000L)
                            {
                                // Group covering 634555584000000000 up to 636134112000000000, ten
                                // ranges that again start on 7 h and end on 6 h.
                                if (ticks < 634688676000000000L)
                                {
                                    // Seven hours for 634555584000000000 up to 634688676000000000.
                                    // The same 252000000000 ticks appear in every 7-hour branch of
                                    // the table.
                                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                }
                                else if (ticks < 634870080000000000L)
                                {
                                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                }
                                else if (ticks < 635009220000000000L)
                                {
                                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                }
                                else if (ticks < 635184576000000000L)
                                {
                                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                }
                                else if (ticks < 635323716000000000L)
                                {
                                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                }
                                else if (ticks < 635499072000000000L)
                                {
                                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                }
                                else if (ticks < 635638212000000000L)
                                {
                                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                }
                                else if (ticks < 635813568000000000L)
                                {
                                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                }
                                else if (ticks < 635952708000000000L)
                                {
                                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                }
                                else
                                {
                                    // Six hours from 635952708000000000 up to the pivot
                                    // 636134112000000000. As in each group, the else-branch needs
                                    // no test because the pivot above bounds it.
                                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                }
                            }
                            else
                            {
                                // Sixth pivot, 637712640000000000. Together with the pivots above,
                                // it confines the group below to 636134112000000000 and later.
                                if (ticks < 637712640000000000L)
                                {
                                    // Group for 636134112000000000 up to 637712640000000000, with
                                    // the same alternating pattern.
                                    if (ticks < 636267204000000000L)
                                    {
                                        // Seven hours from 636134112000000000 up to
                                        // 636267204000000000. The switch from 6 h at the lower end
                                        // repeats a local hour, which LocalToUtc resolves with 6
                                        // h.
                                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                    }
                                    else if (ticks < 636448608000000000L)
                                    {
                                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                    }
                                    else if (ticks < 636581700000000000L)
                                    {
                                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                    }
                                    else if (ticks < 636763104000000000L)
                                    {
                                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                    }
                                    else if (ticks < 636902244000000000L)
                                    {
                                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                    }
                                    else if (ticks < 637077600000000000L)
                                    {
                                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                    }
                                    else if (ticks < 637216740000000000L)
                                    {
                                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                    }
                                    else if (ticks < 637392096000000000L)
                                    {
                                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                    }
                                    else if (ticks < 637531236000000000L)
                                    {
                                        return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        // Six hours from 637531236000000000 up to the pivot
                                        // 637712640000000000.
                                        return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                    }
                                }
                                else
                                {
                                    // Seventh pivot, 639285120000000000. Inputs at or beyond it go
                                    // on to the last three levels of the tree.
                                    if (ticks < 639285120000000000L)
                                    {
                                        // Group for 637712640000000000 up to 639285120000000000.
                                        // It opens on 7 h like the groups before it, because each
                                        // pivot sits at a switch from 6 h to 7 h.
                                        if (ticks < 637845732000000000L)
                                        {
                                            return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                        }
                                        else if (ticks < 638027136000000000L)
                                        {
                                            return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                        }
                                        else if (ticks < 638160228000000000L)
                                        {
                                            return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                        }
                                        else if (ticks < 638341632000000000L)
                                        {
                                            return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                        }
                                        else if (ticks < 638480772000000000L)
                                        {
                                            return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                        }
                                        else if (ticks < 638656128000000000L)
                                        {
                                            return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                        }
                                        else if (ticks < 638795268000000000L)
                                        {
                                            return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                        }
                                        else if (ticks < 638970624000000000L)
                                        {
                                            return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                        }
                                        else if (ticks < 639109764000000000L)
                                        {
                                            return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            // Six hours from 639109764000000000 up to the pivot
                                            // 639285120000000000.
                                            return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                        }
                                    }
                                    else
                                    {
                                        // Eighth pivot, 640863648000000000. It divides the
                                        // remaining boundaries into this group and the two after
                                        // it.
                                        if (ticks < 640863648000000000L)
                                        {
                                            // Group for 639285120000000000 up to
                                            // 640863648000000000.
                                            if (ticks < 639424260000000000L)
                                            {
                                                return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                            }
                                            else if (ticks < 639605664000000000L)
                                            {
                                                return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                            }
                                            else if (ticks < 639738756000000000L)
                                            {
                                                return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                            }
                                            else if (ticks < 639920160000000000L)
                                            {
                                                return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                            }
                                            else if (ticks < 640053252000000000L)
                                            {
                                                // Worked case: UTC 640000000000000000 passes seven
                                                // pivots, is below 640863648000000000, is at or past
                                                // 639920160000000000 and below 640053252000000000.
                                                // It lands here and returns 640000000000000000 −
                                                // 252000000000 = 639999748000000000.
                                                return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                            }
                                            else if (ticks < 640234656000000000L)
                                            {
                                                return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                            }
                                            else if (ticks < 640373796000000000L)
                                            {
                                                return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                            }
                                            else if (ticks < 640549152000000000L)
                                            {
                                                return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                            }
                                            else if (ticks < 640688292000000000L)
                                            {
                                                return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                // Six hours from 640688292000000000 up to the pivot
                                                // 640863648000000000.
                                                return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                            }
                                        }
                                        else
                                        {
                                            // Ninth and last pivot, 642442176000000000. Inputs
                                            // above it reach the short final group after nine
                                            // pivot tests.
                                            if (ticks < 642442176000000000L)
                                            {
                                                // Group for 640863648000000000 up to
                                                // 642442176000000000, again ten alternating ranges.
                                                if (ticks < 641002788000000000L)
                                                {
                                                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                                }
                                                else if (ticks < 641184192000000000L)
                                                {
                                                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                                }
                                                else if (ticks < 641317284000000000L)
                                                {
                                                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                                }
                                                else if (ticks < 641498688000000000L)
                                                {
                                                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                                }
                                                else if (ticks < 641631780000000000L)
                                                {
                                                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                                }
                                                else if (ticks < 641813184000000000L)
                                                {
                                                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                                }
                                                else if (ticks < 641946276000000000L)
                                                {
                                                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                                }
                                                else if (ticks < 642127680000000000L)
                                                {
                                                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                                }
                                                else if (ticks < 642266820000000000L)
                                                {
                                                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    // Six hours from 642266820000000000 up to the pivot
                                                    // 642442176000000000.
                                                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                                }
                                            }
                                            else
                                            {
                                                // Final group of only three ranges: 7 h up to
                                                // 642581316000000000, 6 h up to 642756672000000000,
                                                // then 7 h with no upper bound.
                                                if (ticks < 642581316000000000L)
                                                {
                                                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                                                }
                                                else if (ticks < 642756672000000000L)
                                                {
                                                    // Six hours from 642581316000000000 to
                                                    // 642756672000000000. This is the last range in the
                                                    // table on that shift.
                                                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    // Open-ended final range: every instant from
                                                    // 642756672000000000 up to DateTime.MaxValue gets 7
                                                    // h, since no boundary lies above it. Subtracting
                                                    // 252000000000 from such a value stays well inside
                                                    // DateTime's range, so unlike the first branch it
                                                    // needs no clamp.
                                                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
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

        /// <summary>
        /// Inverse of UtcToLocal: finds the range of wall-clock ticks containing the input and adds
        /// that range's offset, marking the result Utc. Each boundary is a UTC boundary minus the
        /// offset before or after that change. A skipped hour keeps the offset from before the
        /// change, and a repeated hour maps to its earlier instant, so UtcToLocal of the result
        /// returns the input everywhere except in skipped hours.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // The Kind is dropped here, so Local and Unspecified inputs are handled the same way,
            // and so is a value already marked Utc.
            long ticks = local.Ticks;
            // Top pivot. 629644428000000000 is the UTC boundary 629644608000000000 minus 5 h, the
            // first wall time after the jump from 6 h to 5 h. Every local pivot and boundary is
            // derived this way from a UTC boundary.
            if (ticks < 629644428000000000L)
            {
                // The first local boundary, 606208320000000000, is the UTC boundary
                // 606208572000000000 minus 7 h: the wall time just after the 260-second jump.
                if (ticks < 606208320000000000L)
                {
                    // Local values inside the 260-second jump, from 606208317400000000 up to the
                    // boundary, also land in this branch. They come out at or after the UTC
                    // boundary; for example 606208317400000000 + 254600000000 = 606208572000000000
                    // exactly. Adding to such low tick counts cannot leave DateTime's range.
                    return new DateTime(ticks + 254600000000L, DateTimeKind.Utc);
                }
                else if (ticks < 607925088000000000L)
                {
                    // Seven hours up to local 607925088000000000, including the skipped hour that
                    // starts at 607925052000000000. Example: 607925070000000000 + 252000000000 =
                    // 607925322000000000, which is past the UTC change at 607925304000000000.
                    // UtcToLocal turns that back into 607925106000000000, one hour later than the
                    // input.
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 609007644000000000L)
                {
                    // Six hours for local values up to 609007644000000000, the earliest wall time
                    // after the clock is set back at UTC 609007896000000000.
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 609007680000000000L)
                {
                    // The repeated hour, 609007644000000000 up to 609007680000000000, has its own
                    // branch but the same 6 h as the branch before, so it resolves to the first
                    // occurrence. Worked case: 609007660000000000 + 216000000000 =
                    // 609007876000000000 UTC, still before the change, and UtcToLocal maps it back
                    // to 609007660000000000. Adding 7 h would have given 609007912000000000, the
                    // second instant that shows this wall time.
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 609152832000000000L)
                {
                    // Seven hours up to 609152832000000000. This range also covers a skipped hour,
                    // 609152796000000000 to 609152832000000000, with the offset from before the
                    // change.
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 609284124000000000L)
                {
                    // Six hours up to 609284124000000000, where the hour repeated by the switch
                    // back to 7 h at UTC 609284376000000000 begins.
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 609284160000000000L)
                {
                    // Repeated hour from 609284124000000000 to 609284160000000000, handled like
                    // the one above: it keeps 6 h, so the earlier UTC instant is returned.
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 609442308000000000L)
                {
                    // Seven hours up to local 609442308000000000, including the skipped hour that
                    // starts at 609442272000000000.
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Six hours from 609442308000000000 up to the top pivot 629644428000000000.
                    // UtcToLocal splits this span at 629560728000000000 without changing the
                    // offset; there is no matching split here, and one would not change any
                    // result. The range also absorbs the skipped hour from 629644392000000000,
                    // before 5 h begins.
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }
            }
            else
            {
                // Second pivot. Local 630587916000000000 is UTC 630588132000000000 minus 6 h, the
                // first wall time after the skip at that change.
                if (ticks < 630587916000000000L)
                {
                    if (ticks < 629819748000000000L)
                    {
                        // Five hours (180000000000 ticks) from local 629644428000000000 up to
                        // 629819748000000000.
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629819784000000000L)
                    {
                        // Repeated hour when 5 h gives way to 6 h at UTC 629819964000000000;
                        // keeping 5 h selects the earlier instant. Example: 629819760000000000 +
                        // 180000000000 = 629819940000000000, which is 24000000000 ticks (40
                        // minutes) before the change.
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629958924000000000L)
                    {
                        // Six hours up to local 629958924000000000, the first wall time under 5 h.
                        // The skipped hour below it takes this 6-hour shift.
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630134244000000000L)
                    {
                        // Five hours up to 630134244000000000, which is UTC 630134460000000000
                        // minus 6 h: the start of the next repeated hour.
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630134280000000000L)
                    {
                        // The repeated hour from 630134244000000000 to 630134280000000000 is again
                        // resolved with the earlier 5-hour shift.
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630192096000000000L)
                    {
                        // Two splits that keep 6 h on both sides. They are UtcToLocal's boundaries
                        // 630192312000000000 and 630273636000000000 minus 6 h, and neither changes
                        // any result.
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630273420000000000L)
                    {
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630448740000000000L)
                    {
                        // Six hours up to 630448740000000000, which is UTC 630448992000000000
                        // minus 7 h: the start of the hour repeated when 6 h gives way to 7 h.
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630448776000000000L)
                    {
                        // End of that repeated hour, 630448776000000000, is the same UTC instant
                        // minus 6 h. Inputs between the two keep 6 h.
                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Seven hours up to the pivot 630587916000000000, covering the skipped
                        // hour from 630587880000000000. Example: local 630499748000000000 lands
                        // here and gives UTC 630500000000000000.
                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                    }
                }
                else
                {
                    // Third pivot, 631712772000000000, is UTC 631713024000000000 minus 7 h, the
                    // start of a repeated hour. From here the groups repeat a cycle: a 6-hour
                    // range, a one-hour repeated range that keeps 6 h, then a 7-hour range that
                    // runs through the next skipped hour. A group may begin partway through the
                    // cycle.
                    if (ticks < 631712772000000000L)
                    {
                        if (ticks < 630769284000000000L)
                        {
                            // Six hours up to 630769284000000000, which is UTC 630769536000000000
                            // minus 7 h.
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 630769320000000000L)
                        {
                            // Repeated hour. Example: 630769300000000000 + 216000000000 =
                            // 630769516000000000. That is 20000000000 ticks (2,000 seconds) before
                            // the UTC change at 630769536000000000, so it is the first of the two
                            // instants with this wall time.
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 630902412000000000L)
                        {
                            // Seven hours up to 630902412000000000, the wall time right after the
                            // skip at UTC 630902628000000000.
                            return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 631083780000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 631083816000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 631247148000000000L)
                        {
                            return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 631374084000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 631374120000000000L)
                        {
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 631537452000000000L)
                        {
                            return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            // Six hours for local values from 631537452000000000 up to the pivot
                            // 631712772000000000.
                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                        }
                    }
                    else
                    {
                        // Fourth pivot. 632662344000000000 is UTC 632662560000000000 minus 6 h,
                        // the end of a repeated hour. That hour is not split out and instead
                        // merges into the last 6-hour range of this group; the result is unchanged
                        // because both use 6 h.
                        if (ticks < 632662344000000000L)
                        {
                            if (ticks < 631712808000000000L)
                            {
                                // The first branch of this group is exactly the repeated hour of
                                // the change at UTC 631713024000000000, from 631712772000000000 up
                                // to 631712808000000000, kept on 6 h.
                                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                            }
                            else if (ticks < 631851948000000000L)
                            {
                                return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                            }
                            else if (ticks < 632027268000000000L)
                            {
                                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                            }
                            else if (ticks < 632027304000000000L)
                            {
                                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                            }
                            else if (ticks < 632166444000000000L)
                            {
                                return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                            }
                            else if (ticks < 632347812000000000L)
                            {
                                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                            }
                            else if (ticks < 632347848000000000L)
                            {
                                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                            }
                            else if (ticks < 632480940000000000L)
                            {
                                return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                // Six hours from 632480940000000000 up to the pivot. The repeated
                                // hour from 632662308000000000 sits at the top of this range
                                // without a split of its own.
                                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                            }
                        }
                        else
                        {
                            // Fifth pivot. 633744972000000000 is UTC 633745188000000000 minus 6 h,
                            // the first wall time after a skip, so the skipped hour just below it
                            // falls in this group's last branch.
                            if (ticks < 633744972000000000L)
                            {
                                if (ticks < 632795436000000000L)
                                {
                                    // Seven hours from 632662344000000000 up to
                                    // 632795436000000000.
                                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                }
                                else if (ticks < 632976804000000000L)
                                {
                                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                }
                                else if (ticks < 632976840000000000L)
                                {
                                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                }
                                else if (ticks < 633109932000000000L)
                                {
                                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                }
                                else if (ticks < 633291300000000000L)
                                {
                                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                }
                                else if (ticks < 633291336000000000L)
                                {
                                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                }
                                else if (ticks < 633430476000000000L)
                                {
                                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                }
                                else if (ticks < 633605796000000000L)
                                {
                                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                }
                                else if (ticks < 633605832000000000L)
                                {
                                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // Seven hours up to the pivot 633744972000000000, covering the
                                    // skipped hour from 633744936000000000.
                                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                }
                            }
                            else
                            {
                                // Sixth pivot. 634869828000000000 is UTC 634870080000000000 minus
                                // 7 h, the start of a repeated hour, which becomes the first
                                // branch of the next group.
                                if (ticks < 634869828000000000L)
                                {
                                    if (ticks < 633920292000000000L)
                                    {
                                        // Six hours from 633744972000000000 up to
                                        // 633920292000000000, which is UTC 633920544000000000
                                        // minus 7 h.
                                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                    }
                                    else if (ticks < 633920328000000000L)
                                    {
                                        // Repeated hour up to 633920328000000000, UTC
                                        // 633920544000000000 minus 6 h, resolved with 6 h.
                                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                    }
                                    else if (ticks < 634059468000000000L)
                                    {
                                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                    }
                                    else if (ticks < 634240836000000000L)
                                    {
                                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                    }
                                    else if (ticks < 634240872000000000L)
                                    {
                                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                    }
                                    else if (ticks < 634373964000000000L)
                                    {
                                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                    }
                                    else if (ticks < 634555332000000000L)
                                    {
                                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                    }
                                    else if (ticks < 634555368000000000L)
                                    {
                                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                    }
                                    else if (ticks < 634688460000000000L)
                                    {
                                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                    }
                                }
                                else
                                {
                                    // Seventh pivot. 635813352000000000 is UTC 635813568000000000
                                    // minus 6 h, the end of a repeated hour that merges into the
                                    // last 6-hour branch of this group.
                                    if (ticks < 635813352000000000L)
                                    {
                                        if (ticks < 634869864000000000L)
                                        {
                                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                        }
                                        else if (ticks < 635009004000000000L)
                                        {
                                            return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                        }
                                        else if (ticks < 635184324000000000L)
                                        {
                                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                        }
                                        else if (ticks < 635184360000000000L)
                                        {
                                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                        }
                                        else if (ticks < 635323500000000000L)
                                        {
                                            return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                        }
                                        else if (ticks < 635498820000000000L)
                                        {
                                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                        }
                                        else if (ticks < 635498856000000000L)
                                        {
                                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                        }
                                        else if (ticks < 635637996000000000L)
                                        {
                                            return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // Six hours from 635637996000000000 up to the pivot,
                                            // including the repeated hour that starts at
                                            // 635813316000000000.
                                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                        }
                                    }
                                    else
                                    {
                                        // Eighth pivot, 636902028000000000, the first wall time
                                        // after the skip at UTC 636902244000000000.
                                        if (ticks < 636902028000000000L)
                                        {
                                            if (ticks < 635952492000000000L)
                                            {
                                                // Seven hours from 635813352000000000 up to
                                                // 635952492000000000.
                                                return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                            }
                                            else if (ticks < 636133860000000000L)
                                            {
                                                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                            }
                                            else if (ticks < 636133896000000000L)
                                            {
                                                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                            }
                                            else if (ticks < 636266988000000000L)
                                            {
                                                return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                            }
                                            else if (ticks < 636448356000000000L)
                                            {
                                                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                            }
                                            else if (ticks < 636448392000000000L)
                                            {
                                                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                            }
                                            else if (ticks < 636581484000000000L)
                                            {
                                                return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                            }
                                            else if (ticks < 636762852000000000L)
                                            {
                                                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                            }
                                            else if (ticks < 636762888000000000L)
                                            {
                                                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Seven hours up to the pivot 636902028000000000,
                                                // including the skipped hour from
                                                // 636901992000000000.
                                                return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                            }
                                        }
                                        else
                                        {
                                            // Ninth pivot, 638026884000000000, the start of the
                                            // hour repeated at UTC 638027136000000000.
                                            if (ticks < 638026884000000000L)
                                            {
                                                if (ticks < 637077348000000000L)
                                                {
                                                    // Six hours from 636902028000000000 up to
                                                    // 637077348000000000, which is UTC
                                                    // 637077600000000000 minus 7 h. The repeated hour
                                                    // follows in the next branch.
                                                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                }
                                                else if (ticks < 637077384000000000L)
                                                {
                                                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                }
                                                else if (ticks < 637216524000000000L)
                                                {
                                                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                                }
                                                else if (ticks < 637391844000000000L)
                                                {
                                                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                }
                                                else if (ticks < 637391880000000000L)
                                                {
                                                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                }
                                                else if (ticks < 637531020000000000L)
                                                {
                                                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                                }
                                                else if (ticks < 637712388000000000L)
                                                {
                                                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                }
                                                else if (ticks < 637712424000000000L)
                                                {
                                                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                }
                                                else if (ticks < 637845516000000000L)
                                                {
                                                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // Six hours up to the pivot 638026884000000000. The
                                                    // repeated hour begins exactly there and is the
                                                    // first branch of the next group.
                                                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                }
                                            }
                                            else
                                            {
                                                // Tenth pivot, 638970408000000000, which is UTC
                                                // 638970624000000000 minus 6 h, the end of a
                                                // repeated hour.
                                                if (ticks < 638970408000000000L)
                                                {
                                                    if (ticks < 638026920000000000L)
                                                    {
                                                        // Repeated hour from 638026884000000000 to
                                                        // 638026920000000000 at the top of this group, kept
                                                        // on 6 h.
                                                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (ticks < 638160012000000000L)
                                                    {
                                                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (ticks < 638341380000000000L)
                                                    {
                                                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (ticks < 638341416000000000L)
                                                    {
                                                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (ticks < 638480556000000000L)
                                                    {
                                                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (ticks < 638655876000000000L)
                                                    {
                                                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (ticks < 638655912000000000L)
                                                    {
                                                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (ticks < 638795052000000000L)
                                                    {
                                                        return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // Six hours from 638795052000000000 up to the pivot,
                                                        // with the repeated hour from 638970372000000000
                                                        // inside it.
                                                        return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                    }
                                                }
                                                else
                                                {
                                                    // Eleventh pivot, 640053036000000000, the first wall
                                                    // time after the skip at UTC 640053252000000000.
                                                    if (ticks < 640053036000000000L)
                                                    {
                                                        if (ticks < 639109548000000000L)
                                                        {
                                                            // Seven hours from 638970408000000000 up to
                                                            // 639109548000000000, the skipped hour from
                                                            // 639109512000000000 included.
                                                            return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                                        }
                                                        else if (ticks < 639284868000000000L)
                                                        {
                                                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                        }
                                                        else if (ticks < 639284904000000000L)
                                                        {
                                                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                        }
                                                        else if (ticks < 639424044000000000L)
                                                        {
                                                            return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                                        }
                                                        else if (ticks < 639605412000000000L)
                                                        {
                                                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                        }
                                                        else if (ticks < 639605448000000000L)
                                                        {
                                                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                        }
                                                        else if (ticks < 639738540000000000L)
                                                        {
                                                            return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                                        }
                                                        else if (ticks < 639919908000000000L)
                                                        {
                                                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                        }
                                                        else if (ticks < 639919944000000000L)
                                                        {
                                                            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Seven hours up to the pivot. Worked case: local
                                                            // 639999748000000000 passes ten pivots, is past
                                                            // 639919944000000000 and arrives here, giving
                                                            // 639999748000000000 + 252000000000 =
                                                            // 640000000000000000. That is the UTC instant
                                                            // UtcToLocal converted to this value, so the round
                                                            // trip holds.
                                                            return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Twelfth pivot, 641183940000000000, the start of
                                                        // the hour repeated at UTC 641184192000000000.
                                                        if (ticks < 641183940000000000L)
                                                        {
                                                            if (ticks < 640234404000000000L)
                                                            {
                                                                // Six hours up to 640234404000000000. The following
                                                                // branch is the repeated hour up to
                                                                // 640234440000000000.
                                                                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                            }
                                                            else if (ticks < 640234440000000000L)
                                                            {
                                                                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                            }
                                                            else if (ticks < 640373580000000000L)
                                                            {
                                                                return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                                            }
                                                            else if (ticks < 640548900000000000L)
                                                            {
                                                                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                            }
                                                            else if (ticks < 640548936000000000L)
                                                            {
                                                                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                            }
                                                            else if (ticks < 640688076000000000L)
                                                            {
                                                                return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                                            }
                                                            else if (ticks < 640863396000000000L)
                                                            {
                                                                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                            }
                                                            else if (ticks < 640863432000000000L)
                                                            {
                                                                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                            }
                                                            else if (ticks < 641002572000000000L)
                                                            {
                                                                return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // Six hours from 641002572000000000 up to the pivot
                                                                // 641183940000000000.
                                                                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Thirteenth pivot, 642127464000000000, the end of
                                                            // the hour repeated at UTC 642127680000000000.
                                                            if (ticks < 642127464000000000L)
                                                            {
                                                                if (ticks < 641183976000000000L)
                                                                {
                                                                    // Repeated hour from 641183940000000000 to
                                                                    // 641183976000000000, kept on 6 h.
                                                                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                                }
                                                                else if (ticks < 641317068000000000L)
                                                                {
                                                                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                                                }
                                                                else if (ticks < 641498436000000000L)
                                                                {
                                                                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                                }
                                                                else if (ticks < 641498472000000000L)
                                                                {
                                                                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                                }
                                                                else if (ticks < 641631564000000000L)
                                                                {
                                                                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                                                }
                                                                else if (ticks < 641812932000000000L)
                                                                {
                                                                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                                }
                                                                else if (ticks < 641812968000000000L)
                                                                {
                                                                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                                }
                                                                else if (ticks < 641946060000000000L)
                                                                {
                                                                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // Six hours up to the pivot, including the repeated
                                                                    // hour from 642127428000000000.
                                                                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Last group: it reaches the final skip at UTC
                                                                // 642266820000000000, then a repeated hour, a skip
                                                                // at 642581316000000000 and one more repeated hour.
                                                                if (ticks < 642266604000000000L)
                                                                {
                                                                    // Seven hours up to 642266604000000000, the skipped
                                                                    // hour from 642266568000000000 included.
                                                                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                                                }
                                                                else if (ticks < 642441924000000000L)
                                                                {
                                                                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                                }
                                                                else if (ticks < 642441960000000000L)
                                                                {
                                                                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                                }
                                                                else if (ticks < 642581100000000000L)
                                                                {
                                                                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                                                                }
                                                                else if (ticks < 642756420000000000L)
                                                                {
                                                                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                                }
                                                                else if (ticks < 642756456000000000L)
                                                                {
                                                                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // Open-ended last range: every wall time from
                                                                    // 642756456000000000 on gets 7 h. Near the top of
                                                                    // DateTime's range the sum can exceed
                                                                    // DateTime.MaxValue.Ticks, and the DateTime
                                                                    // constructor then throws
                                                                    // ArgumentOutOfRangeException.
                                                                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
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

        /// <summary>
        /// Returns the first UTC instant strictly after the input at which this table switches
        /// offset, and every return is marked Utc. An input exactly on a boundary gets the
        /// following boundary, because each test is a strict less-than. UtcToLocal's same-offset
        /// splits at 629560728000000000, 630192312000000000 and 630273636000000000 are not among
        /// the values returned.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Only a Kind of Utc is used as-is. Local and Unspecified values are both read as this
            // zone's wall time, not the machine's, and converted first. Example: local
            // 630499748000000000 becomes UTC 630500000000000000, whose next change is
            // 630588132000000000.
            if (current.Kind != DateTimeKind.Utc)
            {
                // LocalToUtc is an explicit interface implementation, so it cannot be called as an
                // ordinary member of this class; the cast to ITimeConverter reaches it. A wall
                // time inside a skipped hour converts to a point after that change, so the next
                // change is returned instead: local 607925070000000000 becomes 607925322000000000,
                // and the answer is 609007896000000000.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            // Ticks of the UTC instant, whether it arrived as UTC or was just converted.
            long ticks = current.Ticks;
            // Same kind of unbalanced tree as the converters, with its own pivots. Each branch
            // returns the boundary it tested against, wrapped as a UTC DateTime.
            if (ticks < 630134460000000000L)
            {
                if (ticks < 606208572000000000L)
                {
                    // Any input before the first boundary, DateTime.MinValue included, gets that
                    // boundary, where the offset moves from 7 h 4 min 20 s to 7 h.
                    return new DateTime(606208572000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 607925304000000000L)
                {
                    return new DateTime(607925304000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 609007896000000000L)
                {
                    return new DateTime(609007896000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 609153048000000000L)
                {
                    return new DateTime(609153048000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 609284376000000000L)
                {
                    return new DateTime(609284376000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 609442524000000000L)
                {
                    return new DateTime(609442524000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 629644608000000000L)
                {
                    // Jumps from 609442524000000000 straight to 629644608000000000. The split at
                    // 629560728000000000 in UtcToLocal keeps 6 h on both sides, so it is not
                    // reported.
                    return new DateTime(629644608000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 629819964000000000L)
                {
                    // End of the five-hour period that begins at 629644608000000000.
                    return new DateTime(629819964000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 629959104000000000L)
                {
                    return new DateTime(629959104000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Inputs from 629959104000000000 up to this pivot get the return to 6 h at
                    // 630134460000000000.
                    return new DateTime(630134460000000000L, DateTimeKind.Utc);
                }
            }
            else
            {
                // Second pivot, 631852164000000000.
                if (ticks < 631852164000000000L)
                {
                    if (ticks < 630448992000000000L)
                    {
                        // Also leaves out 630192312000000000 and 630273636000000000. After
                        // 630134460000000000, the next change is the switch to 7 h at
                        // 630448992000000000, so an input of 630200000000000000 lands here.
                        return new DateTime(630448992000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630588132000000000L)
                    {
                        // Worked case: UTC 630500000000000000 passes the top pivot, is below the
                        // second, is at or past 630448992000000000 and below 630588132000000000,
                        // so this boundary is returned.
                        return new DateTime(630588132000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630769536000000000L)
                    {
                        // An input exactly equal to 630588132000000000 fails the test above and
                        // gets this later boundary, 630769536000000000.
                        return new DateTime(630769536000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630902628000000000L)
                    {
                        return new DateTime(630902628000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631084032000000000L)
                    {
                        return new DateTime(631084032000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631247364000000000L)
                    {
                        return new DateTime(631247364000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631374336000000000L)
                    {
                        return new DateTime(631374336000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631537668000000000L)
                    {
                        return new DateTime(631537668000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631713024000000000L)
                    {
                        return new DateTime(631713024000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Inputs from 631713024000000000 up to the pivot get 631852164000000000.
                        return new DateTime(631852164000000000L, DateTimeKind.Utc);
                    }
                }
                else
                {
                    // Third pivot, 633430692000000000. From here every boundary in this method
                    // also appears in UtcToLocal, where the offset alternates between 6 h and 7 h.
                    if (ticks < 633430692000000000L)
                    {
                        if (ticks < 632027520000000000L)
                        {
                            // First boundary of the group, returned for inputs from
                            // 631852164000000000 up to 632027520000000000.
                            return new DateTime(632027520000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 632166660000000000L)
                        {
                            return new DateTime(632166660000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 632348064000000000L)
                        {
                            return new DateTime(632348064000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 632481156000000000L)
                        {
                            return new DateTime(632481156000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 632662560000000000L)
                        {
                            return new DateTime(632662560000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 632795652000000000L)
                        {
                            return new DateTime(632795652000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 632977056000000000L)
                        {
                            return new DateTime(632977056000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 633110148000000000L)
                        {
                            return new DateTime(633110148000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 633291552000000000L)
                        {
                            return new DateTime(633291552000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            // Last boundary of the group, returned up to the pivot
                            // 633430692000000000.
                            return new DateTime(633430692000000000L, DateTimeKind.Utc);
                        }
                    }
                    else
                    {
                        // Fourth pivot, 635009220000000000.
                        if (ticks < 635009220000000000L)
                        {
                            if (ticks < 633606048000000000L)
                            {
                                // Inputs from 633430692000000000 up to 633606048000000000 get this
                                // boundary.
                                return new DateTime(633606048000000000L, DateTimeKind.Utc);
                            }
                            else if (ticks < 633745188000000000L)
                            {
                                return new DateTime(633745188000000000L, DateTimeKind.Utc);
                            }
                            else if (ticks < 633920544000000000L)
                            {
                                return new DateTime(633920544000000000L, DateTimeKind.Utc);
                            }
                            else if (ticks < 634059684000000000L)
                            {
                                return new DateTime(634059684000000000L, DateTimeKind.Utc);
                            }
                            else if (ticks < 634241088000000000L)
                            {
                                return new DateTime(634241088000000000L, DateTimeKind.Utc);
                            }
                            else if (ticks < 634374180000000000L)
                            {
                                return new DateTime(634374180000000000L, DateTimeKind.Utc);
                            }
                            else if (ticks < 634555584000000000L)
                            {
                                return new DateTime(634555584000000000L, DateTimeKind.Utc);
                            }
                            else if (ticks < 634688676000000000L)
                            {
                                return new DateTime(634688676000000000L, DateTimeKind.Utc);
                            }
                            else if (ticks < 634870080000000000L)
                            {
                                return new DateTime(634870080000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                // Inputs from 634870080000000000 up to the pivot get
                                // 635009220000000000.
                                return new DateTime(635009220000000000L, DateTimeKind.Utc);
                            }
                        }
                        else
                        {
                            // Fifth pivot, 636581700000000000.
                            if (ticks < 636581700000000000L)
                            {
                                if (ticks < 635184576000000000L)
                                {
                                    // Inputs from 635009220000000000 up to 635184576000000000 get
                                    // this boundary.
                                    return new DateTime(635184576000000000L, DateTimeKind.Utc);
                                }
                                else if (ticks < 635323716000000000L)
                                {
                                    return new DateTime(635323716000000000L, DateTimeKind.Utc);
                                }
                                else if (ticks < 635499072000000000L)
                                {
                                    return new DateTime(635499072000000000L, DateTimeKind.Utc);
                                }
                                else if (ticks < 635638212000000000L)
                                {
                                    return new DateTime(635638212000000000L, DateTimeKind.Utc);
                                }
                                else if (ticks < 635813568000000000L)
                                {
                                    return new DateTime(635813568000000000L, DateTimeKind.Utc);
                                }
                                else if (ticks < 635952708000000000L)
                                {
                                    return new DateTime(635952708000000000L, DateTimeKind.Utc);
                                }
                                else if (ticks < 636134112000000000L)
                                {
                                    return new DateTime(636134112000000000L, DateTimeKind.Utc);
                                }
                                else if (ticks < 636267204000000000L)
                                {
                                    return new DateTime(636267204000000000L, DateTimeKind.Utc);
                                }
                                else if (ticks < 636448608000000000L)
                                {
                                    return new DateTime(636448608000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // Inputs from 636448608000000000 up to the pivot get
                                    // 636581700000000000.
                                    return new DateTime(636581700000000000L, DateTimeKind.Utc);
                                }
                            }
                            else
                            {
                                // Sixth pivot, 638160228000000000.
                                if (ticks < 638160228000000000L)
                                {
                                    if (ticks < 636763104000000000L)
                                    {
                                        // Inputs from 636581700000000000 up to 636763104000000000
                                        // get this boundary.
                                        return new DateTime(636763104000000000L, DateTimeKind.Utc);
                                    }
                                    else if (ticks < 636902244000000000L)
                                    {
                                        return new DateTime(636902244000000000L, DateTimeKind.Utc);
                                    }
                                    else if (ticks < 637077600000000000L)
                                    {
                                        return new DateTime(637077600000000000L, DateTimeKind.Utc);
                                    }
                                    else if (ticks < 637216740000000000L)
                                    {
                                        return new DateTime(637216740000000000L, DateTimeKind.Utc);
                                    }
                                    else if (ticks < 637392096000000000L)
                                    {
                                        return new DateTime(637392096000000000L, DateTimeKind.Utc);
                                    }
                                    else if (ticks < 637531236000000000L)
                                    {
                                        return new DateTime(637531236000000000L, DateTimeKind.Utc);
                                    }
                                    else if (ticks < 637712640000000000L)
                                    {
                                        return new DateTime(637712640000000000L, DateTimeKind.Utc);
                                    }
                                    else if (ticks < 637845732000000000L)
                                    {
                                        return new DateTime(637845732000000000L, DateTimeKind.Utc);
                                    }
                                    else if (ticks < 638027136000000000L)
                                    {
                                        return new DateTime(638027136000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // Inputs from 638027136000000000 up to the pivot get
                                        // 638160228000000000.
                                        return new DateTime(638160228000000000L, DateTimeKind.Utc);
                                    }
                                }
                                else
                                {
                                    // Seventh pivot, 639738756000000000.
                                    if (ticks < 639738756000000000L)
                                    {
                                        if (ticks < 638341632000000000L)
                                        {
                                            // Inputs from 638160228000000000 up to
                                            // 638341632000000000 get this boundary.
                                            return new DateTime(638341632000000000L, DateTimeKind.Utc);
                                        }
                                        else if (ticks < 638480772000000000L)
                                        {
                                            return new DateTime(638480772000000000L, DateTimeKind.Utc);
                                        }
                                        else if (ticks < 638656128000000000L)
                                        {
                                            return new DateTime(638656128000000000L, DateTimeKind.Utc);
                                        }
                                        else if (ticks < 638795268000000000L)
                                        {
                                            return new DateTime(638795268000000000L, DateTimeKind.Utc);
                                        }
                                        else if (ticks < 638970624000000000L)
                                        {
                                            return new DateTime(638970624000000000L, DateTimeKind.Utc);
                                        }
                                        else if (ticks < 639109764000000000L)
                                        {
                                            return new DateTime(639109764000000000L, DateTimeKind.Utc);
                                        }
                                        else if (ticks < 639285120000000000L)
                                        {
                                            return new DateTime(639285120000000000L, DateTimeKind.Utc);
                                        }
                                        else if (ticks < 639424260000000000L)
                                        {
                                            return new DateTime(639424260000000000L, DateTimeKind.Utc);
                                        }
                                        else if (ticks < 639605664000000000L)
                                        {
                                            return new DateTime(639605664000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // Inputs from 639605664000000000 up to the pivot get
                                            // 639738756000000000.
                                            return new DateTime(639738756000000000L, DateTimeKind.Utc);
                                        }
                                    }
                                    else
                                    {
                                        // Eighth pivot, 641317284000000000. Inputs above it go to
                                        // the final group.
                                        if (ticks < 641317284000000000L)
                                        {
                                            if (ticks < 639920160000000000L)
                                            {
                                                return new DateTime(639920160000000000L, DateTimeKind.Utc);
                                            }
                                            else if (ticks < 640053252000000000L)
                                            {
                                                // Worked case: UTC 640000000000000000 passes seven
                                                // pivots, is below 641317284000000000, is at or past
                                                // 639920160000000000 and below 640053252000000000,
                                                // so it returns 640053252000000000.
                                                return new DateTime(640053252000000000L, DateTimeKind.Utc);
                                            }
                                            else if (ticks < 640234656000000000L)
                                            {
                                                return new DateTime(640234656000000000L, DateTimeKind.Utc);
                                            }
                                            else if (ticks < 640373796000000000L)
                                            {
                                                return new DateTime(640373796000000000L, DateTimeKind.Utc);
                                            }
                                            else if (ticks < 640549152000000000L)
                                            {
                                                return new DateTime(640549152000000000L, DateTimeKind.Utc);
                                            }
                                            else if (ticks < 640688292000000000L)
                                            {
                                                return new DateTime(640688292000000000L, DateTimeKind.Utc);
                                            }
                                            else if (ticks < 640863648000000000L)
                                            {
                                                return new DateTime(640863648000000000L, DateTimeKind.Utc);
                                            }
                                            else if (ticks < 641002788000000000L)
                                            {
                                                return new DateTime(641002788000000000L, DateTimeKind.Utc);
                                            }
                                            else if (ticks < 641184192000000000L)
                                            {
                                                return new DateTime(641184192000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Inputs from 641184192000000000 up to the pivot get
                                                // 641317284000000000.
                                                return new DateTime(641317284000000000L, DateTimeKind.Utc);
                                            }
                                        }
                                        else
                                        {
                                            // Final group. It has no pivot above it, so it takes
                                            // every input from 641317284000000000 on.
                                            if (ticks < 641498688000000000L)
                                            {
                                                // Inputs from 641317284000000000 up to
                                                // 641498688000000000 get this boundary.
                                                return new DateTime(641498688000000000L, DateTimeKind.Utc);
                                            }
                                            else if (ticks < 641631780000000000L)
                                            {
                                                return new DateTime(641631780000000000L, DateTimeKind.Utc);
                                            }
                                            else if (ticks < 641813184000000000L)
                                            {
                                                return new DateTime(641813184000000000L, DateTimeKind.Utc);
                                            }
                                            else if (ticks < 641946276000000000L)
                                            {
                                                return new DateTime(641946276000000000L, DateTimeKind.Utc);
                                            }
                                            else if (ticks < 642127680000000000L)
                                            {
                                                return new DateTime(642127680000000000L, DateTimeKind.Utc);
                                            }
                                            else if (ticks < 642266820000000000L)
                                            {
                                                return new DateTime(642266820000000000L, DateTimeKind.Utc);
                                            }
                                            else if (ticks < 642442176000000000L)
                                            {
                                                return new DateTime(642442176000000000L, DateTimeKind.Utc);
                                            }
                                            else if (ticks < 642581316000000000L)
                                            {
                                                return new DateTime(642581316000000000L, DateTimeKind.Utc);
                                            }
                                            else if (ticks < 642756672000000000L)
                                            {
                                                return new DateTime(642756672000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Fixed final value for every input at or after
                                                // 642756672000000000. It equals the last UTC
                                                // threshold entry, 6216850800, plus 58,064,688,000
                                                // seconds, times 10,000,000.
                                                return new DateTime(642815388000000000L, DateTimeKind.Utc);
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

        /// <summary>
        /// Lock object used only by GetUtcThresholds. It is private and readonly, so no outside
        /// code can lock on it and hold up the first build.
        /// </summary>
        private readonly Object _lockUtcObj = new Object();
        /// <summary>
        /// Cached UTC threshold list. It stays null until the first GetUtcThresholds call and is
        /// never reset afterwards.
        /// </summary>
        private System.Collections.Generic.IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Returns the UTC thresholds, building them on first use. The null test outside the lock
        /// lets every call after the first skip locking. The repeated test inside the lock stops
        /// two threads that both saw null from building the list twice, because the second one
        /// finds it already set.
        /// </summary>
        System.Collections.Generic.IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            if (_utcThresholds == null)
            {
                // Only threads that found the field null reach this lock, so it is taken at most
                // briefly around the first build.
                lock (_lockUtcObj)
                {
                    if (_utcThresholds == null)
                    {
                        // InitializeUtcThresholds is static and takes no arguments, so every
                        // instance builds an equal list. Each instance still holds and returns its
                        // own list object.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            // The object returned is a ReadOnlyCollection over a List that no other code
            // references, so callers cannot add or remove entries through it.
            return _utcThresholds;
        }
        /// <summary>
        /// Builds the UTC threshold list in ascending order. Each entry pairs a value in seconds
        /// with the offset and abbreviation in effect below it; the offset equals the shift
        /// UtcToLocal applies just below the matching boundary. Values use a different zero than
        /// ticks: adding 58,064,688,000 seconds and multiplying by 10,000,000 gives UtcToLocal's
        /// boundaries. Example: 2556169200 + 58064688000 = 60620857200 seconds, which is
        /// 606208572000000000 ticks.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Entries are appended in ascending order and never sorted afterwards, so callers
            // receive them exactly as written, in the same order as the converters' boundaries.
            System.Collections.Generic.List<ITimeZoneThreshold> list = new System.Collections.Generic.List<ITimeZoneThreshold>();
            // Offsets for the first entry. Every entry in this list gets exactly one offset.
            System.Collections.Generic.List<ITimeZoneOffset> offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            // -25460 seconds is 7 h 4 min 20 s behind UTC, the same 254600000000 ticks the first
            // UtcToLocal branch subtracts.
            offsets.Add(new TimeZoneOffset(-25460, "LMT"));
            // First threshold, 2556169200. On DateTime's tick scale it is 606208572000000000, the
            // first UtcToLocal boundary.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2556169200L, offsets);
            list.Add(threshold);
            // A fresh list is created before each entry, so no two thresholds are handed the same
            // list object.
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            // -25200 seconds is 7 h, matching the 252000000000-tick shift.
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            // MST applies up to 2727842400, which is tick 607925304000000000, where UtcToLocal
            // moves from 7 h to 6 h.
            threshold = new TimeZoneThreshold(2727842400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            // -21600 seconds is 6 h, matching the 216000000000-tick shift.
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            // CST applies up to 2836101600, tick 609007896000000000, where the offset goes back to
            // 7 h.
            threshold = new TimeZoneThreshold(2836101600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(2850616800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(2863749600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(2879564400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            // Start of two consecutive CST entries with the same -21600 offset. The first ends at
            // 4891384800, tick 629560728000000000, the split UtcToLocal keeps and GetNextDSTChange
            // leaves out.
            threshold = new TimeZoneThreshold(4891384800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            // Second CST entry, ending at 4899772800, tick 629644608000000000, where 5 h begins.
            threshold = new TimeZoneThreshold(4899772800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            // CDT at -18000 seconds (5 h) up to 4917308400, tick 629819964000000000, matching
            // UtcToLocal's 180000000000-tick branch.
            threshold = new TimeZoneThreshold(4917308400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            // CST up to 4931222400, tick 629959104000000000, followed by a second CDT period.
            threshold = new TimeZoneThreshold(4931222400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4948758000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            // CST up to 4954543200, tick 630192312000000000.
            threshold = new TimeZoneThreshold(4954543200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            // A second CST entry follows with the same -21600 offset, up to 4962675600, tick
            // 630273636000000000.
            threshold = new TimeZoneThreshold(4962675600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            // MDT carries -21600 seconds here, the same as CST, so at 4962675600 only the
            // abbreviation changes. Three entries in a row share one offset.
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(4980211200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            // MST up to 4994125200, tick 630588132000000000. From here the entries swap between
            // MDT at -21600 and MST at -25200, as UtcToLocal's branches do.
            threshold = new TimeZoneThreshold(4994125200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5012265600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5025574800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5043715200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5060048400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5072745600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5089078800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5106614400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5120528400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5138064000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5151978000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5170118400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5183427600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5201568000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5214877200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5233017600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5246326800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5264467200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5278381200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5295916800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5309830800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5327366400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5341280400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5359420800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5372730000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5390870400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5404179600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5422320000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5436234000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5453769600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5467683600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5485219200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5499133200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5516668800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5530582800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5548723200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5562032400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5580172800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5593482000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5611622400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5625536400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5643072000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5656986000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5674521600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5688435600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5706576000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5719885200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5738025600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5751334800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5769475200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5783389200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5800924800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5814838800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5832374400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5846288400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5863824000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5877738000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5895878400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5909187600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5927328000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5940637200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5958777600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5972691600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5990227200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(6004141200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(6021676800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(6035590800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(6053731200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(6067040400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(6085180800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(6098490000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(6116630400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(6129939600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(6148080000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(6161994000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(6179529600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(6193443600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(6210979200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            // Last entry: MST up to 6216850800, tick 642815388000000000, the same value
            // GetNextDSTChange returns last.
            threshold = new TimeZoneThreshold(6216850800L, offsets);
            list.Add(threshold);
            // The local variable goes out of scope here, so the returned read-only wrapper is the
            // only way to reach the list.
            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(list);
        }
        /// <summary>
        /// Lock for the local list, separate from the UTC one, so building one list never waits on
        /// the other.
        /// </summary>
        private readonly Object _lockLocalObj = new Object();
        /// <summary>
        /// Cached wall-clock threshold list; null until the first GetLocalThresholds call.
        /// </summary>
        private System.Collections.Generic.IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Same double-checked scheme as GetUtcThresholds: an unlocked null test, then a second
        /// test under its own lock, so only one list is built and stored.
        /// </summary>
        System.Collections.Generic.IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    if (_localThresholds == null)
                    {
                        // Built once per instance. The static builder takes no arguments, so every
                        // instance gets an equal list.
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            // Returns the same object on every call after the first.
            return _localThresholds;
        }
        /// <summary>
        /// Builds the wall-clock counterpart of the UTC list on the same seconds scale. Each value
        /// is a UTC threshold minus an offset. Where a change skips local time, the value is the
        /// first wall time after the skip and keeps the old offset. Where time repeats, the
        /// single-offset entry ends where the repeated hour begins, and an extra entry with two
        /// offsets covers that hour, the earlier occurrence's offset first. Scaled like the UTC
        /// list, these values are LocalToUtc's boundaries.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            // The list has more entries than the UTC list, because each repeated hour adds one.
            System.Collections.Generic.List<ITimeZoneThreshold> list = new System.Collections.Generic.List<ITimeZoneThreshold>();
            System.Collections.Generic.List<ITimeZoneOffset> offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            // LMT again, with -25460 seconds.
            offsets.Add(new TimeZoneOffset(-25460, "LMT"));
            // 2556144000 is 2556169200 minus 25200 (the new 7-hour offset): the wall time after
            // the 260-second skip. Skipped values therefore still get -25460.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2556144000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            // MST up to 2727820800, which is 2727842400 − 21600. The skipped hour below this value
            // never occurs and takes MST.
            threshold = new TimeZoneThreshold(2727820800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            // CST up to 2836076400, which is 2836101600 − 25200, where the repeated hour starts.
            threshold = new TimeZoneThreshold(2836076400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            // Repeated hour from 2836076400 to 2836080000 (3,600 seconds), valid under both
            // offsets, with CST listed first. LocalToUtc resolves the same hour with 6 h.
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            // 2836080000 is 2836101600 − 21600. On the tick scale it is 609007680000000000,
            // LocalToUtc's upper edge for this hour.
            threshold = new TimeZoneThreshold(2836080000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            // MST up to 2850595200, which is 2850616800 − 21600; the hour skipped by the switch to
            // 6 h keeps MST.
            threshold = new TimeZoneThreshold(2850595200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(2863724400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(2863728000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(2879542800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            // Local counterpart of the first of two equal CST entries: 4891363200 is 4891384800 −
            // 21600. There is no skip or repeat here because the offset does not change.
            threshold = new TimeZoneThreshold(4891363200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            // CST up to 4899754800, which is 4899772800 − 18000. The switch to 5 h skips the hour
            // below this value, and that hour keeps CST.
            threshold = new TimeZoneThreshold(4899754800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            // CDT up to 4917286800, which is 4917308400 − 21600: the start of the hour repeated
            // when 5 h gives way to 6 h.
            threshold = new TimeZoneThreshold(4917286800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            // Repeated hour up to 4917290400, which is 4917308400 − 18000, with CDT listed before
            // CST.
            threshold = new TimeZoneThreshold(4917290400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            // CST up to 4931204400, which is 4931222400 − 18000; this value ends the skipped hour.
            threshold = new TimeZoneThreshold(4931204400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4948736400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            // Second CDT/CST repeated hour, from 4948736400 to 4948740000.
            threshold = new TimeZoneThreshold(4948740000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            // CST up to 4954521600, which is 4954543200 − 21600. It is a same-offset split, so no
            // hour is skipped or repeated.
            threshold = new TimeZoneThreshold(4954521600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            // Third consecutive -21600 end on the local side: 4962654000 is 4962675600 − 21600.
            threshold = new TimeZoneThreshold(4962654000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            // MDT up to 4980186000, which is 4980211200 − 25200, where the hour repeated by the
            // change to -25200 begins.
            threshold = new TimeZoneThreshold(4980186000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            // Repeated hour up to 4980189600, with MDT listed before MST.
            threshold = new TimeZoneThreshold(4980189600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            // MST up to 4994103600, which is 4994125200 − 21600. From here each cycle adds three
            // entries: MST ending at a skip, MDT ending where a repeat starts, then an MDT/MST
            // pair for the repeated hour.
            threshold = new TimeZoneThreshold(4994103600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            // MDT up to 5012240400, which is 5012265600 − 25200.
            threshold = new TimeZoneThreshold(5012240400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            // Repeated hour up to 5012244000, which is 5012265600 − 21600.
            threshold = new TimeZoneThreshold(5012244000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5025553200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5043690000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5043693600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5060026800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5072720400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5072724000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5089057200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5106589200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5106592800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5120506800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5138038800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5138042400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5151956400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5170093200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5170096800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5183406000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5201542800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5201546400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5214855600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5232992400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5232996000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5246305200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5264442000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5264445600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5278359600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5295891600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5295895200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5309809200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5327341200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5327344800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5341258800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5359395600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5359399200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5372708400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5390845200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5390848800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5404158000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5422294800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5422298400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5436212400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5453744400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5453748000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5467662000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5485194000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5485197600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5499111600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5516643600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5516647200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5530561200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5548698000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5548701600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5562010800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5580147600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5580151200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5593460400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5611597200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5611600800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5625514800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5643046800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5643050400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5656964400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5674496400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5674500000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5688414000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5706550800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5706554400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5719863600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5738000400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5738004000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5751313200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5769450000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5769453600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5783367600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5800899600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5800903200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5814817200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5832349200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5832352800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5846266800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5863798800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5863802400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5877716400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5895853200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5895856800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5909166000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5927302800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5927306400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5940615600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5958752400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5958756000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5972670000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(5990202000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(5990205600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(6004119600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(6021651600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(6021655200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(6035569200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(6053706000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(6053709600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(6067018800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(6085155600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(6085159200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(6098468400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(6116605200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(6116608800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(6129918000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(6148054800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(6148058400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(6161972400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(6179504400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(6179508000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(6193422000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(6210954000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(6210957600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            // Last local entry: MST up to 6216825600, which is 6216850800 − 25200, or tick
            // 642815136000000000 on DateTime's scale.
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            list.Add(threshold);
            // Returned as a read-only wrapper, like the UTC list.
            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(list);
        }
        /// <summary>
        /// Lock for the lazily created ThresholdInfo, separate from the two list locks.
        /// </summary>
        private readonly Object _lockInfoObj = new Object();
        /// <summary>
        /// Creates one TimeZoneThresholdInfo per converter instance on first access, passing this
        /// instance to its constructor. Every later call returns that same object.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // Unlocked check, so every call after the first returns without taking the lock.
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        // Checked again under the lock, so concurrent first callers do not create
                        // two objects.
                        if (_infoObj == null)
                        {
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                // Once set, the field never changes, so every caller receives the same instance.
                return _infoObj;
            }
        }
        /// <summary>
        /// Backing field for ThresholdInfo, null until first access. It is declared after the
        /// property but is usable from it like any field.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;
    }
}
