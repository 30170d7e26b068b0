/*
 * Converts instants between UTC and wall-clock time for one fixed zone using hard-coded tick
 * bounds, and publishes the same change points as two lazily built lists of thresholds. UtcToLocal
 * and LocalToUtc each walk a nested chain of ascending bounds and add or subtract the offset in
 * force in the matching range. GetNextDSTChange first sends non-UTC input through LocalToUtc, then
 * returns the next UTC bound where the offset differs. The threshold getters and ThresholdInfo
 * each build their object on first use under their own lock object and cache it in a field. The
 * lists and the if-chains hold the same change points, in seconds and in ticks, so changing one
 * without the other makes them disagree.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
namespace DorroRio.TimeZone
{
    /////// ** DO NOT MODIFY **
    /////// This is an auto-generated file.  Edit the datasource files.  Then regenerate this library.
    internal sealed class Converter145 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Cache for the list built by InitializeUtcThresholds. It is null until the first
        /// GetUtcThresholds call, is set once under _lockUtcObj, and is returned unchanged on every
        /// later call. It is an instance field, so each converter instance builds and holds its own
        /// copy.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Same caching pattern as _utcThresholds, but for the wall-clock list. GetLocalThresholds
        /// fills it under its own lock object, so building one list never waits on the lock that
        /// guards the other.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Holds the single TimeZoneThresholdInfo that the ThresholdInfo getter creates for this
        /// converter. It stays null until that getter is first read.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// The numeric identifier used to reference this time zone.
        /// </summary>
        public string TimeZoneId
        {
            get { return "145"; }
        }

        /// <summary>
        /// The name of this time zone.
        /// </summary>
        public string TimeZoneName
        {
            // Constant value. No converter method in this class reads it; they rely only on their
            // own hard-coded tick bounds.
            get { return "Asia/Yerevan"; }
        }

        /// <summary>
        /// Adds to utc.Ticks the offset in force at that instant, chosen by comparing against
        /// ascending UTC change points. utc.Kind is never checked, so a Local or Unspecified value
        /// is treated as UTC, and the result always has DateTimeKind.Unspecified. An instant
        /// exactly on a bound fails that bound's &lt; test and takes the next range's offset, so
        /// each change takes effect at its bound. Offsets are seconds times 10,000,000 ticks:
        /// 106,800,000,000 is 10,680 s, and 108, 144 and 180 billion are 3, 4 and 5 hours.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            var ticks = utc.Ticks;
            // The bounds form a hand-split search. Each outer test compares against a bound that
            // also ends a run of inner tests, so a call runs a few pivot tests plus one short
            // linear run. This works only while the bounds inside each run ascend and each run
            // lies between its pivots. A new change point has to be placed in order inside the run
            // that covers it, and any pivot it crosses has to be moved.
            if (ticks < 626009400000000000L) {
                // Before the first change point the offset is 10,680 s, matching the LMT entry in
                // InitializeUtcThresholds. For example, utc ticks 600,000,000,000,000,000 become
                // 600,000,106,800,000,000.
                if (ticks < 606944341200000000L) {
                    return new DateTime(ticks + 106800000000L, DateTimeKind.Unspecified);
                }
                // 3 h (108,000,000,000 ticks) applies up to the second change point. This matches
                // the YERT-3 entry's 10,800 s.
                if (ticks < 617304564000000000L) {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 624905136000000000L) {
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                }
                // From here the offset alternates between 5 h and 4 h. Trace for utc
                // 625,000,000,000,000,000: it is not below 624,905,136,000,000,000 but is below
                // 625,063,212,000,000,000, so this branch returns 625,000,180,000,000,000.
                if (ticks < 625063212000000000L) {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 625220496000000000L) {
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 625378572000000000L) {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 625535856000000000L) {
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 625693932000000000L) {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 625852080000000000L) {
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                }
                else {
                    // This is reached only for 625,852,080,000,000,000 <= ticks <
                    // 626,009,400,000,000,000, because the outer test already capped ticks at the
                    // pivot. The 5 h range therefore ends exactly at that pivot.
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
            }
            else {
                // Second-level split. Here ticks is at least 626,009,400,000,000,000; this pivot
                // sends the next run of change points to the inner chain and every later instant
                // to the else branch.
                if (ticks < 627581880000000000L) {
                    if (ticks < 626166648000000000L) {
                        return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 626323896000000000L) {
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 626481144000000000L) {
                        return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 626638392000000000L) {
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 626795640000000000L) {
                        return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 626952888000000000L) {
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 627110136000000000L) {
                        return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 627267384000000000L) {
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 627424632000000000L) {
                        return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                    }
                    else {
                        return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                    }
                }
                else {
                    // Third-level pivot. Instants from 627,581,880,000,000,000 up to
                    // 629,003,196,000,000,000 go through the run below; later ones go deeper into
                    // the tree.
                    if (ticks < 629003196000000000L) {
                        if (ticks < 627739128000000000L) {
                            return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                        }
                        if (ticks < 627902424000000000L) {
                            return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                        }
                        // Three neighbouring ranges here all add 4 h. At 628,059,672,000,000,000
                        // and 628,211,664,000,000,000 only the entry name changes in
                        // InitializeUtcThresholds, so the offset does not change, and
                        // GetNextDSTChange leaves both bounds out. These bounds change no result
                        // here, but they keep this chain matching the threshold lists entry for
                        // entry.
                        if (ticks < 628059672000000000L) {
                            return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                        }
                        if (ticks < 628211664000000000L) {
                            return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                        }
                        if (ticks < 628216956000000000L) {
                            return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                        }
                        // After 628,216,956,000,000,000 the offset drops to 3 h. It then
                        // alternates between 3 h and 4 h through the rest of this run and the
                        // start of the next.
                        if (ticks < 628374096000000000L) {
                            return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                        }
                        if (ticks < 628531308000000000L) {
                            return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                        }
                        if (ticks < 628688700000000000L) {
                            return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                        }
                        if (ticks < 628845948000000000L) {
                            return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                        }
                        else {
                            return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                        }
                    }
                    else {
                        // Next pivot. The run below covers instants up to 630,769,176,000,000,000,
                        // where the 4 h/5 h alternation has resumed.
                        if (ticks < 630769176000000000L) {
                            if (ticks < 629160444000000000L) {
                                return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                            }
                            if (ticks < 629317692000000000L) {
                                return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                            }
                            if (ticks < 629474940000000000L) {
                                return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                            }
                            // Again three 4 h ranges in a row. At 629,474,940,000,000,000 and
                            // 629,876,592,000,000,000 the UTC list has entries with an unchanged
                            // 14,400 s offset, so nothing changes at those points, and
                            // GetNextDSTChange skips them too.
                            if (ticks < 629876592000000000L) {
                                return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                            }
                            if (ticks < 629952696000000000L) {
                                return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                            }
                            if (ticks < 630134136000000000L) {
                                return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                            }
                            if (ticks < 630267192000000000L) {
                                return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                            }
                            if (ticks < 630448632000000000L) {
                                return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                            }
                            if (ticks < 630581688000000000L) {
                                return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                            }
                            else {
                                return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                            }
                        }
                        else {
                            // Two more pivot levels follow, at 632,347,704,000,000,000 and
                            // 633,920,184,000,000,000. Each splits off a run of alternating 4 h
                            // and 5 h ranges, built the same way as the runs above.
                            if (ticks < 632347704000000000L) {
                                if (ticks < 630896184000000000L) {
                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                                }
                                if (ticks < 631083672000000000L) {
                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                                }
                                if (ticks < 631210680000000000L) {
                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                                }
                                if (ticks < 631398168000000000L) {
                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                                }
                                if (ticks < 631531224000000000L) {
                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                                }
                                if (ticks < 631712664000000000L) {
                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                                }
                                if (ticks < 631845720000000000L) {
                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                                }
                                if (ticks < 632027160000000000L) {
                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                                }
                                if (ticks < 632160216000000000L) {
                                    return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                                }
                                else {
                                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                                }
                            }
                            else {
                                if (ticks < 633920184000000000L) {
                                    if (ticks < 632474712000000000L) {
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                                    }
                                    if (ticks < 632662200000000000L) {
                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                                    }
                                    if (ticks < 632789208000000000L) {
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                                    }
                                    if (ticks < 632976696000000000L) {
                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                                    }
                                    if (ticks < 633103704000000000L) {
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                                    }
                                    if (ticks < 633291192000000000L) {
                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                                    }
                                    if (ticks < 633424248000000000L) {
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                                    }
                                    if (ticks < 633605688000000000L) {
                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                                    }
                                    if (ticks < 633738744000000000L) {
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                                    }
                                    else {
                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                                    }
                                }
                                else {
                                    // Last run of change points. Every instant at or after
                                    // 634,555,224,000,000,000 falls through to the final else.
                                    if (ticks < 634053240000000000L) {
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                                    }
                                    if (ticks < 634240728000000000L) {
                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                                    }
                                    if (ticks < 634367736000000000L) {
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                                    }
                                    if (ticks < 634555224000000000L) {
                                        return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                                    }
                                    else {
                                        // Open-ended tail: every later instant gets 4 h, even
                                        // though the UTC list holds two more entries, which keep
                                        // the same 14,400 s. Near DateTime.MaxValue the sum passes
                                        // the largest valid tick count, and the DateTime
                                        // constructor throws ArgumentOutOfRangeException. At the
                                        // low end nothing can underflow, because every offset
                                        // added is positive.
                                        return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps wall-clock time to UTC by subtracting the offset in force at that local time.
        /// local.Kind is never read. The bounds here are the UTC change points shifted into local
        /// time, so they are not the same values as in UtcToLocal. The result is always
        /// DateTimeKind.Utc, and one below zero ticks is clamped to DateTime.MinValue.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            var ticks = local.Ticks;
            // Local bounds come in two kinds. The UTC change point plus the offset in force after
            // it ends the times that exist only under the earlier offset. After a step back, the
            // change point plus the earlier offset ends the repeated hour. Consecutive branches
            // with the same subtraction are either such a repeated hour or a change of name only.
            if (ticks < 625694076000000000L) {
                // This first range uses the LMT offset. Its bound is the first UTC change point
                // plus 3 h, not plus 10,680 s. So local ticks from 606,944,448,000,000,000 to
                // 606,944,449,200,000,000, two minutes that UtcToLocal never produces, are still
                // converted with LMT. Math.Max is needed only here, because every later branch
                // starts far above the amount it subtracts.
                if (ticks < 606944449200000000L) {
                    return new DateTime(Math.Max(ticks - 106800000000L, 0L), DateTimeKind.Utc);
                }
                if (ticks < 617304708000000000L) {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                if (ticks < 624905316000000000L) {
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                }
                // The 5 h range ends here, at the UTC change point 625,063,212,000,000,000 plus
                // the new 4 h offset. The next hour of wall-clock time occurs twice.
                if (ticks < 625063356000000000L) {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
                // This covers the repeated hour from the change point plus 4 h to the change point
                // plus 5 h. It subtracts 5 h, so a repeated time resolves to its first occurrence.
                // Local 625,063,374,000,000,000 gives 625,063,194,000,000,000, just before the
                // change, and UtcToLocal maps that back to the input. The other matching instant,
                // 625,063,230,000,000,000, is never returned.
                if (ticks < 625063392000000000L) {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
                // Forward step at UTC 625,220,496,000,000,000 from 4 h to 5 h; this bound is that
                // point plus 5 h. Local 625,220,658,000,000,000 lies in the hour UtcToLocal never
                // produces. It takes the 4 h subtraction and gives 625,220,514,000,000,000, which
                // UtcToLocal turns back into 625,220,694,000,000,000, one hour later than the
                // input.
                if (ticks < 625220676000000000L) {
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625378716000000000L) {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625378752000000000L) {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625536036000000000L) {
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                }
                else {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
            }
            else {
                // Pivot at 626,638,572,000,000,000. That is the change point
                // 626,638,392,000,000,000 plus 5 h, the first branch after that change's repeated
                // hour.
                if (ticks < 626638572000000000L) {
                    if (ticks < 625694112000000000L) {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 625852260000000000L) {
                        return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 626009544000000000L) {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 626009580000000000L) {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 626166828000000000L) {
                        return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 626324040000000000L) {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 626324076000000000L) {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 626481324000000000L) {
                        return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                    }
                    else {
                        return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                    }
                }
                else {
                    if (ticks < 627739308000000000L) {
                        if (ticks < 626795820000000000L) {
                            return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                        }
                        if (ticks < 626953032000000000L) {
                            return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                        }
                        if (ticks < 626953068000000000L) {
                            return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                        }
                        if (ticks < 627110316000000000L) {
                            return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                        }
                        if (ticks < 627267528000000000L) {
                            return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                        }
                        if (ticks < 627267564000000000L) {
                            return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                        }
                        if (ticks < 627424812000000000L) {
                            return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                        }
                        if (ticks < 627582024000000000L) {
                            return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                        }
                        if (ticks < 627582060000000000L) {
                            return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                        }
                        else {
                            return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                        }
                    }
                    else {
                        if (ticks < 628688844000000000L) {
                            if (ticks < 627902568000000000L) {
                                return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                            }
                            if (ticks < 627902604000000000L) {
                                return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                            }
                            if (ticks < 628059816000000000L) {
                                return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                            }
                            if (ticks < 628211808000000000L) {
                                return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                            }
                            // Around UTC 628,216,956,000,000,000 the offset falls from 4 h to 3 h.
                            // The bounds here are that point plus 3 h (628,217,064,000,000,000)
                            // and plus 4 h (628,217,100,000,000,000). The two 4 h ranges before
                            // them end at changes of name only. The next branch covers the
                            // repeated hour and, as at every step back, subtracts the earlier 4 h.
                            if (ticks < 628217064000000000L) {
                                return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                            }
                            if (ticks < 628217100000000000L) {
                                return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                            }
                            if (ticks < 628374240000000000L) {
                                return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                            }
                            if (ticks < 628531416000000000L) {
                                return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                            }
                            if (ticks < 628531452000000000L) {
                                return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                            }
                            else {
                                // 3 h applies until the next forward step. Offsets alternate
                                // between 4 h and 3 h from here, and each step back again gets two
                                // bounds one hour apart, both subtracting 4 h.
                                return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                            }
                        }
                        else {
                            if (ticks < 630134280000000000L) {
                                if (ticks < 628846056000000000L) {
                                    return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                                }
                                if (ticks < 628846092000000000L) {
                                    return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                                }
                                if (ticks < 629003340000000000L) {
                                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                                }
                                if (ticks < 629160552000000000L) {
                                    return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                                }
                                if (ticks < 629160588000000000L) {
                                    return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                                }
                                if (ticks < 629317836000000000L) {
                                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                                }
                                if (ticks < 629475084000000000L) {
                                    return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                                }
                                // Three ranges subtracting 4 h follow with no repeated-hour
                                // branch. The bounds 629,475,084,000,000,000 and
                                // 629,876,736,000,000,000 are UTC points plus 4 h where the offset
                                // stays 4 h. The bound 629,952,876,000,000,000 is a forward step
                                // to 5 h, shifted by the new 5 h.
                                if (ticks < 629876736000000000L) {
                                    return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                                }
                                if (ticks < 629952876000000000L) {
                                    return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                                }
                                else {
                                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                }
                            }
                            else {
                                if (ticks < 631083852000000000L) {
                                    if (ticks < 630134316000000000L) {
                                        return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                    }
                                    if (ticks < 630267372000000000L) {
                                        return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                                    }
                                    if (ticks < 630448776000000000L) {
                                        return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                    }
                                    if (ticks < 630448812000000000L) {
                                        return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                    }
                                    if (ticks < 630581868000000000L) {
                                        return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                                    }
                                    if (ticks < 630769320000000000L) {
                                        return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                    }
                                    if (ticks < 630769356000000000L) {
                                        return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                    }
                                    if (ticks < 630896364000000000L) {
                                        return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                                    }
                                    else {
                                        return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                    }
                                }
                                else {
                                    // Pivot at 632,160,396,000,000,000. Below it, pairs of 5 h
                                    // branches mark repeated hours and alternate with 4 h ranges,
                                    // as in the earlier runs.
                                    if (ticks < 632160396000000000L) {
                                        if (ticks < 631210860000000000L) {
                                            return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                                        }
                                        if (ticks < 631398312000000000L) {
                                            return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                        }
                                        if (ticks < 631398348000000000L) {
                                            return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                        }
                                        if (ticks < 631531404000000000L) {
                                            return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                                        }
                                        if (ticks < 631712808000000000L) {
                                            return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                        }
                                        if (ticks < 631712844000000000L) {
                                            return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                        }
                                        if (ticks < 631845900000000000L) {
                                            return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                                        }
                                        if (ticks < 632027304000000000L) {
                                            return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                        }
                                        if (ticks < 632027340000000000L) {
                                            return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                        }
                                        else {
                                            return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                                        }
                                    }
                                    else {
                                        if (ticks < 633291336000000000L) {
                                            if (ticks < 632347848000000000L) {
                                                return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                            }
                                            if (ticks < 632347884000000000L) {
                                                return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                            }
                                            if (ticks < 632474892000000000L) {
                                                return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                                            }
                                            if (ticks < 632662344000000000L) {
                                                return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                            }
                                            if (ticks < 632662380000000000L) {
                                                return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                            }
                                            if (ticks < 632789388000000000L) {
                                                return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                                            }
                                            if (ticks < 632976840000000000L) {
                                                return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                            }
                                            if (ticks < 632976876000000000L) {
                                                return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                            }
                                            if (ticks < 633103884000000000L) {
                                                return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                                            }
                                            else {
                                                return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                            }
                                        }
                                        else {
                                            if (ticks < 634240908000000000L) {
                                                if (ticks < 633291372000000000L) {
                                                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                                }
                                                if (ticks < 633424428000000000L) {
                                                    return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                                                }
                                                if (ticks < 633605832000000000L) {
                                                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                                }
                                                if (ticks < 633605868000000000L) {
                                                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                                }
                                                if (ticks < 633738924000000000L) {
                                                    return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                                                }
                                                if (ticks < 633920328000000000L) {
                                                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                                }
                                                if (ticks < 633920364000000000L) {
                                                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                                }
                                                if (ticks < 634053420000000000L) {
                                                    return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                                                }
                                                else {
                                                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                                }
                                            }
                                            else {
                                                if (ticks < 634367916000000000L) {
                                                    return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                                                }
                                                if (ticks < 634555368000000000L) {
                                                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                                }
                                                if (ticks < 634555404000000000L) {
                                                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                                                }
                                                else {
                                                    // Tail: every local time after the last repeated
                                                    // hour subtracts 4 h, with no upper bound. Since
                                                    // ticks are already large here, the result stays
                                                    // well above zero.
                                                    return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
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
        /// Returns, as a UTC DateTime, the first change point strictly after current. This chain
        /// holds exactly the UtcToLocal bounds at which the added offset differs on the two sides,
        /// and leaves out the four where only the name changes. It also has its own pivots, because
        /// its runs are shorter. An input equal to a change point gets the next one.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // A value whose Kind is Utc is used as is. Local and Unspecified values are both read
            // as this zone's wall clock and converted first; the cast is needed because LocalToUtc
            // is an explicit interface member. A repeated time searches from its first occurrence,
            // so local 625,063,374,000,000,000 returns 625,063,212,000,000,000, the change that
            // ends that first occurrence.
            if (current.Kind != DateTimeKind.Utc) {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            var ticks = current.Ticks;
            // The first half uses the same pivots as UtcToLocal: 626,009,400,000,000,000 and
            // 627,581,880,000,000,000. After that the pivots differ: 629,317,692,000,000,000,
            // 631,398,168,000,000,000, 632,976,696,000,000,000 and 634,555,224,000,000,000.
            if (ticks < 626009400000000000L) {
                if (ticks < 606944341200000000L) {
                    // Any instant before the first change, including DateTime.MinValue, gets the
                    // first change point.
                    return new DateTime(606944341200000000L, DateTimeKind.Utc);
                }
                if (ticks < 617304564000000000L) {
                    return new DateTime(617304564000000000L, DateTimeKind.Utc);
                }
                if (ticks < 624905136000000000L) {
                    return new DateTime(624905136000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625063212000000000L) {
                    return new DateTime(625063212000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625220496000000000L) {
                    return new DateTime(625220496000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625378572000000000L) {
                    return new DateTime(625378572000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625535856000000000L) {
                    return new DateTime(625535856000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625693932000000000L) {
                    return new DateTime(625693932000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625852080000000000L) {
                    return new DateTime(625852080000000000L, DateTimeKind.Utc);
                }
                else {
                    // Reached only for instants in [625,852,080,000,000,000,
                    // 626,009,400,000,000,000), so the returned value equals the outer pivot.
                    return new DateTime(626009400000000000L, DateTimeKind.Utc);
                }
            }
            else {
                if (ticks < 627581880000000000L) {
                    if (ticks < 626166648000000000L) {
                        return new DateTime(626166648000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 626323896000000000L) {
                        return new DateTime(626323896000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 626481144000000000L) {
                        return new DateTime(626481144000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 626638392000000000L) {
                        return new DateTime(626638392000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 626795640000000000L) {
                        return new DateTime(626795640000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 626952888000000000L) {
                        return new DateTime(626952888000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 627110136000000000L) {
                        return new DateTime(627110136000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 627267384000000000L) {
                        return new DateTime(627267384000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 627424632000000000L) {
                        return new DateTime(627424632000000000L, DateTimeKind.Utc);
                    }
                    else {
                        return new DateTime(627581880000000000L, DateTimeKind.Utc);
                    }
                }
                else {
                    if (ticks < 629317692000000000L) {
                        if (ticks < 627739128000000000L) {
                            return new DateTime(627739128000000000L, DateTimeKind.Utc);
                        }
                        if (ticks < 627902424000000000L) {
                            return new DateTime(627902424000000000L, DateTimeKind.Utc);
                        }
                        // Jumps from 627,902,424,000,000,000 straight to 628,216,956,000,000,000,
                        // because the two UtcToLocal bounds in between keep 4 h. For example,
                        // 628,100,000,000,000,000 gets 628,216,956,000,000,000, where the offset
                        // drops to 3 h.
                        if (ticks < 628216956000000000L) {
                            return new DateTime(628216956000000000L, DateTimeKind.Utc);
                        }
                        if (ticks < 628374096000000000L) {
                            return new DateTime(628374096000000000L, DateTimeKind.Utc);
                        }
                        if (ticks < 628531308000000000L) {
                            return new DateTime(628531308000000000L, DateTimeKind.Utc);
                        }
                        if (ticks < 628688700000000000L) {
                            return new DateTime(628688700000000000L, DateTimeKind.Utc);
                        }
                        if (ticks < 628845948000000000L) {
                            return new DateTime(628845948000000000L, DateTimeKind.Utc);
                        }
                        if (ticks < 629003196000000000L) {
                            return new DateTime(629003196000000000L, DateTimeKind.Utc);
                        }
                        if (ticks < 629160444000000000L) {
                            return new DateTime(629160444000000000L, DateTimeKind.Utc);
                        }
                        else {
                            return new DateTime(629317692000000000L, DateTimeKind.Utc);
                        }
                    }
                    else {
                        if (ticks < 631398168000000000L) {
                            // The same kind of skip happens here. After 629,317,692,000,000,000
                            // the next returned point is 629,952,696,000,000,000, passing over
                            // 629,474,940,000,000,000 and 629,876,592,000,000,000, where the
                            // offset stays 4 h.
                            if (ticks < 629952696000000000L) {
                                return new DateTime(629952696000000000L, DateTimeKind.Utc);
                            }
                            if (ticks < 630134136000000000L) {
                                return new DateTime(630134136000000000L, DateTimeKind.Utc);
                            }
                            if (ticks < 630267192000000000L) {
                                return new DateTime(630267192000000000L, DateTimeKind.Utc);
                            }
                            if (ticks < 630448632000000000L) {
                                return new DateTime(630448632000000000L, DateTimeKind.Utc);
                            }
                            if (ticks < 630581688000000000L) {
                                return new DateTime(630581688000000000L, DateTimeKind.Utc);
                            }
                            if (ticks < 630769176000000000L) {
                                return new DateTime(630769176000000000L, DateTimeKind.Utc);
                            }
                            if (ticks < 630896184000000000L) {
                                return new DateTime(630896184000000000L, DateTimeKind.Utc);
                            }
                            if (ticks < 631083672000000000L) {
                                return new DateTime(631083672000000000L, DateTimeKind.Utc);
                            }
                            if (ticks < 631210680000000000L) {
                                return new DateTime(631210680000000000L, DateTimeKind.Utc);
                            }
                            else {
                                return new DateTime(631398168000000000L, DateTimeKind.Utc);
                            }
                        }
                        else {
                            if (ticks < 632976696000000000L) {
                                if (ticks < 631531224000000000L) {
                                    return new DateTime(631531224000000000L, DateTimeKind.Utc);
                                }
                                if (ticks < 631712664000000000L) {
                                    return new DateTime(631712664000000000L, DateTimeKind.Utc);
                                }
                                if (ticks < 631845720000000000L) {
                                    return new DateTime(631845720000000000L, DateTimeKind.Utc);
                                }
                                if (ticks < 632027160000000000L) {
                                    return new DateTime(632027160000000000L, DateTimeKind.Utc);
                                }
                                if (ticks < 632160216000000000L) {
                                    return new DateTime(632160216000000000L, DateTimeKind.Utc);
                                }
                                if (ticks < 632347704000000000L) {
                                    return new DateTime(632347704000000000L, DateTimeKind.Utc);
                                }
                                if (ticks < 632474712000000000L) {
                                    return new DateTime(632474712000000000L, DateTimeKind.Utc);
                                }
                                if (ticks < 632662200000000000L) {
                                    return new DateTime(632662200000000000L, DateTimeKind.Utc);
                                }
                                if (ticks < 632789208000000000L) {
                                    return new DateTime(632789208000000000L, DateTimeKind.Utc);
                                }
                                else {
                                    return new DateTime(632976696000000000L, DateTimeKind.Utc);
                                }
                            }
                            else {
                                // Last pivot. Instants before 634,555,224,000,000,000, the final
                                // offset change, go through the run below.
                                if (ticks < 634555224000000000L) {
                                    if (ticks < 633103704000000000L) {
                                        return new DateTime(633103704000000000L, DateTimeKind.Utc);
                                    }
                                    if (ticks < 633291192000000000L) {
                                        return new DateTime(633291192000000000L, DateTimeKind.Utc);
                                    }
                                    if (ticks < 633424248000000000L) {
                                        return new DateTime(633424248000000000L, DateTimeKind.Utc);
                                    }
                                    if (ticks < 633605688000000000L) {
                                        return new DateTime(633605688000000000L, DateTimeKind.Utc);
                                    }
                                    if (ticks < 633738744000000000L) {
                                        return new DateTime(633738744000000000L, DateTimeKind.Utc);
                                    }
                                    if (ticks < 633920184000000000L) {
                                        return new DateTime(633920184000000000L, DateTimeKind.Utc);
                                    }
                                    if (ticks < 634053240000000000L) {
                                        return new DateTime(634053240000000000L, DateTimeKind.Utc);
                                    }
                                    if (ticks < 634240728000000000L) {
                                        return new DateTime(634240728000000000L, DateTimeKind.Utc);
                                    }
                                    if (ticks < 634367736000000000L) {
                                        return new DateTime(634367736000000000L, DateTimeKind.Utc);
                                    }
                                    else {
                                        return new DateTime(634555224000000000L, DateTimeKind.Utc);
                                    }
                                }
                                else {
                                    // Every input past the last offset change gets this fixed
                                    // value, including inputs later than the value itself, so for
                                    // those the result is not after current. It matches the last
                                    // entry of the UTC list, after which UtcToLocal still adds 4
                                    // h. So this value marks the end of the table rather than a
                                    // change of offset.
                                    return new DateTime(642814992000000000L, DateTimeKind.Utc);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the cached UTC list and builds it on first use. The outer null test lets every
        /// call after the list exists return without taking the lock.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            if (_utcThresholds == null) {
                lock (_lockUtcObj) {
                    // The second test inside the lock makes a caller that waited on the lock reuse
                    // the list built by the caller that went first, instead of building and
                    // storing a second list.
                    if (_utcThresholds == null) {
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            return _utcThresholds;
        }

        /// <summary>
        /// One lock object per cached field. Instance field initializers run during construction,
        /// so this object exists before any method can use it, even though it is declared below
        /// GetUtcThresholds.
        /// </summary>
        private readonly object _lockUtcObj = new object();

        /// <summary>
        /// Builds the UTC list in ascending time order. Each TimeZoneThreshold pairs a time in
        /// seconds with a list holding one TimeZoneOffset, an offset in seconds plus a name. Once a
        /// time is moved onto the tick scale, its entry's offset is the one UtcToLocal adds just
        /// before that point. The method is static and reads no instance state.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var thrs = new List<ITimeZoneThreshold>();
            var next = new List<ITimeZoneOffset>();

            next.Add(new TimeZoneOffset(10680, "LMT"));
            // Times here and the bounds in UtcToLocal differ only by a fixed shift and a unit.
            // 2,629,746,120 s plus 58,064,688,000 s is 60,694,434,120 s. Times 10,000,000 that
            // gives 606,944,341,200,000,000, UtcToLocal's first bound, before which it adds the
            // 10,680 s shown here.
            ITimeZoneThreshold thr145 = new TimeZoneThreshold(2629746120L, next);
            thrs.Add(thr145);

            // Each entry gets a new offset list, so no two thresholds are handed the same list
            // object.
            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(10800, "YERT-3"));
            thr145 = new TimeZoneThreshold(3665768400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4425825600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            thr145 = new TimeZoneThreshold(4441633200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4457361600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            thr145 = new TimeZoneThreshold(4473169200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4488897600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            thr145 = new TimeZoneThreshold(4504705200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4520520000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            thr145 = new TimeZoneThreshold(4536252000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4551976800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            thr145 = new TimeZoneThreshold(4567701600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4583426400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            thr145 = new TimeZoneThreshold(4599151200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4614876000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            thr145 = new TimeZoneThreshold(4630600800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4646325600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            thr145 = new TimeZoneThreshold(4662050400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4677775200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            thr145 = new TimeZoneThreshold(4693500000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4709224800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            thr145 = new TimeZoneThreshold(4725554400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            // This entry and the next two all carry 14,400 s under three names. So the ends of
            // this entry and the next, 628,059,672,000,000,000 and 628,211,664,000,000,000 in
            // ticks, are not offset changes. UtcToLocal adds 4 h on both sides of them, and
            // GetNextDSTChange skips them.
            thr145 = new TimeZoneThreshold(4741279200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "YERST-4"));
            thr145 = new TimeZoneThreshold(4756478400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMST-4"));
            thr145 = new TimeZoneThreshold(4757007600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(10800, "AMT-3"));
            // First 10,800 s entry after the 14,400 s run. The step back at the previous entry's
            // time is the fall from 4 h to 3 h that LocalToUtc handles with two bounds one hour
            // apart.
            thr145 = new TimeZoneThreshold(4772721600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMST-4"));
            thr145 = new TimeZoneThreshold(4788442800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(10800, "AMT-3"));
            thr145 = new TimeZoneThreshold(4804182000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMST-4"));
            thr145 = new TimeZoneThreshold(4819906800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(10800, "AMT-3"));
            thr145 = new TimeZoneThreshold(4835631600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMST-4"));
            thr145 = new TimeZoneThreshold(4851356400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(10800, "AMT-3"));
            thr145 = new TimeZoneThreshold(4867081200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMST-4"));
            thr145 = new TimeZoneThreshold(4882806000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            // This entry repeats the 14,400 s of the AMST-4 entry before it, and the next entry
            // repeats it again under the same name. So the boundaries at 629,474,940,000,000,000
            // and 629,876,592,000,000,000 ticks leave the offset unchanged.
            thr145 = new TimeZoneThreshold(4922971200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(4930581600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            // 18,000 s returns here. From this entry on, 18,000 s and 14,400 s entries alternate
            // until near the end of the list.
            thr145 = new TimeZoneThreshold(4948725600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(4962031200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(4980175200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(4993480800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5012229600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5024930400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5043679200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5056380000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5075128800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5088434400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5106578400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5119884000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5138028000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5151333600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5170082400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5182783200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5201532000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5214232800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5232981600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5245682400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5264431200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5277736800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5295880800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5309186400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5327330400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5340636000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5359384800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5372085600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5390834400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5403535200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            // Last entry: 14,400 s up to 6,216,811,200 s, which on the tick scale is
            // 642,814,992,000,000,000. That is the fixed value GetNextDSTChange returns at the
            // end. The list has no entry after it, and UtcToLocal keeps adding 4 h.
            thr145 = new TimeZoneThreshold(6216811200L, next);
            thrs.Add(thr145);

            // The ReadOnlyCollection wrapper gives callers a read-only view. thrs is not kept
            // anywhere else, so callers cannot change the number or order of entries.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thrs);
        }

        /// <summary>
        /// Same lazy, double-checked pattern as GetUtcThresholds, but using _lockLocalObj and
        /// _localThresholds.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null) {
                lock (_lockLocalObj) {
                    if (_localThresholds == null) {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }

            return _localThresholds;
        }

        /// <summary>
        /// Lock used only for building _localThresholds. It is separate from _lockUtcObj, so the
        /// two lists can be built at the same time.
        /// </summary>
        private readonly object _lockLocalObj = new object();

        /// <summary>
        /// Builds the wall-clock list from the UTC list's change points, keeping the same order. A
        /// forward step or a name change gives one entry, at the UTC time plus the offset that
        /// follows. A step back gives two: one at the UTC time plus the new offset carrying the old
        /// offset, then one at the UTC time plus the old offset listing both, old first. On the
        /// tick scale these are LocalToUtc's bounds, and LocalToUtc applies the first offset
        /// listed.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var thrs = new List<ITimeZoneThreshold>();
            var next = new List<ITimeZoneOffset>();

            next.Add(new TimeZoneOffset(10680, "LMT"));
            // 2,629,756,920 is the first UTC time plus 10,800 s, the offset that follows LMT, not
            // plus LMT's own 10,680 s. On the tick scale it is LocalToUtc's first bound,
            // 606,944,449,200,000,000.
            ITimeZoneThreshold thr145 = new TimeZoneThreshold(2629756920L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(10800, "YERT-3"));
            thr145 = new TimeZoneThreshold(3665782800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            // Forward step to 5 h. 4,425,843,600 is the UTC time 4,425,825,600 plus the new 18,000
            // s. So the wall-clock hour starting at the UTC time plus 14,400 s, which never
            // occurs, still falls under this 14,400 s entry.
            thr145 = new TimeZoneThreshold(4425843600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            thr145 = new TimeZoneThreshold(4441647600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            // Repeated hour after the step back from 18,000 s to 14,400 s. The previous entry ends
            // at the UTC time 4,441,633,200 plus 14,400 s, and this one at the UTC time plus
            // 18,000 s. Both offsets are listed because each wall time in between occurs once
            // under each. The earlier offset comes first, matching LocalToUtc, which subtracts 5 h
            // there.
            thr145 = new TimeZoneThreshold(4441651200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4457379600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            thr145 = new TimeZoneThreshold(4473183600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4473187200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4488915600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            thr145 = new TimeZoneThreshold(4504719600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4504723200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4520538000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            thr145 = new TimeZoneThreshold(4536266400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4536270000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4551994800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            thr145 = new TimeZoneThreshold(4567716000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4567719600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4583444400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            thr145 = new TimeZoneThreshold(4599165600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4599169200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4614894000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            thr145 = new TimeZoneThreshold(4630615200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4630618800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4646343600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            thr145 = new TimeZoneThreshold(4662064800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4662068400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4677793200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            thr145 = new TimeZoneThreshold(4693514400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4693518000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4709242800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            thr145 = new TimeZoneThreshold(4725568800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "YERST-5"));
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4725572400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "YERT-4"));
            thr145 = new TimeZoneThreshold(4741293600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "YERST-4"));
            thr145 = new TimeZoneThreshold(4756492800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMST-4"));
            thr145 = new TimeZoneThreshold(4757018400L, next);
            thrs.Add(thr145);

            // Step back from 14,400 s to 10,800 s at UTC time 4,757,007,600. The previous entry
            // ends at that time plus 10,800 s, and this two-offset entry at that time plus 14,400
            // s. It is the same one-hour window that LocalToUtc covers from
            // 628,217,064,000,000,000 to 628,217,100,000,000,000 ticks.
            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMST-4"));
            next.Add(new TimeZoneOffset(10800, "AMT-3"));
            thr145 = new TimeZoneThreshold(4757022000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(10800, "AMT-3"));
            thr145 = new TimeZoneThreshold(4772736000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMST-4"));
            thr145 = new TimeZoneThreshold(4788453600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMST-4"));
            next.Add(new TimeZoneOffset(10800, "AMT-3"));
            thr145 = new TimeZoneThreshold(4788457200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(10800, "AMT-3"));
            thr145 = new TimeZoneThreshold(4804196400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMST-4"));
            thr145 = new TimeZoneThreshold(4819917600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMST-4"));
            next.Add(new TimeZoneOffset(10800, "AMT-3"));
            thr145 = new TimeZoneThreshold(4819921200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(10800, "AMT-3"));
            thr145 = new TimeZoneThreshold(4835646000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMST-4"));
            thr145 = new TimeZoneThreshold(4851367200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMST-4"));
            next.Add(new TimeZoneOffset(10800, "AMT-3"));
            thr145 = new TimeZoneThreshold(4851370800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(10800, "AMT-3"));
            thr145 = new TimeZoneThreshold(4867095600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMST-4"));
            thr145 = new TimeZoneThreshold(4882820400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            // Two single-offset AMT-4 entries in a row, since the offset does not step back at
            // either point. The first is 14,400 s after its UTC time because 4 h continues. The
            // second is 18,000 s after its UTC time because the offset then rises to 5 h.
            thr145 = new TimeZoneThreshold(4922985600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(4930599600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(4948740000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(4948743600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(4962049200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(4980189600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(4980193200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(4993498800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5012244000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5012247600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5024948400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5043693600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5043697200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5056398000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5075143200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5075146800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5088452400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5106592800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5106596400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5119902000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5138042400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5138046000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5151351600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5170096800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5170100400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5182801200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5201546400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5201550000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5214250800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5232996000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5232999600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5245700400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5264445600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5264449200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5277754800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5295895200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5295898800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5309204400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5327344800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5327348400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5340654000L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5359399200L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5359402800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5372103600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            thr145 = new TimeZoneThreshold(5390848800L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(18000, "AMST-5"));
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5390852400L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            thr145 = new TimeZoneThreshold(5403549600L, next);
            thrs.Add(thr145);

            next = new List<ITimeZoneOffset>();
            next.Add(new TimeZoneOffset(14400, "AMT-4"));
            // Last wall-clock entry: the UTC list's last time plus 14,400 s. As in that list, no
            // entry follows it.
            thr145 = new TimeZoneThreshold(6216825600L, next);
            thrs.Add(thr145);

            // Same read-only wrapping as the UTC list; GetLocalThresholds stores the result once
            // per instance.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thrs);
        }

        /// <summary>
        /// Exposes one TimeZoneThresholdInfo per converter. It is created on first read by passing
        /// this converter to its constructor, and reused afterwards. It uses the same
        /// double-checked locking as the threshold getters, with its own lock object.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get { 
                if (_infoObj == null) {
                    lock (_lockInfoObj) {
                        // This re-test under the lock makes callers that queued on _lockInfoObj
                        // get the object created by the first caller, rather than replacing it.
                        if (_infoObj == null) {
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                
                return _infoObj;
            }
        }

        /// <summary>
        /// Lock used only by the ThresholdInfo getter. Like the other two lock objects it is
        /// private, so nothing outside this class can lock on it.
        /// </summary>
        private readonly object _lockInfoObj = new object();
    }
}
