/*
 * Converts DateTime values between UTC and one zone's wall-clock time, using boundaries written
 * into the code as tick constants, and reports the next UTC instant at which the offset changes.
 * UtcToLocal, LocalToUtc and GetNextDSTChange each walk a nested if-tree of strict less-than tests
 * and never touch instance state. GetNextDSTChange first sends any non-Utc input through
 * LocalToUtc. The same boundaries also appear, in seconds, as two lists of threshold objects: one
 * keyed by UTC and one by local time, each built on first request and then cached. ThresholdInfo
 * wraps this instance and is likewise created once, under its own lock.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Both interfaces are implemented explicitly, so the conversion methods and threshold lists
    /// can be reached only through an ITimeConverter or ITimeZoneThresholdInfoProvider reference,
    /// not through a Converter143 variable. The conversion methods read only their argument and
    /// literal constants. The only state that changes after construction is the three cached fields
    /// below, and each is assigned at most once by its lazy initializer.
    /// </summary>
    internal sealed class Converter143 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Cache for the UTC-keyed threshold list. It is null until the first GetUtcThresholds call
        /// builds it; after that, every caller receives that same ReadOnlyCollection instance. Each
        /// entry's value is in seconds and marks where that entry's offset stops applying. Adding
        /// 58064688000 seconds and multiplying by 10,000,000 gives the tick boundary used in
        /// UtcToLocal; for example, 2583587549 becomes 606482755490000000.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Lock object used only while _utcThresholds is first built. Each cache has its own lock
        /// object, so building one list never waits on the build of another, or on the
        /// ThresholdInfo object.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Cache for the list keyed by local time, filled once by GetLocalThresholds. Unlike the
        /// UTC list, some of its entries carry two offsets; those cover wall-clock readings that
        /// occur twice, where either offset fits.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Guards only the first build of _localThresholds. Once the field is set, reads take no
        /// lock.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Holds the TimeZoneThresholdInfo built from this instance on the first ThresholdInfo
        /// read. It stays null until then.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;
        /// <summary>
        /// Lock object for the single construction of _infoObj.
        /// </summary>
        private readonly object _lockInfoObj = new object();

        /// <summary>
        /// Fixed identifier string, returned without computation on every call. Nothing else in
        /// this class reads it.
        /// </summary>
        public string TimeZoneId { get { return "143"; } }

        /// <summary>
        /// Fixed zone name in the Area/Location form used by the tz database. None of the
        /// conversion methods or threshold builders read it; their data is all in literal
        /// constants.
        /// </summary>
        public string TimeZoneName { get { return "Asia/Vladivostok"; } }

        /// <summary>
        /// Maps a UTC instant to this zone's wall-clock reading by finding the range its ticks fall
        /// in and adding that range's offset. The result is marked Unspecified. Nothing is cached,
        /// so every call repeats the comparisons. Strict less-than tests put a value that sits
        /// exactly on a boundary into the later range: 606482755490000000 gets the 9-hour offset,
        /// not the earlier one.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            {
                // The argument's Kind is never checked, so a Local or Unspecified value is
                // converted as though its ticks were UTC. Only Ticks is read, so two DateTimes
                // that differ only in Kind give the same result.
                var utcTicks = utc.Ticks;
                // The outer tests split the timeline into blocks, and inside each block a chain of
                // tests scans the ranges in rising order, so no input takes more than fifteen
                // comparisons. Example: 630000000000000000 fails this test and the next two
                // splits, then passes the test against 630581472000000000. It walks that chain
                // until it is below 630133920000000000, and 396000000000 ticks (11 hours) are
                // added, giving 630000396000000000.
                if (utcTicks < 626009184000000000L)
                {
                    // Ranges before the first outer split. The first boundary, 606482755490000000,
                    // ends a range whose offset is 316510000000 ticks. At 10,000,000 ticks per
                    // second that is 31651 seconds, or 8 h 47 min 31 s, the only offset in this
                    // tree that is not a whole number of hours.
                    if (utcTicks < 606482755490000000L)
                    {
                        // Every UTC value from tick 0 up to the first boundary lands here. Even
                        // DateTime.MinValue gets the 31651-second offset and comes back as tick
                        // 316510000000.
                        return new DateTime((utcTicks + 316510000000L), DateTimeKind.Unspecified);
                    }
                    else if (utcTicks < 608880348000000000L)
                    {
                        // 324000000000 ticks is 32400 seconds, a 9-hour offset, used between the
                        // first two boundaries. Crossing from the previous range into this one
                        // moves the displayed time forward by 32400 − 31651 = 749 seconds.
                        return new DateTime((utcTicks + 324000000000L), DateTimeKind.Unspecified);
                    }
                    else if (utcTicks < 624904920000000000L)
                    {
                        // 10-hour offset (360000000000 ticks = 36000 seconds). From here through
                        // the next several blocks the offset alternates between 10 and 11 hours,
                        // with each pair of boundaries bracketing one 11-hour stretch.
                        return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                    }
                    else if (utcTicks < 625062996000000000L)
                    {
                        // 11-hour offset (396000000000 ticks). At the boundary 624904920000000000
                        // the wall clock jumps forward one hour: 624904919999999999 maps to
                        // 624905279999999999, and the next tick maps to 624905316000000000. Local
                        // readings between those two values are never produced.
                        return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                    }
                    else if (utcTicks < 625220280000000000L)
                    {
                        // Back to 10 hours at 625062996000000000. Here the local reading falls
                        // back one hour, so the 36000000000-tick stretch of wall-clock values
                        // starting at 625063356000000000 is produced twice, once from each side of
                        // the boundary. LocalToUtc has to pick one of the two instants for those
                        // readings.
                        return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                    }
                    else if (utcTicks < 625378356000000000L)
                    {
                        return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                    }
                    else if (utcTicks < 625535640000000000L)
                    {
                        return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                    }
                    else if (utcTicks < 625693716000000000L)
                    {
                        return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                    }
                    else if (utcTicks < 625851864000000000L)
                    {
                        return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // This block's final else is bounded above by the outer test. It covers
                        // 625851864000000000 up to, but not including, 626009184000000000 with the
                        // 11-hour offset. The split value itself begins the 10-hour range at the
                        // head of the next block.
                        return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                    }
                }
                else
                {
                    // Second-level split. Each range lies under exactly one path of these tests. A
                    // boundary that is also an outer split value therefore appears only in the
                    // outer test, and it acts as the implied upper end of the block before it.
                    if (utcTicks < 627581664000000000L)
                    {
                        if (utcTicks < 626166432000000000L)
                        {
                            // Starts at the split value 626009184000000000 with 10 hours.
                            // Throughout the tree, the value tested in each outer if is the lower
                            // end of the first range of the block it selects.
                            return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                        }
                        else if (utcTicks < 626323680000000000L)
                        {
                            return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                        }
                        else if (utcTicks < 626480928000000000L)
                        {
                            return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                        }
                        else if (utcTicks < 626638176000000000L)
                        {
                            return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                        }
                        else if (utcTicks < 626795424000000000L)
                        {
                            return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                        }
                        else if (utcTicks < 626952672000000000L)
                        {
                            return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                        }
                        else if (utcTicks < 627109920000000000L)
                        {
                            return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                        }
                        else if (utcTicks < 627267168000000000L)
                        {
                            return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                        }
                        else if (utcTicks < 627424416000000000L)
                        {
                            return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                        }
                        else
                        {
                            // Covers the stretch up to the split value 627581664000000000, which
                            // begins the 10-hour range in the following block.
                            return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                        }
                    }
                    else
                    {
                        // Third-level split: values below 629002944000000000 take the inner block,
                        // and larger ones go on to the later splits.
                        if (utcTicks < 629002944000000000L)
                        {
                            if (utcTicks < 627738912000000000L)
                            {
                                // Starts at the split value 627581664000000000 with 10 hours, the
                                // same offset as the last range of the previous block gave before
                                // the 11-hour stretch ended there.
                                return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                            }
                            else if (utcTicks < 627902208000000000L)
                            {
                                return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                            }
                            else if (utcTicks < 628059456000000000L)
                            {
                                // This range and the next both add 10 hours. The boundary between
                                // them, 628059456000000000, separates UTC threshold entries
                                // labelled VLAT-10 and VLAST-10, which share the 36000-second
                                // offset. Because the offset does not change, local results
                                // continue without a jump across that boundary.
                                return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                            }
                            else if (utcTicks < 628216740000000000L)
                            {
                                return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                            }
                            else if (utcTicks < 628313508000000000L)
                            {
                                // The only 9-hour range after the early one, running from
                                // 628216740000000000 to 628313508000000000. Entering it moves the
                                // clock back an hour. Leaving it, the offset returns to 10 hours,
                                // then becomes 11 hours from 628373844000000000.
                                return new DateTime((utcTicks + 324000000000L), DateTimeKind.Unspecified);
                            }
                            else if (utcTicks < 628373844000000000L)
                            {
                                return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                            }
                            else if (utcTicks < 628531056000000000L)
                            {
                                // 11 hours again. The regular 10/11 alternation resumes here and
                                // runs until the long range near the end of the tree.
                                return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                            }
                            else if (utcTicks < 628688448000000000L)
                            {
                                return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                            }
                            else if (utcTicks < 628845696000000000L)
                            {
                                return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                            }
                            else
                            {
                                // Bounded by the split value 629002944000000000, which starts the
                                // next block with 11 hours.
                                return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                            }
                        }
                        else
                        {
                            // Fourth-level split at 630581472000000000.
                            if (utcTicks < 630581472000000000L)
                            {
                                if (utcTicks < 629160192000000000L)
                                {
                                    return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 629317440000000000L)
                                {
                                    return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 629474688000000000L)
                                {
                                    return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 629637984000000000L)
                                {
                                    return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 629819424000000000L)
                                {
                                    // From 629637984000000000 the 11-hour ranges become longer.
                                    // This one spans 181440000000000 ticks, which is 210 days,
                                    // while the 11-hour range ending at 629474688000000000 spans
                                    // 157248000000000 ticks, which is 182 days.
                                    return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 629952480000000000L)
                                {
                                    return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 630133920000000000L)
                                {
                                    return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 630266976000000000L)
                                {
                                    return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 630448416000000000L)
                                {
                                    return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                                }
                                else
                                {
                                    // Bounded by 630581472000000000, where the next block starts
                                    // with 11 hours.
                                    return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                                }
                            }
                            else
                            {
                                // Fifth-level split at 632160000000000000. Values below it stay in
                                // the block of ten ranges that ends there.
                                if (utcTicks < 632160000000000000L)
                                {
                                    if (utcTicks < 630768960000000000L)
                                    {
                                        return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                                    }
                                    else if (utcTicks < 630895968000000000L)
                                    {
                                        return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                                    }
                                    else if (utcTicks < 631083456000000000L)
                                    {
                                        return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                                    }
                                    else if (utcTicks < 631210464000000000L)
                                    {
                                        return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                                    }
                                    else if (utcTicks < 631397952000000000L)
                                    {
                                        return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                                    }
                                    else if (utcTicks < 631531008000000000L)
                                    {
                                        return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                                    }
                                    else if (utcTicks < 631712448000000000L)
                                    {
                                        return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                                    }
                                    else if (utcTicks < 631845504000000000L)
                                    {
                                        return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                                    }
                                    else if (utcTicks < 632026944000000000L)
                                    {
                                        return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        // Bounded by the split value 632160000000000000, which is
                                        // also where the next block's first 11-hour range begins.
                                        return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                                    }
                                }
                                else
                                {
                                    // Sixth-level split. Only the final six ranges lie beyond it.
                                    if (utcTicks < 633738528000000000L)
                                    {
                                        if (utcTicks < 632347488000000000L)
                                        {
                                            return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                                        }
                                        else if (utcTicks < 632474496000000000L)
                                        {
                                            return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                                        }
                                        else if (utcTicks < 632661984000000000L)
                                        {
                                            return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                                        }
                                        else if (utcTicks < 632788992000000000L)
                                        {
                                            return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                                        }
                                        else if (utcTicks < 632976480000000000L)
                                        {
                                            return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                                        }
                                        else if (utcTicks < 633103488000000000L)
                                        {
                                            return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                                        }
                                        else if (utcTicks < 633290976000000000L)
                                        {
                                            return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                                        }
                                        else if (utcTicks < 633424032000000000L)
                                        {
                                            return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                                        }
                                        else if (utcTicks < 633605472000000000L)
                                        {
                                            return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            // Runs up to 633738528000000000, which starts the
                                            // final block's 11-hour range.
                                            return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                                        }
                                    }
                                    else
                                    {
                                        // Last block: the tail of the seasonal alternation, one
                                        // long 11-hour range, then an open-ended 10-hour range.
                                        if (utcTicks < 633919968000000000L)
                                        {
                                            return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                                        }
                                        else if (utcTicks < 634053024000000000L)
                                        {
                                            return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                                        }
                                        else if (utcTicks < 634240512000000000L)
                                        {
                                            return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                                        }
                                        else if (utcTicks < 634367520000000000L)
                                        {
                                            return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
                                        }
                                        else if (utcTicks < 635498460000000000L)
                                        {
                                            // The 11-hour range from 634367520000000000 to
                                            // 635498460000000000 spans 1130940000000000 ticks, far
                                            // longer than any seasonal range above. It matches the
                                            // UTC threshold entry labelled VLAT-11, whose seconds
                                            // value 5485158000 converts to this range's upper
                                            // boundary.
                                            return new DateTime((utcTicks + 396000000000L), DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            // Every UTC value from 635498460000000000 on, however
                                            // large, gets 10 hours added. The tree has no boundary
                                            // at 642814776000000000, the tick form of the last UTC
                                            // threshold entry. Within 10 hours of
                                            // DateTime.MaxValue the sum exceeds the largest tick
                                            // count DateTime accepts, and the constructor throws
                                            // ArgumentOutOfRangeException.
                                            return new DateTime((utcTicks + 360000000000L), DateTimeKind.Unspecified);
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
        /// Maps wall-clock time back to UTC. Kind is ignored, and the result is always marked Utc.
        /// Each clock change produces two local boundaries, so there are roughly twice as many
        /// ranges here as in UtcToLocal. A result below zero ticks is clamped to DateTime.MinValue.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            {
                // As in UtcToLocal, only Ticks is read. Each local boundary equals a UTC boundary
                // plus the offset in force on one side of it; the examples on the branches below
                // show which side applies. Strict less-than tests again send a value that sits
                // exactly on a boundary to the later range.
                var localTicks = local.Ticks;
                // Top split. 625694076000000000 is the UTC boundary 625693716000000000 plus 10
                // hours: the start of the wall-clock hour that is read twice after that boundary.
                // Because this tree has more ranges than UtcToLocal's, a value can take up to
                // seventeen comparisons.
                if (localTicks < 625694076000000000L)
                {
                    // 606483079490000000 is the first UTC boundary plus the new 9-hour offset.
                    // Wall-clock values from that boundary plus 31651 seconds (606483072000000000)
                    // up to this point form a 749-second stretch that UtcToLocal never produces.
                    // They still fall into the first range and have 31651 seconds subtracted.
                    if (localTicks < 606483079490000000L)
                    {
                        // Only this branch needs the clamp, because every later range starts far
                        // above the largest offset and its subtraction stays positive.
                        return new DateTime(Math.Max((localTicks - 316510000000L), 0L), DateTimeKind.Utc);
                    }
                    else if (localTicks < 608880708000000000L)
                    {
                        // A value exactly on the boundary, 606483079490000000, lands here and
                        // becomes 606482755490000000, the UTC boundary itself. UtcToLocal turns
                        // that back into the same local ticks.
                        return new DateTime((localTicks - 324000000000L), DateTimeKind.Utc);
                    }
                    else if (localTicks < 624905316000000000L)
                    {
                        // Gap example: 624905300000000000 lies between 624905280000000000 (the UTC
                        // boundary 624904920000000000 plus 10 hours) and this test's value, so 10
                        // hours are subtracted, giving 624904940000000000. UtcToLocal maps that
                        // result to 624905336000000000, one hour after the input, because
                        // UtcToLocal never produces the input reading.
                        return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                    }
                    else if (localTicks < 625063356000000000L)
                    {
                        // 625063356000000000 is the UTC boundary 625062996000000000 plus the new
                        // 10-hour offset. Below it, a reading from 624905316000000000 on fits only
                        // the 11-hour offset.
                        return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                    }
                    else if (localTicks < 625063392000000000L)
                    {
                        // Repeated-hour range, from 625063356000000000 up to 625063392000000000,
                        // where both 11 and 10 hours fit. This branch subtracts 11, picking the
                        // earlier instant. Example: 625063370000000000 gives 625062974000000000;
                        // subtracting 10 hours would give 625063010000000000 instead. UtcToLocal
                        // maps both results back to 625063370000000000.
                        return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                    }
                    else if (localTicks < 625220676000000000L)
                    {
                        // From 625063392000000000, which is the UTC boundary plus the old 11-hour
                        // offset, only the 10-hour reading fits.
                        return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                    }
                    else if (localTicks < 625378716000000000L)
                    {
                        return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                    }
                    else if (localTicks < 625378752000000000L)
                    {
                        return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                    }
                    else if (localTicks < 625536036000000000L)
                    {
                        return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                    }
                    else
                    {
                        // Bounded by the top split value. It covers the run-up to the next
                        // repeated hour and subtracts 11 hours. It starts at 625536036000000000,
                        // the UTC boundary 625535640000000000 plus the new 11-hour offset.
                        return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                    }
                }
                else
                {
                    // Second split at 626638572000000000, the UTC boundary 626638176000000000 plus
                    // the old 11-hour offset, which marks the end of the repeated hour after that
                    // boundary.
                    if (localTicks < 626638572000000000L)
                    {
                        if (localTicks < 625694112000000000L)
                        {
                            // Repeated hour after the fall boundary 625693716000000000. Local
                            // values from 625694076000000000 up to 625694112000000000 subtract 11
                            // hours, the earlier of the two instants that fit, like the pair in
                            // the first block.
                            return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                        }
                        else if (localTicks < 625852260000000000L)
                        {
                            return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                        }
                        else if (localTicks < 626009544000000000L)
                        {
                            return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                        }
                        else if (localTicks < 626009580000000000L)
                        {
                            return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                        }
                        else if (localTicks < 626166828000000000L)
                        {
                            return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                        }
                        else if (localTicks < 626324040000000000L)
                        {
                            return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                        }
                        else if (localTicks < 626324076000000000L)
                        {
                            return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                        }
                        else if (localTicks < 626481324000000000L)
                        {
                            return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                        }
                        else
                        {
                            // This else reaches the split value and so takes in two local
                            // stretches at once: the last 11-hour-only stretch and the repeated
                            // hour that follows it. Both subtract 11 hours, so one branch serves
                            // them. Elsewhere in the tree, such neighbours are kept as separate
                            // branches.
                            return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                        }
                    }
                    else
                    {
                        // Third split at 627739308000000000, the UTC boundary 627738912000000000
                        // plus the new 11-hour offset.
                        if (localTicks < 627739308000000000L)
                        {
                            if (localTicks < 626795820000000000L)
                            {
                                // Starts at the split value 626638572000000000, the end of the
                                // repeated hour, with 10 hours subtracted.
                                return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                            }
                            else if (localTicks < 626953032000000000L)
                            {
                                return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                            }
                            else if (localTicks < 626953068000000000L)
                            {
                                return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                            }
                            else if (localTicks < 627110316000000000L)
                            {
                                return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                            }
                            else if (localTicks < 627267528000000000L)
                            {
                                return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                            }
                            else if (localTicks < 627267564000000000L)
                            {
                                return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                            }
                            else if (localTicks < 627424812000000000L)
                            {
                                return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                            }
                            else if (localTicks < 627582024000000000L)
                            {
                                return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                            }
                            else if (localTicks < 627582060000000000L)
                            {
                                return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                            }
                            else
                            {
                                // From 627582060000000000, the end of the repeated hour after UTC
                                // 627581664000000000, up to the split value, 10 hours are
                                // subtracted. The hour skipped at 627738912000000000 falls inside
                                // this range as well.
                                return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                            }
                        }
                        else
                        {
                            // Fourth split at 628688844000000000. The block below it holds the
                            // ranges around the 9-hour period.
                            if (localTicks < 628688844000000000L)
                            {
                                if (localTicks < 627902568000000000L)
                                {
                                    return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                }
                                else if (localTicks < 627902604000000000L)
                                {
                                    // Repeated hour after UTC 627902208000000000: from that
                                    // boundary plus 10 hours to the boundary plus 11 hours. It is
                                    // kept as its own branch even though it subtracts the same 11
                                    // hours as the branch above.
                                    return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                }
                                else if (localTicks < 628059816000000000L)
                                {
                                    // Ends at 628059816000000000, which is 628059456000000000 plus
                                    // 10 hours. That is where the threshold label changes while
                                    // the offset stays the same.
                                    return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                                }
                                else if (localTicks < 628217064000000000L)
                                {
                                    // Same 10-hour subtraction as the branch above. The boundary
                                    // between them is the label-only change, so values on either
                                    // side convert the same way.
                                    return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                                }
                                else if (localTicks < 628217100000000000L)
                                {
                                    // Hour read twice when the offset drops from 10 to 9 hours at
                                    // UTC 628216740000000000. Local values from 628217064000000000
                                    // (the boundary plus 9 hours) to 628217100000000000 (the
                                    // boundary plus 10 hours) subtract 10 hours, picking the
                                    // earlier instant.
                                    return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                                }
                                else if (localTicks < 628313868000000000L)
                                {
                                    // 9-hour stretch ending at 628313868000000000, the UTC
                                    // boundary 628313508000000000 plus the new 10-hour offset.
                                    // Readings from that boundary plus 9 hours up to here are
                                    // never produced by UtcToLocal, and they also get 9 hours
                                    // subtracted.
                                    return new DateTime((localTicks - 324000000000L), DateTimeKind.Utc);
                                }
                                else if (localTicks < 628374240000000000L)
                                {
                                    // Ends at 628374240000000000, the UTC boundary
                                    // 628373844000000000 plus 11 hours. The skipped hour just
                                    // below it is converted with 10 hours.
                                    return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                                }
                                else if (localTicks < 628531416000000000L)
                                {
                                    return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                }
                                else if (localTicks < 628531452000000000L)
                                {
                                    // This branch and the one above both subtract 11 hours. The
                                    // first ends at the UTC boundary 628531056000000000 plus 10
                                    // hours. This one, the repeated hour, ends at that boundary
                                    // plus 11 hours.
                                    return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                }
                                else
                                {
                                    return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                                }
                            }
                            else
                            {
                                // Fifth split at 629819784000000000.
                                if (localTicks < 629819784000000000L)
                                {
                                    if (localTicks < 628846056000000000L)
                                    {
                                        return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                    }
                                    else if (localTicks < 628846092000000000L)
                                    {
                                        return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                    }
                                    else if (localTicks < 629003340000000000L)
                                    {
                                        return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                                    }
                                    else if (localTicks < 629160552000000000L)
                                    {
                                        return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                    }
                                    else if (localTicks < 629160588000000000L)
                                    {
                                        return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                    }
                                    else if (localTicks < 629317836000000000L)
                                    {
                                        return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                                    }
                                    else if (localTicks < 629475048000000000L)
                                    {
                                        return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                    }
                                    else if (localTicks < 629475084000000000L)
                                    {
                                        return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                    }
                                    else if (localTicks < 629638380000000000L)
                                    {
                                        return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                    }
                                }
                                else
                                {
                                    // Sixth split at 630769356000000000. The blocks from here on
                                    // keep the repeated hours as branches of their own.
                                    if (localTicks < 630769356000000000L)
                                    {
                                        if (localTicks < 629819820000000000L)
                                        {
                                            return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                        }
                                        else if (localTicks < 629952876000000000L)
                                        {
                                            return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                                        }
                                        else if (localTicks < 630134280000000000L)
                                        {
                                            return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                        }
                                        else if (localTicks < 630134316000000000L)
                                        {
                                            return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                        }
                                        else if (localTicks < 630267372000000000L)
                                        {
                                            return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                                        }
                                        else if (localTicks < 630448776000000000L)
                                        {
                                            return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                        }
                                        else if (localTicks < 630448812000000000L)
                                        {
                                            return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                        }
                                        else if (localTicks < 630581868000000000L)
                                        {
                                            return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                        }
                                    }
                                    else
                                    {
                                        // Seventh split at 631845900000000000.
                                        if (localTicks < 631845900000000000L)
                                        {
                                            if (localTicks < 630896364000000000L)
                                            {
                                                return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                                            }
                                            else if (localTicks < 631083816000000000L)
                                            {
                                                return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                            }
                                            else if (localTicks < 631083852000000000L)
                                            {
                                                return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                            }
                                            else if (localTicks < 631210860000000000L)
                                            {
                                                return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                                            }
                                            else if (localTicks < 631398312000000000L)
                                            {
                                                return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                            }
                                            else if (localTicks < 631398348000000000L)
                                            {
                                                return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                            }
                                            else if (localTicks < 631531404000000000L)
                                            {
                                                return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                                            }
                                            else if (localTicks < 631712808000000000L)
                                            {
                                                return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                            }
                                            else if (localTicks < 631712844000000000L)
                                            {
                                                return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                                            }
                                        }
                                        else
                                        {
                                            // Eighth split at 632976840000000000.
                                            if (localTicks < 632976840000000000L)
                                            {
                                                if (localTicks < 632027304000000000L)
                                                {
                                                    return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                                }
                                                else if (localTicks < 632027340000000000L)
                                                {
                                                    return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                                }
                                                else if (localTicks < 632160396000000000L)
                                                {
                                                    return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                                                }
                                                else if (localTicks < 632347848000000000L)
                                                {
                                                    return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                                }
                                                else if (localTicks < 632347884000000000L)
                                                {
                                                    return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                                }
                                                else if (localTicks < 632474892000000000L)
                                                {
                                                    return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                                                }
                                                else if (localTicks < 632662344000000000L)
                                                {
                                                    return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                                }
                                                else if (localTicks < 632662380000000000L)
                                                {
                                                    return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                                }
                                                else if (localTicks < 632789388000000000L)
                                                {
                                                    return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                                }
                                            }
                                            else
                                            {
                                                // Ninth split at 633920364000000000. Only the last
                                                // block lies beyond it.
                                                if (localTicks < 633920364000000000L)
                                                {
                                                    if (localTicks < 632976876000000000L)
                                                    {
                                                        return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 633103884000000000L)
                                                    {
                                                        return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 633291336000000000L)
                                                    {
                                                        return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 633291372000000000L)
                                                    {
                                                        return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 633424428000000000L)
                                                    {
                                                        return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 633605832000000000L)
                                                    {
                                                        return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 633605868000000000L)
                                                    {
                                                        return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 633738924000000000L)
                                                    {
                                                        return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                                    }
                                                }
                                                else
                                                {
                                                    if (localTicks < 634053420000000000L)
                                                    {
                                                        return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 634240872000000000L)
                                                    {
                                                        return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 634240908000000000L)
                                                    {
                                                        return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 634367916000000000L)
                                                    {
                                                        return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 635498820000000000L)
                                                    {
                                                        // The long 11-hour stretch ends at
                                                        // 635498820000000000, the UTC boundary
                                                        // 635498460000000000 plus the new 10-hour offset.
                                                        return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 635498856000000000L)
                                                    {
                                                        // The following 36000000000 ticks, up to
                                                        // 635498856000000000, are read twice. This branch
                                                        // subtracts 11 hours, the earlier instant.
                                                        return new DateTime((localTicks - 396000000000L), DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // Every later wall-clock value subtracts 10 hours,
                                                        // with no upper boundary. For local values from
                                                        // 635498856000000000 on, the result turns back into
                                                        // the same local ticks through UtcToLocal.
                                                        return new DateTime((localTicks - 360000000000L), DateTimeKind.Utc);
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
        /// Returns the first UTC boundary strictly later than the given instant, always marked Utc.
        /// The boundaries are the tick values UtcToLocal tests, apart from 628059456000000000, and
        /// nothing is cached between calls. Example: 630000000000000000 (Utc) passes the test
        /// against 630768960000000000, and the chain stops at 630133920000000000 and returns it.
        /// That is the end of the 11-hour range UtcToLocal uses for the same value.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, Local as well as Unspecified, is taken as this zone's
            // wall-clock time and converted first. A reading in a repeated hour therefore starts
            // from whichever instant LocalToUtc returns for it.
            if (current.Kind != DateTimeKind.Utc)
            {
                // The call goes through the interface because LocalToUtc is an explicit
                // implementation and cannot be called by its bare name inside the class. Example:
                // 630000396000000000 (Unspecified) converts to 630000000000000000 and then yields
                // 630133920000000000.
                current = ((ITimeConverter) this).LocalToUtc(current);
            }
            {
                // The comparisons are strict, so a value exactly on a boundary returns the next
                // boundary, never itself: 630133920000000000 yields 630266976000000000.
                var utcTicks = current.Ticks;
                if (utcTicks < 626009184000000000L)
                {
                    if (utcTicks < 606482755490000000L)
                    {
                        // Everything before the first boundary, including DateTime.MinValue,
                        // reports 606482755490000000, where the 31651-second offset ends.
                        return new DateTime(606482755490000000L, DateTimeKind.Utc);
                    }
                    else if (utcTicks < 608880348000000000L)
                    {
                        return new DateTime(608880348000000000L, DateTimeKind.Utc);
                    }
                    else if (utcTicks < 624904920000000000L)
                    {
                        return new DateTime(624904920000000000L, DateTimeKind.Utc);
                    }
                    else if (utcTicks < 625062996000000000L)
                    {
                        return new DateTime(625062996000000000L, DateTimeKind.Utc);
                    }
                    else if (utcTicks < 625220280000000000L)
                    {
                        return new DateTime(625220280000000000L, DateTimeKind.Utc);
                    }
                    else if (utcTicks < 625378356000000000L)
                    {
                        return new DateTime(625378356000000000L, DateTimeKind.Utc);
                    }
                    else if (utcTicks < 625535640000000000L)
                    {
                        return new DateTime(625535640000000000L, DateTimeKind.Utc);
                    }
                    else if (utcTicks < 625693716000000000L)
                    {
                        return new DateTime(625693716000000000L, DateTimeKind.Utc);
                    }
                    else if (utcTicks < 625851864000000000L)
                    {
                        return new DateTime(625851864000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // The else branch returns the outer split value itself, which is the next
                        // boundary for inputs from 625851864000000000 up to that value.
                        return new DateTime(626009184000000000L, DateTimeKind.Utc);
                    }
                }
                else
                {
                    if (utcTicks < 627581664000000000L)
                    {
                        if (utcTicks < 626166432000000000L)
                        {
                            return new DateTime(626166432000000000L, DateTimeKind.Utc);
                        }
                        else if (utcTicks < 626323680000000000L)
                        {
                            return new DateTime(626323680000000000L, DateTimeKind.Utc);
                        }
                        else if (utcTicks < 626480928000000000L)
                        {
                            return new DateTime(626480928000000000L, DateTimeKind.Utc);
                        }
                        else if (utcTicks < 626638176000000000L)
                        {
                            return new DateTime(626638176000000000L, DateTimeKind.Utc);
                        }
                        else if (utcTicks < 626795424000000000L)
                        {
                            return new DateTime(626795424000000000L, DateTimeKind.Utc);
                        }
                        else if (utcTicks < 626952672000000000L)
                        {
                            return new DateTime(626952672000000000L, DateTimeKind.Utc);
                        }
                        else if (utcTicks < 627109920000000000L)
                        {
                            return new DateTime(627109920000000000L, DateTimeKind.Utc);
                        }
                        else if (utcTicks < 627267168000000000L)
                        {
                            return new DateTime(627267168000000000L, DateTimeKind.Utc);
                        }
                        else if (utcTicks < 627424416000000000L)
                        {
                            return new DateTime(627424416000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            return new DateTime(627581664000000000L, DateTimeKind.Utc);
                        }
                    }
                    else
                    {
                        if (utcTicks < 629160192000000000L)
                        {
                            if (utcTicks < 627738912000000000L)
                            {
                                return new DateTime(627738912000000000L, DateTimeKind.Utc);
                            }
                            else if (utcTicks < 627902208000000000L)
                            {
                                return new DateTime(627902208000000000L, DateTimeKind.Utc);
                            }
                            else if (utcTicks < 628216740000000000L)
                            {
                                // No branch stops at 628059456000000000. Inputs from
                                // 627902208000000000 up to 628216740000000000 all report
                                // 628216740000000000, because the offset is 10 hours on both sides
                                // of the value that is passed over; only the label of the
                                // threshold entry changes there.
                                return new DateTime(628216740000000000L, DateTimeKind.Utc);
                            }
                            else if (utcTicks < 628313508000000000L)
                            {
                                return new DateTime(628313508000000000L, DateTimeKind.Utc);
                            }
                            else if (utcTicks < 628373844000000000L)
                            {
                                return new DateTime(628373844000000000L, DateTimeKind.Utc);
                            }
                            else if (utcTicks < 628531056000000000L)
                            {
                                return new DateTime(628531056000000000L, DateTimeKind.Utc);
                            }
                            else if (utcTicks < 628688448000000000L)
                            {
                                return new DateTime(628688448000000000L, DateTimeKind.Utc);
                            }
                            else if (utcTicks < 628845696000000000L)
                            {
                                return new DateTime(628845696000000000L, DateTimeKind.Utc);
                            }
                            else if (utcTicks < 629002944000000000L)
                            {
                                return new DateTime(629002944000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                return new DateTime(629160192000000000L, DateTimeKind.Utc);
                            }
                        }
                        else
                        {
                            if (utcTicks < 630768960000000000L)
                            {
                                if (utcTicks < 629317440000000000L)
                                {
                                    return new DateTime(629317440000000000L, DateTimeKind.Utc);
                                }
                                else if (utcTicks < 629474688000000000L)
                                {
                                    return new DateTime(629474688000000000L, DateTimeKind.Utc);
                                }
                                else if (utcTicks < 629637984000000000L)
                                {
                                    return new DateTime(629637984000000000L, DateTimeKind.Utc);
                                }
                                else if (utcTicks < 629819424000000000L)
                                {
                                    return new DateTime(629819424000000000L, DateTimeKind.Utc);
                                }
                                else if (utcTicks < 629952480000000000L)
                                {
                                    return new DateTime(629952480000000000L, DateTimeKind.Utc);
                                }
                                else if (utcTicks < 630133920000000000L)
                                {
                                    return new DateTime(630133920000000000L, DateTimeKind.Utc);
                                }
                                else if (utcTicks < 630266976000000000L)
                                {
                                    return new DateTime(630266976000000000L, DateTimeKind.Utc);
                                }
                                else if (utcTicks < 630448416000000000L)
                                {
                                    return new DateTime(630448416000000000L, DateTimeKind.Utc);
                                }
                                else if (utcTicks < 630581472000000000L)
                                {
                                    return new DateTime(630581472000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    return new DateTime(630768960000000000L, DateTimeKind.Utc);
                                }
                            }
                            else
                            {
                                if (utcTicks < 632347488000000000L)
                                {
                                    if (utcTicks < 630895968000000000L)
                                    {
                                        return new DateTime(630895968000000000L, DateTimeKind.Utc);
                                    }
                                    else if (utcTicks < 631083456000000000L)
                                    {
                                        return new DateTime(631083456000000000L, DateTimeKind.Utc);
                                    }
                                    else if (utcTicks < 631210464000000000L)
                                    {
                                        return new DateTime(631210464000000000L, DateTimeKind.Utc);
                                    }
                                    else if (utcTicks < 631397952000000000L)
                                    {
                                        return new DateTime(631397952000000000L, DateTimeKind.Utc);
                                    }
                                    else if (utcTicks < 631531008000000000L)
                                    {
                                        return new DateTime(631531008000000000L, DateTimeKind.Utc);
                                    }
                                    else if (utcTicks < 631712448000000000L)
                                    {
                                        return new DateTime(631712448000000000L, DateTimeKind.Utc);
                                    }
                                    else if (utcTicks < 631845504000000000L)
                                    {
                                        return new DateTime(631845504000000000L, DateTimeKind.Utc);
                                    }
                                    else if (utcTicks < 632026944000000000L)
                                    {
                                        return new DateTime(632026944000000000L, DateTimeKind.Utc);
                                    }
                                    else if (utcTicks < 632160000000000000L)
                                    {
                                        return new DateTime(632160000000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        return new DateTime(632347488000000000L, DateTimeKind.Utc);
                                    }
                                }
                                else
                                {
                                    if (utcTicks < 633919968000000000L)
                                    {
                                        if (utcTicks < 632474496000000000L)
                                        {
                                            return new DateTime(632474496000000000L, DateTimeKind.Utc);
                                        }
                                        else if (utcTicks < 632661984000000000L)
                                        {
                                            return new DateTime(632661984000000000L, DateTimeKind.Utc);
                                        }
                                        else if (utcTicks < 632788992000000000L)
                                        {
                                            return new DateTime(632788992000000000L, DateTimeKind.Utc);
                                        }
                                        else if (utcTicks < 632976480000000000L)
                                        {
                                            return new DateTime(632976480000000000L, DateTimeKind.Utc);
                                        }
                                        else if (utcTicks < 633103488000000000L)
                                        {
                                            return new DateTime(633103488000000000L, DateTimeKind.Utc);
                                        }
                                        else if (utcTicks < 633290976000000000L)
                                        {
                                            return new DateTime(633290976000000000L, DateTimeKind.Utc);
                                        }
                                        else if (utcTicks < 633424032000000000L)
                                        {
                                            return new DateTime(633424032000000000L, DateTimeKind.Utc);
                                        }
                                        else if (utcTicks < 633605472000000000L)
                                        {
                                            return new DateTime(633605472000000000L, DateTimeKind.Utc);
                                        }
                                        else if (utcTicks < 633738528000000000L)
                                        {
                                            return new DateTime(633738528000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            return new DateTime(633919968000000000L, DateTimeKind.Utc);
                                        }
                                    }
                                    else
                                    {
                                        if (utcTicks < 634053024000000000L)
                                        {
                                            return new DateTime(634053024000000000L, DateTimeKind.Utc);
                                        }
                                        else if (utcTicks < 634240512000000000L)
                                        {
                                            return new DateTime(634240512000000000L, DateTimeKind.Utc);
                                        }
                                        else if (utcTicks < 634367520000000000L)
                                        {
                                            return new DateTime(634367520000000000L, DateTimeKind.Utc);
                                        }
                                        else if (utcTicks < 635498460000000000L)
                                        {
                                            // Upper end of the long 11-hour range. Inputs from
                                            // 634367520000000000 up to here report it.
                                            return new DateTime(635498460000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // Every input from 635498460000000000 on gets this
                                            // fixed value, the tick form of the last UTC threshold
                                            // entry's 6216789600 seconds. UtcToLocal has no
                                            // boundary at this value.
                                            return new DateTime(642814776000000000L, DateTimeKind.Utc);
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
        /// Returns the UTC-keyed list and builds it on the first call only. Later calls return the
        /// same instance, so results compare equal by reference and nothing is allocated after the
        /// first call.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Unlocked check: once the field is set, callers skip the lock entirely.
            if (_utcThresholds == null)
            {
                // Threads that find the field null queue here, so only one of them builds the list
                // at a time.
                lock (_lockUtcObj)
                {
                    // Checked again under the lock because another thread may have finished the
                    // build while this one waited. Without this check, the list would be built a
                    // second time and the field overwritten.
                    if (_utcThresholds == null)
                    {
                        // The field receives the finished collection returned by
                        // InitializeUtcThresholds. That method builds into a local list and never
                        // touches the field itself.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            return _utcThresholds;
        }

        /// <summary>
        /// Builds the entries in rising order of their seconds values, each holding the one offset
        /// in force up to that value. It is static and reads no fields. The returned
        /// ReadOnlyCollection wraps a list to which no other reference escapes, so callers cannot
        /// add, remove or reorder entries through it.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            // The first argument is in seconds: 31651 here matches the 316510000000-tick offset
            // that UtcToLocal adds below 606482755490000000. The string is a label, passed through
            // as given.
            offsets.Add(new TimeZoneOffset(31651, "LMT"));
            // 2583587549 plus 58064688000 is 60648275549 seconds, or 606482755490000000 ticks, the
            // first boundary in UtcToLocal. The same conversion turns 2823346800 in the next entry
            // into 608880348000000000.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2583587549L, offsets);
            thresholds.Add(threshold);
            // A new list is made for each entry. Clearing and reusing one list would change the
            // offsets of any earlier entry that kept a reference to the list it was given.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "VLAT-9"));
            // 9-hour entry, ending at 608880348000000000 in ticks.
            threshold = new TimeZoneThreshold(2823346800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            // 10-hour entry ending at 4425804000 seconds (624904920000000000 ticks), where
            // UtcToLocal starts adding 11 hours.
            threshold = new TimeZoneThreshold(4425804000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            // From here the entries alternate between 39600 and 36000 seconds up to the entry
            // labelled VLAST-10, matching the 11- and 10-hour alternation in UtcToLocal.
            threshold = new TimeZoneThreshold(4441611600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4457340000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4473147600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4488876000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4504683600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4520498400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4536230400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4551955200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4567680000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4583404800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4599129600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4614854400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4630579200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4646304000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4662028800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4677753600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4693478400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4709203200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4725532800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4741257600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAST-10"));
            // Same 36000-second offset as the entry before, under a different label. The boundary
            // between them (4741257600 seconds, 628059456000000000 ticks) changes no offset. This
            // entry ends at 4756986000 seconds, which is 628216740000000000 ticks.
            threshold = new TimeZoneThreshold(4756986000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "VLAT-9"));
            // 9-hour entry from 4756986000 to 4766662800 seconds, the tick range
            // 628216740000000000 to 628313508000000000.
            threshold = new TimeZoneThreshold(4766662800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            // Short 10-hour entry ending at 4772696400 seconds (628373844000000000 ticks), before
            // the seasonal alternation resumes.
            threshold = new TimeZoneThreshold(4772696400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4788417600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4804156800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4819881600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4835606400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4851331200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4867056000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4882780800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4899110400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4917254400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4930560000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4948704000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4962009600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4980153600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4993459200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(5012208000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5024908800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(5043657600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5056358400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(5075107200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5088412800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(5106556800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5119862400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(5138006400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5151312000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(5170060800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5182761600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(5201510400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5214211200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(5232960000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5245660800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(5264409600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5277715200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(5295859200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5309164800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(5327308800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5340614400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(5359363200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5372064000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAT-11"));
            // Entry with the 39600-second offset under a label that differs from the seasonal
            // 11-hour entries. Its value, 5485158000, is 635498460000000000 ticks, the end of
            // UtcToLocal's long 11-hour range.
            threshold = new TimeZoneThreshold(5485158000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            // Last entry: 36000 seconds up to 6216789600, which is 642814776000000000 ticks, the
            // value GetNextDSTChange returns for every input past the long 11-hour range.
            // UtcToLocal keeps adding 10 hours beyond it.
            threshold = new TimeZoneThreshold(6216789600L, offsets);
            thresholds.Add(threshold);
            // Built at most once per Converter143 instance, since the only caller stores the
            // result in _utcThresholds under its lock.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Same double-checked pattern as GetUtcThresholds, with its own field and lock, so the two
        /// lists are built independently and only when asked for.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null)
            {
                // Threads that miss the cache wait here, so only one of them builds the local list
                // at a time.
                lock (_lockLocalObj)
                {
                    // Rechecked under the lock so that a thread that waited while another built
                    // the list reuses it instead of building it again.
                    if (_localThresholds == null)
                    {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            return _localThresholds;
        }

        /// <summary>
        /// Builds the wall-clock view. Each entry's seconds value is where its offsets stop
        /// applying in local time, and an entry with two offsets marks readings shared by two UTC
        /// instants. Values convert to LocalToUtc's tick boundaries with the same
        /// 58064688000-second shift; for example, 4441647600 becomes 625063356000000000.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(31651, "LMT"));
            // 2583619949 is the UTC-list value 2583587549 plus 32400, the offset of the following
            // entry, not this entry's 31651. The local readings passed over when the clock moves
            // ahead by 749 seconds are therefore counted into this first entry.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2583619949L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "VLAT-9"));
            threshold = new TimeZoneThreshold(2823382800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            // 4425843600 is the UTC value 4425804000 plus 39600, so the hour the clock skips when
            // it moves to 11 hours is kept inside this 10-hour entry.
            threshold = new TimeZoneThreshold(4425843600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            // 4441647600 is the UTC value 4441611600 plus the next offset, 36000. Past it, a
            // reading could belong to either offset.
            threshold = new TimeZoneThreshold(4441647600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // Two offsets for the repeated hour, which runs from 4441647600 to 4441611600 plus
            // 39600, that is 4441651200. The 11-hour offset is listed first, and LocalToUtc
            // likewise subtracts 11 hours in this range.
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4441651200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            // Back to a single 10-hour offset up to 4457379600, the next UTC value 4457340000 plus
            // 39600.
            threshold = new TimeZoneThreshold(4457379600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4473183600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4473187200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4488915600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4504719600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4504723200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4520538000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4536266400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4536270000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4551994800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4567716000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4567719600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4583444400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4599165600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4599169200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4614894000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4630615200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4630618800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4646343600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4662064800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4662068400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4677793200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4693514400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4693518000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4709242800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4725568800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4725572400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4741293600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAST-10"));
            // Label-only entry at 36000 seconds. It ends at 4757018400, the UTC value 4756986000
            // plus the next offset, 32400.
            threshold = new TimeZoneThreshold(4757018400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // Repeated hour as the offset drops from 10 to 9 hours, ending at 4756986000 plus
            // 36000, that is 4757022000. The 10-hour offset comes first, matching LocalToUtc's
            // 10-hour subtraction for these readings.
            offsets.Add(new TimeZoneOffset(36000, "VLAST-10"));
            offsets.Add(new TimeZoneOffset(32400, "VLAT-9"));
            threshold = new TimeZoneThreshold(4757022000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "VLAT-9"));
            // 9-hour entry ending at 4766698800, the UTC value 4766662800 plus the next offset,
            // 36000, so the hour skipped on the move to 10 hours stays in this entry.
            threshold = new TimeZoneThreshold(4766698800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            // Short 10-hour entry ending at 4772736000, which is 4772696400 plus 39600.
            threshold = new TimeZoneThreshold(4772736000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4788453600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4788457200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4804196400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4819917600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4819921200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4835646000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4851367200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4851370800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4867095600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4882816800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4882820400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4899150000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4917290400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4917294000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4930599600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4948740000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4948743600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4962049200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(4980189600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4980193200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(4993498800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(5012244000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5012247600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5024948400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(5043693600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5043697200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5056398000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(5075143200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5075146800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5088452400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(5106592800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5106596400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5119902000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(5138042400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5138046000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5151351600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(5170096800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5170100400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5182801200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(5201546400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5201550000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5214250800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(5232996000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5232999600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5245700400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(5264445600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5264449200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5277754800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(5295895200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5295898800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5309204400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(5327344800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5327348400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5340654000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            threshold = new TimeZoneThreshold(5359399200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAST-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5359402800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5372103600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(39600, "VLAT-11"));
            // The long 11-hour entry ends at 5485194000, which is 5485158000 plus 36000.
            threshold = new TimeZoneThreshold(5485194000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // Repeated hour after the long 11-hour stretch, ending at 5485158000 plus 39600, that
            // is 5485197600. The 11-hour offset is again listed first.
            offsets.Add(new TimeZoneOffset(39600, "VLAT-11"));
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            threshold = new TimeZoneThreshold(5485197600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(36000, "VLAT-10"));
            // 6216825600 is 6216789600 plus 36000. LocalToUtc has no boundary at this value and
            // keeps subtracting 10 hours beyond it.
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            thresholds.Add(threshold);
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Creates one TimeZoneThresholdInfo bound to this converter on the first read and returns
        /// that same object on every later read.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // Unlocked fast path, taken once the object exists.
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        // Rechecked under the lock so that threads that waited here do not create
                        // a second info object.
                        if (_infoObj == null)
                        {
                            // Passes this instance to the new object. Creation happens under the
                            // lock, so at most one info object is created per converter.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }
    }
}
