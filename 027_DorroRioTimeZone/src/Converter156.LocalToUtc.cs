/*
 * Converts a local wall-clock DateTime to UTC by finding which band of DateTime ticks the input
 * falls in and subtracting that band's fixed offset. Each band ends at a hard-coded exclusive
 * upper bound. The bounds are nested in ascending order, so an outer guard narrows the range
 * before an inner chain of comparisons picks the exact band. The offsets are just under two hours
 * in the earliest bands, then whole hours: two, three, and in some bands four. The method reads
 * and writes no fields, so calls need no particular order.
 */
using System;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter156 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// This is an explicit interface implementation, so it can be reached only through an
        /// ITimeConverter reference, not through a Converter156 variable. Every path returns a new
        /// DateTime of kind Utc whose ticks are the input ticks minus one offset. Nothing else
        /// about the input affects the result.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // unchecked only affects the long subtraction. A result below zero ticks is clamped to
            // DateTime.MinValue.
            unchecked
            {
                // Only Ticks is read. A Utc or Local input is therefore treated exactly like an
                // Unspecified one with the same ticks. Callers must pass wall-clock ticks, because
                // nothing here detects a value that is already UTC; such a value would be shifted
                // a second time.
                var localTicks = local.Ticks;
                // This is the outermost split. Ticks below this bound go to the nested tree of
                // earlier bands, and the rest fall through to the later guards. Every comparison
                // in the method is a strict less-than, so a value equal to a bound belongs to the
                // band that starts there, not the one that ends there.
                if (localTicks < 626323104000000000L)
                {
                    // This is the second-level split within the earlier range. Values from this
                    // bound up to the outer bound skip this chain and are tested against the next
                    // guard. Each inner chain therefore only sees ticks between the previous
                    // guard's bound and its own.
                    if (localTicks < 606130524000000000L)
                    {
                        // This first band is open at the bottom: every tick count from zero up to
                        // this bound takes the smallest offset. At 10,000,000 ticks per second,
                        // 69520000000 ticks is 6952 seconds, or 1 hour 55 minutes 52 seconds.
                        if (localTicks < 592954560640000000L)
                        {
                            // This is the only return that clamps. Inputs under 69520000000 ticks
                            // would give a negative count, which the DateTime constructor rejects.
                            // For example, 50000000000 minus 69520000000 is -19520000000, so
                            // Math.Max yields 0, DateTime.MinValue as UTC. A mid-band input of
                            // 500000000000000000 gives 499999930480000000. Every later band starts
                            // far above its offset, so no later subtraction can go below zero.
                            return new DateTime(Math.Max(localTicks - 69520000000L, 0L), DateTimeKind.Utc);
                        }

                        // Here 70160000000 ticks is 7016 seconds, or 1 hour 56 minutes 56 seconds,
                        // which is 64 seconds more than the band before. At the shared bound the
                        // UTC result therefore steps back by 640000000 ticks instead of advancing.
                        if (localTicks < 602657281840000000L)
                        {
                            return new DateTime(localTicks - 70160000000L, DateTimeKind.Utc);
                        }

                        // From here on the offsets are whole hours; 72000000000 ticks is 7200
                        // seconds, exactly two hours. Trace: 604000000000000000 passes the three
                        // lower bounds, is below 604419012000000000, and returns
                        // 603999928000000000.
                        if (localTicks < 604419012000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        // The offset grows to 108000000000 ticks, three hours. Because more is
                        // subtracted above the bound, 604419012000000000 gives 604418904000000000,
                        // while one tick below it gives 604418939999999999. So UTC values in the
                        // hour just under such a bound are produced from two separate stretches of
                        // local input.
                        if (localTicks < 604551132000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        // This bound sits exactly 36000000000 ticks, one hour, above the one
                        // before it. The hour between them still subtracts three hours, the same
                        // as the band before it, so local times inside that hour resolve with the
                        // larger offset.
                        if (localTicks < 604551168000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        // Two hours resumes here. Across this drop the results jump forward: just
                        // below the bound a value maps to at most 604551059999999999, while the
                        // bound itself maps to 604551096000000000. No local input therefore yields
                        // a UTC value in the one hour between those two.
                        if (localTicks < 605651940000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        // The pattern repeats. A longer three-hour band ends at
                        // 605834172000000000, and the next test adds a one-hour band with the same
                        // offset before two hours resumes.
                        if (localTicks < 605834172000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        // This is the upper edge of that one-hour window, since 605834208000000000
                        // minus 605834172000000000 is 36000000000 ticks. A value equal to this
                        // bound fails the test and takes the two-hour return below.
                        if (localTicks < 605834208000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        // This two-hour band runs up to 605972484000000000, where the offset rises
                        // to three hours again for the rest of this chain.
                        if (localTicks < 605972484000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        // This is the fall-through for the chain: anything from 605972484000000000
                        // up to the enclosing guard at 606130524000000000 subtracts three hours.
                        // The next chain opens with a three-hour test, so the band continues
                        // across the guard without a change in offset.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    // This is the guard for the next slice of earlier bands. Its first test closes
                    // the one-hour window that began at 606130524000000000, where the enclosing
                    // split divided that window between two chains.
                    if (localTicks < 607391136000000000L)
                    {
                        // This ends 36000000000 ticks after the enclosing split at
                        // 606130524000000000. Values in that hour subtract three hours, matching
                        // the fall-through just before the split.
                        if (localTicks < 606130560000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        // This two-hour band runs from 606130560000000000 to 606280932000000000.
                        // Trace: 606200000000000000 returns 606199928000000000.
                        if (localTicks < 606280932000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        // This three-hour band is followed by a one-hour window from
                        // 606450204000000000 to 606450240000000000 that keeps the same offset.
                        if (localTicks < 606450204000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 606450240000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        // Two hours resumes from 606450240000000000, the first value the window's
                        // strict less-than test rejects.
                        if (localTicks < 606953988000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        // Trace: 607000000000000000 passes every lower test in this chain, is
                        // below 607075740000000000, and returns 606999892000000000.
                        if (localTicks < 607075740000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        // This is the one-hour window 607075740000000000 to 607075776000000000,
                        // still at three hours.
                        if (localTicks < 607075776000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 607258980000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        // Values from 607258980000000000 up to the guard at 607391136000000000
                        // subtract three hours. The next chain opens with a two-hour test, so the
                        // offset drops right at that guard, with no one-hour window beside it.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    // This guard covers 607391136000000000 up to 613545444000000000. Values at or
                    // above it move on to the next guard.
                    if (localTicks < 613545444000000000L)
                    {
                        if (localTicks < 612044676000000000L)
                        {
                            // This long two-hour band covers every value from 607391136000000000
                            // to 612044676000000000.
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 612128412000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        // This is the upper edge of the one-hour window that starts at
                        // 612128412000000000. It still subtracts three hours, like the band before
                        // it.
                        if (localTicks < 612128448000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 612177732000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        // Three hours applies again after the two-hour stretch that ends at
                        // 612177732000000000.
                        if (localTicks < 612431676000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        // This is the one-hour window 612431676000000000 to 612431712000000000. A
                        // value exactly at the upper figure takes two hours.
                        if (localTicks < 612431712000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 612597636000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 612782460000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        // This is the window 612782460000000000 to 612782496000000000, which
                        // closes the three-hour band.
                        if (localTicks < 612782496000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        // This two-hour fall-through runs up to 613545444000000000. The next
                        // chain's opening test is three hours.
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    }

                    // This guard covers 613545444000000000 up to 614651292000000000.
                    if (localTicks < 614651292000000000L)
                    {
                        if (localTicks < 613708668000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 613708704000000000L)
                        {
                            // The three-hour band ends with the window 613708668000000000 to
                            // 613708704000000000, after which the offset drops to two hours.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 613912644000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 614017980000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 614018016000000000L)
                        {
                            // This is the window 614017980000000000 to 614018016000000000, again
                            // exactly 36000000000 ticks wide.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 614191716000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 614336796000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 614336832000000000L)
                        {
                            // This is the window 614336796000000000 to 614336832000000000 at three
                            // hours.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 614506212000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        // The three-hour fall-through runs from 614506212000000000 to the guard at
                        // 614651292000000000. It then continues into the next chain's first test,
                        // which ends at 614651328000000000, so this window straddles the guard.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    // This guard covers 614651292000000000 up to 615601728000000000.
                    if (localTicks < 615601728000000000L)
                    {
                        if (localTicks < 614651328000000000L)
                        {
                            // This closes the one-hour window that the guard at 614651292000000000
                            // split in two.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 614814660000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 614965788000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 614965824000000000L)
                        {
                            // This is the window 614965788000000000 to 614965824000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 615137796000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 615286332000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 615286368000000000L)
                        {
                            // This is the window 615286332000000000 to 615286368000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 615455748000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        // The three-hour fall-through runs from 615455748000000000 to
                        // 615601728000000000. The next chain begins with two hours, so the offset
                        // drops exactly at that guard.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    // This guard covers 615601728000000000 up to 621775908000000000.
                    if (localTicks < 621775908000000000L)
                    {
                        if (localTicks < 618999876000000000L)
                        {
                            // This two-hour band spans 615601728000000000 to 618999876000000000.
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 619073244000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 619073280000000000L)
                        {
                            // This is the window 619073244000000000 to 619073280000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 619578756000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 619698780000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 619698816000000000L)
                        {
                            // This is the window 619698780000000000 to 619698816000000000,
                            // followed by a long two-hour band up to 621461412000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 621461412000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 621594396000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 621594432000000000L)
                        {
                            // This is the window 621594396000000000 to 621594432000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        // This two-hour fall-through runs up to 621775908000000000. The next
                        // chain's first test resumes three hours.
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    }

                    // This guard covers 621775908000000000 up to 622882800000000000.
                    if (localTicks < 622882800000000000L)
                    {
                        if (localTicks < 621908892000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 621908928000000000L)
                        {
                            // This is the window 621908892000000000 to 621908928000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 622096452000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 622229436000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 622229472000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 622435176000000000L)
                        {
                            // Trace: 622400000000000000 passes the lower tests, is below
                            // 622435176000000000, and returns 622399928000000000.
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 622568232000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 622568268000000000L)
                        {
                            // This is the window 622568232000000000 to 622568268000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 622695276000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        // This three-hour fall-through runs up to 622882800000000000 and continues
                        // through the next chain's first test, which ends at 622882836000000000.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    // This guard covers 622882800000000000 up to 623814048000000000.
                    if (localTicks < 623814048000000000L)
                    {
                        if (localTicks < 622882836000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 623009700000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 623191068000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 623191104000000000L)
                        {
                            // This is the window 623191068000000000 to 623191104000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 623380356000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 623511612000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 623511648000000000L)
                        {
                            // This is the window 623511612000000000 to 623511648000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 623644740000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        // This three-hour fall-through runs from 623644740000000000 to
                        // 623814048000000000. The next chain opens with two hours.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    // This guard covers 623814048000000000 up to 625072860000000000. It is the
                    // only nested chain that uses a four-hour offset.
                    if (localTicks < 625072860000000000L)
                    {
                        if (localTicks < 623959236000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        // Three hours applies from 623959236000000000 to 624128580000000000.
                        if (localTicks < 624128580000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 624273804000000000L)
                        {
                            // This is the first four-hour band; 144000000000 ticks is 14400
                            // seconds. Trace: 624200000000000000 passes the two lower tests and
                            // returns 624199856000000000.
                            return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 624443868000000000L)
                        {
                            // The same four-hour offset continues past 624273804000000000, so the
                            // split there changes no result.
                            return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 624443904000000000L)
                        {
                            // This is the one-hour window 624443868000000000 to 624443904000000000
                            // at four hours. After it the offset drops to three, so in these bands
                            // three hours is the smaller of the two alternating offsets.
                            return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 624594384000000000L)
                        {
                            // Three hours applies from 624443904000000000 to 624594384000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 624758364000000000L)
                        {
                            return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 624758400000000000L)
                        {
                            // This is the four-hour window 624758364000000000 to
                            // 624758400000000000.
                            return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 624902832000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        // This four-hour fall-through runs from 624902832000000000 up to the guard
                        // and then into the next test, which ends at 625072896000000000.
                        return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);
                    }

                    // The rest of the earlier range is tested in a flat sequence rather than a
                    // nested one. This first test closes the four-hour window that straddles
                    // 625072860000000000.
                    if (localTicks < 625072896000000000L)
                    {
                        return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 625217328000000000L)
                    {
                        // Three hours applies from 625072896000000000 to 625217328000000000.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 625387356000000000L)
                    {
                        return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 625387392000000000L)
                    {
                        // This is the four-hour window 625387356000000000 to 625387392000000000.
                        return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 625640580000000000L)
                    {
                        // Three hours applies again up to 625640580000000000.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 625694940000000000L)
                    {
                        return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 625694976000000000L)
                    {
                        // This is the four-hour window 625694940000000000 to 625694976000000000.
                        return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 626184000000000000L)
                    {
                        // Both this test and the fall-through below subtract three hours. Every
                        // value from 625694976000000000 up to the outer bound of
                        // 626323104000000000 therefore gets three hours.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    // This is the last return of the earlier range. At 626323104000000000 control
                    // passes to the next top-level guard, whose first band subtracts only two
                    // hours.
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                }

                // This is the second top-level guard. Values from 626323104000000000 up to this
                // bound go to another nested set of chains arranged like the first.
                if (localTicks < 636575472000000000L)
                {
                    if (localTicks < 627424812000000000L)
                    {
                        if (localTicks < 626481324000000000L)
                        {
                            // This two-hour band spans 626323104000000000 to 626481324000000000.
                            // Trace: 626400000000000000 returns 626399928000000000.
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 626638536000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 626638572000000000L)
                        {
                            // This is the window 626638536000000000 to 626638572000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 626795820000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 626953032000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 626953068000000000L)
                        {
                            // This is the window 626953032000000000 to 626953068000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 627110316000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 627267528000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 627267564000000000L)
                        {
                            // This is the window 627267528000000000 to 627267564000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        // This two-hour fall-through runs up to 627424812000000000. The next chain
                        // opens with three hours.
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 628531524000000000L)
                    {
                        if (localTicks < 627582024000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 627582060000000000L)
                        {
                            // This is the window 627582024000000000 to 627582060000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 627739308000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 627902568000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 627902604000000000L)
                        {
                            // This is the window 627902568000000000 to 627902604000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 628059816000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 628217028000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 628217064000000000L)
                        {
                            // This is the window 628217028000000000 to 628217064000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 628374312000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        // This three-hour fall-through runs from 628374312000000000 and continues
                        // past the guard into the next test, which ends at 628531560000000000.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 629475048000000000L)
                    {
                        if (localTicks < 628531560000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 628688808000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 628846020000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 628846056000000000L)
                        {
                            // This is the window 628846020000000000 to 628846056000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 629003304000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 629160516000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 629160552000000000L)
                        {
                            // This is the window 629160516000000000 to 629160552000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 629317800000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        // This three-hour fall-through runs from 629317800000000000 to
                        // 629475048000000000, where the next chain drops to two hours.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 630581832000000000L)
                    {
                        if (localTicks < 629638344000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 629819748000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 629819784000000000L)
                        {
                            // This is the window 629819748000000000 to 629819784000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 629952840000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 630134244000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 630134280000000000L)
                        {
                            // This is the window 630134244000000000 to 630134280000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 630267336000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 630448740000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 630448776000000000L)
                        {
                            // This is the window 630448740000000000 to 630448776000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        // This two-hour fall-through runs up to 630581832000000000. The next chain
                        // opens with three hours.
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 631712772000000000L)
                    {
                        if (localTicks < 630769284000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 630769320000000000L)
                        {
                            // This is the window 630769284000000000 to 630769320000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 630896328000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 631083780000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 631083816000000000L)
                        {
                            // This is the window 631083780000000000 to 631083816000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 631210824000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 631398276000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 631398312000000000L)
                        {
                            // This is the window 631398276000000000 to 631398312000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 631531368000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        // This three-hour fall-through runs from 631531368000000000 and continues
                        // past the guard into the next test, which ends at 631712808000000000.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 632662344000000000L)
                    {
                        if (localTicks < 631712808000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 631845864000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 632027268000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 632027304000000000L)
                        {
                            // This is the window 632027268000000000 to 632027304000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 632160360000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 632347812000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 632347848000000000L)
                        {
                            // This is the window 632347812000000000 to 632347848000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 632474856000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        // This three-hour fall-through runs from 632474856000000000 to
                        // 632662344000000000, where the next chain drops to two hours.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 633605904000000000L)
                    {
                        if (localTicks < 632789352000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 632976804000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 632976840000000000L)
                        {
                            // This is the window 632976804000000000 to 632976840000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 633032064000000000L)
                        {
                            // This test and the next both subtract two hours, so the split at
                            // 633032064000000000 leaves the result unchanged. The two-hour band
                            // runs from 632976840000000000 to 633103920000000000.
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 633103920000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 633291372000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 633291408000000000L)
                        {
                            // This is the window 633291372000000000 to 633291408000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 633424464000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        // This three-hour fall-through runs from 633424464000000000 to
                        // 633605904000000000. The next chain opens with two hours.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 634555440000000000L)
                    {
                        if (localTicks < 633738960000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 633920364000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 633920400000000000L)
                        {
                            // This is the window 633920364000000000 to 633920400000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 634053456000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 634240908000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 634240944000000000L)
                        {
                            // This is the window 634240908000000000 to 634240944000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 634367916000000000L)
                        {
                            // Two consecutive two-hour tests follow, the second ending
                            // 900000000000 ticks, 25 hours, after the first. Whichever test
                            // catches the value, the result is the same.
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 634368816000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        // Three hours applies from 634368816000000000 to 634555440000000000.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 635498928000000000L)
                    {
                        if (localTicks < 634682448000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 634869900000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 634869936000000000L)
                        {
                            // This is the window 634869900000000000 to 634869936000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 635002992000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 635184396000000000L)
                        {
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 635184432000000000L)
                        {
                            // This is the window 635184396000000000 to 635184432000000000.
                            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 635317452000000000L)
                        {
                            // As in the earlier pair, two two-hour tests sit 900000000000 ticks
                            // apart, so the split at 635317452000000000 changes no result.
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        if (localTicks < 635318352000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }

                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    // The rest of the second range is tested in a flat sequence. Two hours applies
                    // from 635498928000000000 to 635631984000000000.
                    if (localTicks < 635631984000000000L)
                    {
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 635813388000000000L)
                    {
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 635813424000000000L)
                    {
                        // This is the window 635813388000000000 to 635813424000000000.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 635946480000000000L)
                    {
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 636133932000000000L)
                    {
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 636133968000000000L)
                    {
                        // This is the window 636133932000000000 to 636133968000000000.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 636260976000000000L)
                    {
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 636448428000000000L)
                    {
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 636448464000000000L)
                    {
                        // This is the window 636448428000000000 to 636448464000000000.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    // This two-hour fall-through runs up to 636575472000000000, where the next
                    // top-level guard begins with three hours.
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                }

                // The later top-level guards each hold a single flat chain. This one covers
                // 636575472000000000 up to 637712460000000000.
                if (localTicks < 637712460000000000L)
                {
                    if (localTicks < 636762924000000000L)
                    {
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 636762960000000000L)
                    {
                        // This is the window 636762924000000000 to 636762960000000000.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 636896016000000000L)
                    {
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 637077420000000000L)
                    {
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 637077456000000000L)
                    {
                        // This is the window 637077420000000000 to 637077456000000000.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 637210512000000000L)
                    {
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 637391916000000000L)
                    {
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 637391952000000000L)
                    {
                        // This is the window 637391916000000000 to 637391952000000000.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 637525008000000000L)
                    {
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    }

                    // This three-hour fall-through runs from 637525008000000000 to
                    // 637712460000000000. It continues into the next guard's first test, which
                    // ends at 637712496000000000.
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                }

                // This guard covers 637712460000000000 up to 638655984000000000.
                if (localTicks < 638655984000000000L)
                {
                    if (localTicks < 637712496000000000L)
                    {
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 637839504000000000L)
                    {
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 638026956000000000L)
                    {
                        // Trace: 638000000000000000 fails the two lower tests, is below
                        // 638026956000000000, and returns 637999892000000000.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 638026992000000000L)
                    {
                        // This is the window 638026956000000000 to 638026992000000000.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 638154000000000000L)
                    {
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 638341452000000000L)
                    {
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 638341488000000000L)
                    {
                        // This is the window 638341452000000000 to 638341488000000000.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 638474544000000000L)
                    {
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    }

                    // This three-hour fall-through runs from 638474544000000000 to
                    // 638655984000000000, where the next guard's chain starts at two hours.
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                }

                // This guard covers 638655984000000000 up to 639732528000000000.
                if (localTicks < 639732528000000000L)
                {
                    if (localTicks < 638789040000000000L)
                    {
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 638970444000000000L)
                    {
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 638970480000000000L)
                    {
                        // This is the window 638970444000000000 to 638970480000000000.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 639103536000000000L)
                    {
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 639284940000000000L)
                    {
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 639284976000000000L)
                    {
                        // This is the window 639284940000000000 to 639284976000000000.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 639418032000000000L)
                    {
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 639605484000000000L)
                    {
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 639605520000000000L)
                    {
                        // This is the window 639605484000000000 to 639605520000000000.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    // This two-hour fall-through runs up to 639732528000000000. The next chain
                    // opens with three hours.
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                }

                // This guard covers 639732528000000000 up to 640863468000000000.
                if (localTicks < 640863468000000000L)
                {
                    if (localTicks < 639919980000000000L)
                    {
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 639920016000000000L)
                    {
                        // This is the window 639919980000000000 to 639920016000000000.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 640047024000000000L)
                    {
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 640234476000000000L)
                    {
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 640234512000000000L)
                    {
                        // This is the window 640234476000000000 to 640234512000000000.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 640367568000000000L)
                    {
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 640548972000000000L)
                    {
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 640549008000000000L)
                    {
                        // This is the window 640548972000000000 to 640549008000000000.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 640682064000000000L)
                    {
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    }

                    // This three-hour fall-through runs from 640682064000000000 and continues past
                    // the guard into the next test, which ends at 640863504000000000.
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                }

                // This guard covers 640863468000000000 up to 641813040000000000.
                if (localTicks < 641813040000000000L)
                {
                    if (localTicks < 640863504000000000L)
                    {
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 640996560000000000L)
                    {
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 641184012000000000L)
                    {
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 641184048000000000L)
                    {
                        // This is the window 641184012000000000 to 641184048000000000.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 641311056000000000L)
                    {
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 641498508000000000L)
                    {
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 641498544000000000L)
                    {
                        // This is the window 641498508000000000 to 641498544000000000.
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    }

                    if (localTicks < 641625552000000000L)
                    {
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    }

                    // This three-hour fall-through runs from 641625552000000000 to
                    // 641813040000000000, after which the flat tail begins with two hours.
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                }

                // Past the last guard, the remaining bands are tested one after another with no
                // further splitting.
                if (localTicks < 641940048000000000L)
                {
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                }

                if (localTicks < 642127500000000000L)
                {
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                }

                if (localTicks < 642127536000000000L)
                {
                    // This is the window 642127500000000000 to 642127536000000000.
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                }

                if (localTicks < 642260592000000000L)
                {
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                }

                if (localTicks < 642441996000000000L)
                {
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                }

                if (localTicks < 642442032000000000L)
                {
                    // This is the window 642441996000000000 to 642442032000000000.
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                }

                if (localTicks < 642575088000000000L)
                {
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                }

                if (localTicks < 642756492000000000L)
                {
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                }

                if (localTicks < 642756528000000000L)
                {
                    // This is the window 642756492000000000 to 642756528000000000.
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                }

                // This final fall-through has no upper bound: every input from 642756528000000000
                // up to DateTime.MaxValue subtracts two hours, and no later band uses any other
                // offset. For example, 643000000000000000 gives 642999928000000000. Subtracting
                // from DateTime.MaxValue's ticks stays within range.
                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
            }
        }
    }
}
