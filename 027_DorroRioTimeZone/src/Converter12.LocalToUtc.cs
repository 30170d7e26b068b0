/*
 * Converts a wall-clock DateTime to a UTC DateTime by finding where its raw tick count falls in an
 * ascending list of hard-coded local-time thresholds, then adding the fixed offset for that
 * interval. The thresholds sit in nested if blocks. An outer key picks one block, and inside it
 * the comparisons run from smallest to largest, so the first threshold above the input decides the
 * offset. Only three offsets occur: 7 h 52 min 58 s before the earliest threshold, then 8 or 7
 * hours in alternating runs. The method reads nothing but the input's ticks and keeps no state, so
 * calls do not affect each other. Every result carries DateTimeKind.Utc.
 */
using System;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter12 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// This is an explicit interface implementation, so it can only be reached through an
        /// ITimeConverter reference, not as a member of Converter12 itself. local.Kind is never
        /// read: a value marked Utc or Unspecified is still treated as wall-clock time, and only
        /// its ticks decide the result. Example: Ticks 620000000000000000 fails the outer keys down
        /// to the block bounded by 620511948000000000, passes that block's first four tests, and
        /// returns Ticks 620000252000000000, seven hours later.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Ticks are 100-nanosecond units, so one hour is 36,000,000,000 ticks. The constants
            // added below are 252,000,000,000 (7 hours), 288,000,000,000 (8 hours) and
            // 283,780,000,000 (28,378 seconds, i.e. 7 h 52 min 58 s). The additions cannot
            // overflow long: DateTime ticks stay below about 3.2e18, while long reaches about
            // 9.2e18.
            long t = local.Ticks;
            // This is the top-level split of the threshold list. Every comparison is strict, so a
            // tick count equal to a threshold belongs to the interval above it. Each nested block
            // relies on the lower bound set by the keys already failed. Adding or moving a
            // threshold therefore means keeping the whole list sorted and the enclosing keys
            // consistent; otherwise some ticks would land in the wrong block. This key is
            // 17,323,971 whole hours, remainder 3 after dividing by 24, so it is 03:00 local. It
            // is a real change: just below it the result adds 8 hours, and from it 7.
            if (t < 623662956000000000L)
            {
                // This splits the earlier half. The key 613661760000000000 is 16:00 local, and the
                // branches on both sides of it add 7 hours. It only divides the search and does
                // not move any offset.
                if (t < 613661760000000000L)
                {
                    // This is the earliest interval. Every tick count below 594179280000000000,
                    // which is 12:00 local on its day, gets the 7 h 52 min 58 s offset. That
                    // includes DateTime.MinValue, whose 0 ticks become 283,780,000,000.
                    if (t < 594179280000000000L)
                    {
                        // The constructor takes the summed ticks as they are and only sets the
                        // Kind. Example: one tick before the threshold, 594179279999999999,
                        // returns 594180063779999999.
                        return new DateTime(t + 283780000000L, DateTimeKind.Utc);
                    }
                    // From 594179280000000000 the offset is 8 hours, which is 422 seconds (7 min 2
                    // s) more than before. No separate slice handles that difference, so every
                    // local time from noon on that day takes the 8-hour offset. The key
                    // 604946016000000000 is midnight and changes nothing: the branch below it and
                    // the one after it both add 8 hours.
                    if (t < 604946016000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    // 605023020000000000 is 03:00 local: ticks below it add 8 hours and ticks from
                    // it add 7. Local times from 02:00 up to 03:00 on that day are still below
                    // this threshold, so they get 8 hours and no exception is raised. Example:
                    // 02:30, which is 605023002000000000, returns 605023290000000000.
                    if (t < 605023020000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    // 605204388000000000 is 01:00 local, and the next threshold,
                    // 605204424000000000, is exactly 36,000,000,000 ticks later, at 02:00. Giving
                    // that hour its own branch leaves its result unchanged, because both branches
                    // add 7 hours.
                    if (t < 605204388000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    // The slice from 01:00 to 02:00 maps with 7 hours, and the offset becomes 8
                    // only at 02:00. A local time in this hour therefore has a single answer, the
                    // one 7 hours ahead. Example: 605204400000000000 (01:20) returns
                    // 605204652000000000. No input yields the UTC range from 605204676000000000 up
                    // to 605204712000000000.
                    if (t < 605204424000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    // 8 hours again from 02:00 until 605337516000000000, which is 03:00 local. The
                    // 7-hour run before this, from 605023020000000000 to 605204424000000000,
                    // lasted 181,404,000,000,000 ticks / 36,000,000,000 = 5,039 hours.
                    if (t < 605337516000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    // The same one-hour slice pattern repeats: 605518884000000000 is 01:00 and
                    // 605518920000000000 is 02:00, and both branches add 7 hours.
                    if (t < 605518884000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 605518920000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    // 8 hours until 612553644000000000 (03:00 local). This run, from the 02:00
                    // change at 605518920000000000, is 195,409 hours long, far longer than the
                    // other 8-hour runs, and no threshold falls inside it.
                    if (t < 612553644000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    // Ticks from 612553644000000000 up to the block key at 613661760000000000 add
                    // 7 hours. The first two branches past that key also add 7, so this 7-hour run
                    // ends only at 613701864000000000, which is 31,895 hours in all.
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                // This covers ticks from 613661760000000000 up to 615274344000000000. That upper
                // key is 02:00 local and is itself a change: this block's final else adds 7 hours
                // just below it, and the next block's first branch adds 8 from it.
                if (t < 615274344000000000L)
                {
                    // 613701828000000000 is 01:00 and 613701864000000000 is 02:00. These two
                    // branches finish the 7-hour run and its one-hour slice, and both add 7 hours.
                    if (t < 613701828000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 613701864000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    // Three branches in a row add 8 hours. Their keys 613782144000000000 and
                    // 614412864000000000 both fall at midnight and change nothing. The whole
                    // 8-hour run goes from 02:00 at 613701864000000000 to 03:00 at
                    // 614476044000000000, which is 21,505 hours.
                    if (t < 613782144000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 614412864000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 614476044000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    // 7 hours from 03:00 at 614476044000000000. The next one-hour slice is bounded
                    // by 614729124000000000 (01:00) and 614729160000000000 (02:00).
                    if (t < 614729124000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 614729160000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    // 8 hours for 11,617 hours, until 615147372000000000 (03:00). The final else
                    // then gives 7 hours for the 3,527 hours up to the 02:00 change at this
                    // block's upper key.
                    if (t < 615147372000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                // The outer keys of this and every later block fall on 01:00, 02:00 or 03:00
                // local. To check one, divide it by 36,000,000,000 and take the remainder modulo
                // 24. A 03:00 key is where 8 hours gives way to 7. A 01:00 key starts a one-hour
                // slice that still adds 7. A 02:00 key is where 8 hours returns. This key is
                // 03:00.
                if (t < 616405356000000000L)
                {
                    // Example: 615461868000000000 is 17,096,163 hours, remainder 3 after dividing
                    // by 24, so 03:00. Ticks just below it add 8 hours and ticks from it add 7.
                    if (t < 615461868000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    // 615594852000000000 and 615594888000000000 are exactly one hour apart. They
                    // mark the 01:00 slice that still takes the 7-hour offset before 8 hours
                    // resumes.
                    if (t < 615594852000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 615594888000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 615776364000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 615909348000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 615909384000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 616090860000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 616223844000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 616223880000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    // Ticks from 616223880000000000 (02:00) to the block key 616405356000000000
                    // (03:00) add 8 hours, a run of 5,041 hours. The 7-hour run just before it,
                    // from 616090860000000000, was 3,695 hours.
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                // Key 617487876000000000 is 01:00. The final else of this block and the first
                // branch of the next both add 7 hours, so this key only separates the start of a
                // one-hour slice from the 7-hour range before it.
                if (t < 617487876000000000L)
                {
                    if (t < 616538340000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 616538376000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 616719852000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 616852836000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 616852872000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 617040396000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 617173380000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 617173416000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 617354892000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                // Key 618431400000000000 is 02:00 and is a real change: below it this block's
                // final else adds 7 hours, and from it the next block adds 8. No threshold marks
                // 01:00 on that day, so the hour before this key is simply part of the 7-hour else
                // branch.
                if (t < 618431400000000000L)
                {
                    if (t < 617487912000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 617669388000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 617802372000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 617802408000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 617983884000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 618116868000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 618116904000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 618298380000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                // Key 619562412000000000 is 03:00. The final else of this block adds 8 hours just
                // below it, and the next block's first branch adds 7 from it.
                if (t < 619562412000000000L)
                {
                    if (t < 618618924000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 618745860000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 618745896000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 618933420000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 619090596000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 619090632000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 619247916000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 619405092000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 619405128000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                // This key is 03:00 again. Ticks just below 620511948000000000 reach this block's
                // final else and add 8 hours; ticks from it go to the next block and add 7.
                if (t < 620511948000000000L)
                {
                    if (t < 619719588000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 619719624000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 619876908000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    // Example: 620000000000000000 fails every earlier outer key down to this
                    // block. It is at least 619876908000000000 and below 620040132000000000, so it
                    // returns 620000252000000000.
                    if (t < 620040132000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 620040168000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 620191404000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 620354628000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 620354664000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                // Key 621612612000000000 is 01:00. The 7-hour final else of this block and the
                // first branch of the next both add 7 hours, so the key only separates the
                // one-hour slice.
                if (t < 621612612000000000L)
                {
                    if (t < 620669124000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 620669160000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 620826444000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 620983620000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 620983656000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 621140940000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 621298116000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 621298152000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 621455436000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                // This 02:00 key is a change: below it the block's final else adds 7 hours, and
                // from it the short run up to 622622700000000000 adds 8.
                if (t < 622562184000000000L)
                {
                    if (t < 621612648000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 621769932000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 621933156000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 621933192000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 622090476000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 622247652000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 622247688000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 622404972000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                // Only 1,681 hours pass between 622562184000000000 (02:00) and 622622700000000000
                // (03:00), so this 8-hour run is far shorter than its neighbours. The thresholds
                // from here to the top-level key are tested as a flat ascending list without
                // another nested key.
                if (t < 622622700000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 622876644000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 622876680000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                // The 8-hour run here goes from the 02:00 change at 622876680000000000 to 03:00 at
                // 622979532000000000, which is 2,857 hours.
                if (t < 622979532000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 623191140000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 623191176000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 623348460000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 623511684000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 623511720000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                // Ticks from 623511720000000000 (02:00) up to the top-level key 623662956000000000
                // add 8 hours. From that key on, the second half takes over and its first branch
                // adds 7.
                return new DateTime(t + 288000000000L, DateTimeKind.Utc);
            }
            // This is the second half of the list. Key 634246884000000000 is 01:00. The one-hour
            // slice it starts is finished in the next block, where ticks below 634246920000000000
            // (02:00) still add 7 hours.
            if (t < 634246884000000000L)
            {
                // As in the first half, each block here covers about one round of 03:00, 01:00 and
                // 02:00 thresholds, tested in ascending order. Key 624769668000000000 is 01:00, so
                // the block's final else and the next block's first branch both add 7 hours.
                if (t < 624769668000000000L)
                {
                    if (t < 623826180000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 623826216000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 623983500000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 624140676000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 624140712000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 624297996000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 624455172000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 624455208000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 624612492000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                // Key 625719240000000000 is 02:00: the offset goes from 7 hours just below it to 8
                // from it.
                if (t < 625719240000000000L)
                {
                    if (t < 624769704000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 624926988000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 625084164000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 625084200000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 625241484000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 625404708000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 625404744000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 625555980000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                // Key 626801868000000000 is 03:00: the offset goes from 8 hours just below it to 7
                // from it.
                if (t < 626801868000000000L)
                {
                    if (t < 625876524000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 626033700000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 626033736000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 626191020000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 626348196000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 626348232000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 626505516000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 626662692000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 626662728000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 627926724000000000L)
                {
                    if (t < 626977188000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 626977224000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    // The 8-hour run from 02:00 at 626977224000000000 to 03:00 at
                    // 627116364000000000 is 3,865 hours.
                    if (t < 627116364000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 627297732000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 627297768000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 627430860000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 627612228000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 627612264000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 627745356000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                // Key 628876296000000000 is 02:00 and changes 7 hours to 8; the same holds for the
                // 02:00 key 632027304000000000 further on.
                if (t < 628876296000000000L)
                {
                    if (t < 627926760000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 628065900000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 628241220000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 628241256000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 628380396000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 628555716000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 628555752000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 628694892000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                // Key 629958924000000000 is 03:00 and changes 8 hours to 7. Key 631083780000000000
                // in the next block is 01:00 and falls inside a 7-hour run.
                if (t < 629958924000000000L)
                {
                    if (t < 629009388000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 629190756000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 629190792000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 629323884000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 629505252000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 629505288000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 629644428000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 629819748000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 629819784000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 631083780000000000L)
                {
                    if (t < 630134244000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 630134280000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 630273420000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 630448740000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 630448776000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 630587916000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 630769284000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 630769320000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 630902412000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 632027304000000000L)
                {
                    if (t < 631083816000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 631216908000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 631398276000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 631398312000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 631537452000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 631712772000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 631712808000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 631851948000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                // Key 633091788000000000 is 03:00. Past it, this half has no further nested keys
                // until 634246884000000000; the thresholds in between are a flat ascending list.
                if (t < 633091788000000000L)
                {
                    if (t < 632166444000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 632347812000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 632347848000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 632480940000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 632662308000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 632662344000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 632795436000000000L)
                    {
                        return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                    }
                    if (t < 632976804000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    if (t < 632976840000000000L)
                    {
                        return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 633297348000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 633297384000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                // The 8-hour run here, from 633297384000000000 to 633406284000000000, is 3,025
                // hours. The 7-hour run after it, up to 633611880000000000, is 5,711 hours.
                if (t < 633406284000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 633611844000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 633611880000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 633720780000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 633926340000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 633926376000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                // 634041324000000000 is 03:00 and opens a 7-hour run that ends at
                // 634246920000000000, crossing the enclosing key. That run is also 5,711 hours.
                if (t < 634041324000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                return new DateTime(t + 252000000000L, DateTimeKind.Utc);
            }
            // Key 635190408000000000 is 02:00 local: the else at the end of this block adds 7
            // hours just below it, and the next block starts with 8.
            if (t < 635190408000000000L)
            {
                if (t < 634246920000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                // Example of an 8-hour run: 634246920000000000 to 634355820000000000 is
                // 108,900,000,000,000 ticks / 36,000,000,000 = 3,025 hours.
                if (t < 634355820000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 634561380000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 634561416000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 634670316000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 634875876000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 634875912000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 634984812000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                return new DateTime(t + 252000000000L, DateTimeKind.Utc);
            }
            // Key 636248844000000000 is 03:00: 8 hours just below it and 7 from it.
            if (t < 636248844000000000L)
            {
                if (t < 635299308000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 635504868000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 635504904000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 635613804000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 635819364000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 635819400000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                // This 8-hour run, from 635819400000000000 to 635934348000000000, is 3,193 hours,
                // longer than the 3,025-hour runs nearby. The spacing between thresholds is not
                // uniform, so each one is tested on its own rather than derived from a fixed
                // period.
                if (t < 635934348000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 636139908000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 636139944000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                return new DateTime(t + 288000000000L, DateTimeKind.Utc);
            }
            // Key 637397892000000000 is 01:00. Its 02:00 partner, 637397928000000000, is the first
            // test of the next block, and both sides add 7 hours.
            if (t < 637397892000000000L)
            {
                if (t < 636454404000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 636454440000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 636563340000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 636768900000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 636768936000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 636877836000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 637083396000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 637083432000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 637192332000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                return new DateTime(t + 252000000000L, DateTimeKind.Utc);
            }
            // Key 638347464000000000 is 02:00: 7 hours just below it and 8 from it.
            if (t < 638347464000000000L)
            {
                if (t < 637397928000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 637512876000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 637718436000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 637718472000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 637827372000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 638032932000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 638032968000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 638141868000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                return new DateTime(t + 252000000000L, DateTimeKind.Utc);
            }
            // Key 639405900000000000 is 03:00: 8 hours just below it and 7 from it.
            if (t < 639405900000000000L)
            {
                if (t < 638456364000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 638661924000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 638661960000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 638770860000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 638976420000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 638976456000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 639085356000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 639290916000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 639290952000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                return new DateTime(t + 288000000000L, DateTimeKind.Utc);
            }
            // Key 640554948000000000 is 01:00, inside a 7-hour run that lasts until
            // 640554984000000000.
            if (t < 640554948000000000L)
            {
                if (t < 639611460000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 639611496000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 639720396000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 639925956000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 639925992000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 640034892000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 640240452000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 640240488000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 640349388000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                return new DateTime(t + 252000000000L, DateTimeKind.Utc);
            }
            // Key 641504520000000000 is 02:00 and changes 7 hours to 8.
            if (t < 641504520000000000L)
            {
                if (t < 640554984000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 640663884000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 640869444000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 640869480000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 640984428000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 641189988000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 641190024000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 641298924000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                return new DateTime(t + 252000000000L, DateTimeKind.Utc);
            }
            // Key 642556908000000000 is 03:00 and changes 8 hours to 7.
            if (t < 642556908000000000L)
            {
                if (t < 641613420000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 641818980000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 641819016000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 641927916000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 642133476000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 642133512000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 642242412000000000L)
                {
                    return new DateTime(t + 288000000000L, DateTimeKind.Utc);
                }
                if (t < 642447972000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                if (t < 642448008000000000L)
                {
                    return new DateTime(t + 252000000000L, DateTimeKind.Utc);
                }
                return new DateTime(t + 288000000000L, DateTimeKind.Utc);
            }
            // This is the flat tail past the last block. 642762468000000000 (01:00) and
            // 642762504000000000 (02:00) bound the final one-hour slice, which adds 7 hours like
            // the run before it.
            if (t < 642762468000000000L)
            {
                return new DateTime(t + 252000000000L, DateTimeKind.Utc);
            }
            if (t < 642762504000000000L)
            {
                return new DateTime(t + 252000000000L, DateTimeKind.Utc);
            }
            // Every tick count from 642762504000000000 up adds 8 hours. No later threshold exists,
            // so the offset never changes again. For inputs within 8 hours of DateTime.MaxValue
            // the sum exceeds DateTime.MaxValue.Ticks, and the DateTime constructor throws
            // ArgumentOutOfRangeException.
            return new DateTime(t + 288000000000L, DateTimeKind.Utc);
        }
    }
}
