/*
 * Converts a UTC DateTime to local wall-clock time by finding which of a hard-coded run of UTC
 * intervals its tick count falls in and subtracting that interval's fixed offset. The two identity
 * properties return constant strings, and UtcToLocal reads nothing but its argument and literal
 * tick values, so there is no setup step and no required call order. The search first tests coarse
 * block limits to pick a block of intervals, then walks that block's ladder of exclusive upper
 * bounds from low to high. Three offsets appear: 283,780,000,000 ticks below the earliest bound,
 * then 288,000,000,000 (8 h) and 252,000,000,000 (7 h), with 8 h applying to everything past the
 * last bound.
 */
namespace DorroRio.TimeZone
{
    internal sealed partial class Converter12 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> _utcThresholds;
        private System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Constant identifier matching the digits in the class name; the getter reads no field and
        /// returns the same literal on every call.
        /// </summary>
        public string TimeZoneId
        {
            get
            {
                return "12";
            }
        }

        /// <summary>
        /// Returns a constant IANA-style zone identifier; nothing in UtcToLocal consults it, so
        /// changing the string alters no conversion result.
        /// </summary>
        public string TimeZoneName
        {
            get
            {
                return "America/Los_Angeles";
            }

        }

        /// <summary>
        /// Finds the UTC interval holding the input and subtracts that interval's offset. Each
        /// bound is an exclusive upper limit tested with &lt;, so a value equal to a bound belongs
        /// to the interval above it. Within a ladder the tests run from smallest to largest and
        /// return on the first match, so bounds must stay strictly ascending; a bound placed out of
        /// order would shadow those after it. Every result carries DateTimeKind.Unspecified, and
        /// since each branch's result lies between zero and the input's tick count, the DateTime
        /// constructor is never given an out-of-range value.
        /// </summary>
        System.DateTime ITimeConverter.UtcToLocal(System.DateTime utc)
        {
            // Only the raw tick count is read and utc.Kind is ignored, so a Local or Unspecified
            // value is converted as if it were UTC; 630000000000000000 ticks gives the same result
            // whatever its Kind.
            long ticks = utc.Ticks;
            // Values below 628556004000000000 enter an outer block split into sub-blocks by
            // further range tests; larger values fall through to nine sibling blocks and a final
            // catch-all. Every bound inside a block must lie between that block's lower and upper
            // limits, or the test holding it would be unreachable or could never match.
            if (ticks < 628556004000000000L)
            {
                // Lowest sub-block, from 0 up to 613782432000000000; its ladder starts with the
                // local-mean-time interval, the one interval whose offset is neither 7 nor 8
                // hours.
                if (ticks < 613782432000000000L)
                {
                    // At the bound 594179568000000000 the offset grows from 283,780,000,000 to
                    // 288,000,000,000 ticks, a jump of 4,220,000,000 ticks (422 s). One tick below
                    // it maps to 594179284219999999, the bound itself to 594179280000000000, so
                    // local values in that 422 s window are produced by two different UTC inputs.
                    if (ticks < 594179568000000000L)
                    {
                        // The local-mean-time offset is 7 h 52 min 58 s = 28,378 s =
                        // 283,780,000,000 ticks at 10,000,000 ticks per second. The later offsets
                        // are smaller, so this is the only branch where an input this close to
                        // MinValue ends up. Subtraction can never push a result past MaxValue. A
                        // result below zero ticks is clamped to DateTime.MinValue.
                        return new System.DateTime(System.Math.Max(ticks - 283780000000L, 0L), System.DateTimeKind.Unspecified);
                    }
                    // The bound 604946304000000000 separates two intervals with the same 8 h
                    // offset, so values on either side of it get the same subtraction; output
                    // jumps only where adjacent offsets differ.
                    if (ticks < 604946304000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 605023272000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    // First 7 h interval, from 605023272000000000 up to 605204676000000000. At its
                    // lower bound local time jumps forward: 605023271999999999 maps to
                    // 605022983999999999 and 605023272000000000 maps to 605023020000000000, so the
                    // 36,000,000,000 ticks of local values between them are never returned.
                    if (ticks < 605204676000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    // The reverse case at 605204676000000000, where local time falls back an hour:
                    // 605204675999999999 maps to 605204423999999999 and 605204676000000000 to
                    // 605204388000000000, so local values in that hour come from two UTC inputs
                    // and cannot be mapped back to one.
                    if (ticks < 605337768000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 605519172000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    // This 8 h interval runs from 605519172000000000 to 612553896000000000,
                    // 7,034,724,000,000,000 ticks, far wider than the alternating intervals around
                    // it, so any input in that span gets the same fixed offset.
                    if (ticks < 612553896000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    // Two adjacent 7 h intervals: the bound 613662012000000000 between them does
                    // not change the offset, so inputs on both sides get 252,000,000,000 ticks
                    // subtracted.
                    if (ticks < 613662012000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 613702116000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }

                    // Values from 613702116000000000 up to the sub-block limit 613782432000000000
                    // take 8 h; the next sub-block also opens with 8 h, so crossing that limit
                    // leaves the offset unchanged.
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }

                // Second sub-block, 613782432000000000 up to 616091112000000000; it is reached
                // only after the lower sub-block's test has failed, so its ladder needs no
                // lower-bound check of its own.
                if (ticks < 616091112000000000L)
                {
                    // This interval and the next share the 8 h offset, so the split at
                    // 614413152000000000 leaves outputs unchanged; the first offset change in this
                    // sub-block comes at 614476296000000000.
                    if (ticks < 614413152000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 614476296000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 614729412000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 615147624000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 615274596000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 615462120000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 615595140000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 615776616000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 615909636000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }

                    // Fall-through from 615909636000000000 up to the sub-block limit takes 8 h;
                    // the following sub-block opens with a 7 h interval, so at 616091112000000000
                    // local time jumps forward an hour.
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }

                // Third sub-block, 616091112000000000 up to 617669640000000000, alternating 7 h
                // and 8 h. Trace for 617000000000000000: it fails the tests up to
                // 616853124000000000, passes 617040648000000000, and returns 617000000000000000
                // minus 288,000,000,000, which is 616999712000000000.
                if (ticks < 617669640000000000L)
                {
                    if (ticks < 616224132000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 616405608000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 616538628000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 616720104000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 616853124000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 617040648000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 617173668000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 617355144000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 617488164000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }

                    // Closes the third sub-block with 8 h; the fourth opens with 7 h at
                    // 617669640000000000, another one-hour forward jump across a sub-block limit.
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }

                // Fourth sub-block, 617669640000000000 up to 619248168000000000, laid out like the
                // third: strictly alternating offsets starting with 7 h and ending with an 8 h
                // fall-through.
                if (ticks < 619248168000000000L)
                {
                    if (ticks < 617802660000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 617984136000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 618117156000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 618298632000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 618431652000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 618619176000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 618746148000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 618933672000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 619090884000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }

                    // Same hand-off as at the end of the previous sub-block: 8 h up to
                    // 619248168000000000, then 7 h at the start of the next one.
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }

                // Fifth sub-block, 619248168000000000 up to 620669412000000000; unlike its
                // neighbours it does not alternate strictly near its end.
                if (ticks < 620669412000000000L)
                {
                    if (ticks < 619405380000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 619562664000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 619719876000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 619877160000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 620040420000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 620191656000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 620354916000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    // Two consecutive 8 h intervals, bounded by 620409312000000000 and
                    // 620512200000000000; the offset changes at 620512200000000000, where 7 h
                    // resumes and lasts to the sub-block limit.
                    if (ticks < 620409312000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 620512200000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }

                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }

                // Sixth sub-block, 620669412000000000 up to 622247940000000000. It opens with 8 h
                // right after the previous sub-block's closing 7 h interval, so 620669411999999999
                // maps to 620669159999999999 and 620669412000000000 to 620669124000000000.
                if (ticks < 622247940000000000L)
                {
                    if (ticks < 620826696000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 620983908000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 621141192000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 621298404000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 621455688000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 621612900000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 621770184000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 621933444000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 622090728000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }

                    // Closing 7 h interval; the next sub-block starts with 8 h at
                    // 622247940000000000, so local time falls back an hour across this limit.
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }

                // Seventh sub-block, 622247940000000000 up to 623826468000000000.
                if (ticks < 623826468000000000L)
                {
                    if (ticks < 622405224000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 622562436000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    // The 8 h interval from 622562436000000000 to 622622952000000000 spans
                    // 60,516,000,000,000 ticks (1,681 h), much shorter than the 8 h intervals
                    // around it, and the 7 h interval after it runs to 622876932000000000.
                    if (ticks < 622622952000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 622876932000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 622979784000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 623191428000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 623348712000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 623511972000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 623663208000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }

                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }

                // Eighth sub-block, 623826468000000000 up to 625404996000000000, strictly
                // alternating from 8 h to a closing 7 h fall-through.
                if (ticks < 625404996000000000L)
                {
                    if (ticks < 623983752000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 624140964000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 624298248000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 624455460000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 624612744000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 624769956000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 624927240000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 625084452000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 625241736000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }

                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }

                // Ninth sub-block, 625404996000000000 up to 626977476000000000, with the same 8
                // h-first, 7 h-last alternation as the eighth.
                if (ticks < 626977476000000000L)
                {
                    if (ticks < 625556232000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 625719492000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 625876776000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 626033988000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 626191272000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 626348484000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 626505768000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 626662980000000000L)
                    {
                        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                    }
                    if (ticks < 626802120000000000L)
                    {
                        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                    }

                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }

                // Values from 626977476000000000 up to the outer limit 628556004000000000 are
                // matched by this ladder directly, with no sub-block test of their own, because
                // the earlier sub-block tests have already taken everything lower.
                if (ticks < 627116616000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 627298020000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 627431112000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 627612516000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 627745608000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 627927012000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 628066152000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 628241508000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 628380648000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }

                // Final 7 h interval of the outer block. At the outer limit the offset returns to
                // 8 h: 628556003999999999 maps to 628555751999999999 and 628556004000000000 to
                // 628555716000000000, so 36,000,000,000 ticks of local values come from two UTC
                // inputs.
                return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
            }

            // First of nine flat blocks, each holding nine tests plus a fall-through. Trace for
            // 630000000000000000: it fails the outer test, passes this one, fails every test up to
            // 629959176000000000, and returns 630000000000000000 minus 252,000,000,000, which is
            // 629999748000000000.
            if (ticks < 630134532000000000L)
            {
                // Spring-forward case at 628695144000000000: one tick below maps with 8 h to
                // 628694855999999999, the bound itself with 7 h to 628694892000000000, so local
                // values in the 36,000,000,000-tick gap between them never come out.
                if (ticks < 628695144000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 628876548000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 629009640000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 629191044000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 629324136000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 629505540000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 629644680000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 629820036000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 629959176000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }

                return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
            }

            // Block from 630134532000000000 up to 631713060000000000, 1,578,528,000,000,000 ticks
            // (1,827 days) wide, the same as the previous block. A value equal to its lower limit
            // fails the previous block's test, passes the first test here, and gives
            // 630134244000000000.
            if (ticks < 631713060000000000L)
            {
                if (ticks < 630273672000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 630449028000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 630588168000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 630769572000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 630902664000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 631084068000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 631217160000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 631398564000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 631537704000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }

                return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
            }

            // Block from 631713060000000000 to 633297636000000000, 1,834 days wide, seven days
            // wider than both neighbours; block widths vary, so a new bound has to be placed by
            // its value and not by its position in the list.
            if (ticks < 633297636000000000L)
            {
                if (ticks < 631852200000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 632027556000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 632166696000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 632348100000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 632481192000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 632662596000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 632795688000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 632977092000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                // The 8 h interval ending at 633092040000000000 is 114,948,000,000,000 ticks wide.
                // From here to the last block, every bounded 8 h interval is either that width or
                // 108,900,000,000,000, while the earlier 8 h intervals in these flat blocks are
                // 133,092,000,000,000 or 139,140,000,000,000 wide.
                if (ticks < 633092040000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }

                return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
            }

            // Block from 633297636000000000 up to 634876164000000000, back to 1,827 days wide.
            if (ticks < 634876164000000000L)
            {
                if (ticks < 633406536000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 633612132000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 633721032000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 633926628000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 634041576000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 634247172000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 634356072000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 634561668000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 634670568000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }

                return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
            }

            // Block from 634876164000000000 up to 636454692000000000. Trace for
            // 635000000000000000: it fails 634985064000000000, passes 635190660000000000, and so
            // gets 7 h, giving 634999748000000000.
            if (ticks < 636454692000000000L)
            {
                if (ticks < 634985064000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 635190660000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 635299560000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 635505156000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 635614056000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 635819652000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 635934600000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 636140196000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 636249096000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }

                return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
            }

            // Block from 636454692000000000 up to 638033220000000000, with the same pattern of 8 h
            // first and 7 h in the fall-through.
            if (ticks < 638033220000000000L)
            {
                if (ticks < 636563592000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 636769188000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 636878088000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 637083684000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 637192584000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 637398180000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 637513128000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 637718724000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 637827624000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }

                return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
            }

            // Block from 638033220000000000 up to 639611748000000000. Each flat block opens with
            // an 8 h interval that directly follows the previous block's closing 7 h interval, so
            // at every block limit in this section local time falls back an hour.
            if (ticks < 639611748000000000L)
            {
                if (ticks < 638142120000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 638347716000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 638456616000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 638662212000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 638771112000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 638976708000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 639085608000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 639291204000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 639406152000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }

                return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
            }

            // Block from 639611748000000000 up to 641190276000000000. Trace for
            // 640000000000000000: it fails 639720648000000000 and 639926244000000000, passes
            // 640035144000000000, and 8 h gives 639999712000000000.
            if (ticks < 641190276000000000L)
            {
                if (ticks < 639720648000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 639926244000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 640035144000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 640240740000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 640349640000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 640555236000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 640664136000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 640869732000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 640984680000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }

                return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
            }

            // Last block, 641190276000000000 up to 642762756000000000, 1,820 days wide; its
            // fall-through interval starting at 642557160000000000 is the last 7 h span in the
            // table.
            if (ticks < 642762756000000000L)
            {
                if (ticks < 641299176000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 641504772000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 641613672000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 641819268000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 641928168000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 642133764000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 642242664000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 642448260000000000L)
                {
                    return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
                }
                if (ticks < 642557160000000000L)
                {
                    return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
                }

                return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Unspecified);
            }

            // Every value at or above 642762756000000000, up to DateTime.MaxValue, takes the 8 h
            // offset, and no later bound exists. For example, 650000000000000000 maps to
            // 649999712000000000, and MaxValue's 3155378975999999999 ticks map to
            // 3155378687999999999, which is still in range.
            return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Unspecified);
        }
    }
}
