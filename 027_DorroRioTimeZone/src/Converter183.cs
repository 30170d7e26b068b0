/*
 * Converts instants between UTC and the wall-clock time of one zone whose whole offset history is
 * written out as tick comparisons, and exposes the same history as threshold lists. UtcToLocal and
 * GetNextDSTChange walk trees keyed on UTC ticks and share boundary values; LocalToUtc walks a
 * second tree keyed on wall-clock ticks, with extra boundaries around each clock change.
 * GetNextDSTChange first passes any non-UTC input through LocalToUtc. The UTC list, the local list
 * and the ThresholdInfo object are each built on first request under their own lock and then
 * reused, so no call order is required.
 */
#pragma warning disable 1591, 1571, 1573, 419, 1587, 1570
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Time zone time converter for America/Araguaina
    /// </summary>
    internal sealed class Converter183 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        #region Constructors
        /// <summary>
        /// Takes no arguments and sets nothing. The conversion trees need no instance data, and the
        /// three cache fields below start out null and are filled only when first requested.
        /// </summary>
        public Converter183()
        {
        }
        #endregion

        #region ITimeZoneThresholdInfoProvider implementation
        /// <summary>
        /// Guards only the first build of _utcThresholds. Each cache has its own lock object, so
        /// building one list never waits on the build of another.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Null until GetUtcThresholds first runs; from then on it holds the one read-only list
        /// that every caller receives. It is assigned only inside the lock.
        /// </summary>
        private IReadOnlyList<DorroRio.ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Lock object for _localThresholds, used the same way _lockUtcObj is used for the UTC
        /// list.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Null until GetLocalThresholds first runs, then holds the shared read-only list of
        /// wall-clock thresholds built by InitializeLocalThresholds.
        /// </summary>
        private IReadOnlyList<DorroRio.ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Lock object that serialises the one-time creation of _infoObj.
        /// </summary>
        private readonly object _lockInfoObj = new object();
        /// <summary>
        /// Created once by the ThresholdInfo getter, which passes this converter to its
        /// constructor, and returned unchanged on every later read.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Fixed identifier returned as a literal; it carries the same digits as the class name and
        /// does not depend on any threshold data.
        /// </summary>
        public string TimeZoneId { get { return "183"; } }
        /// <summary>
        /// Fixed zone name returned as a literal; it is the same string the class summary gives.
        /// </summary>
        public string TimeZoneName { get { return "America/Araguaina"; } }

        /// <summary>
        /// Maps universal ticks to this zone's wall-clock ticks. It walks a hand-balanced binary
        /// tree of boundaries; each boundary is the first UTC tick of a new offset, so each test is
        /// a strict "&lt;". The Kind of the input is ignored, and the result always has
        /// DateTimeKind.Unspecified. A result below zero ticks is clamped to DateTime.MinValue.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Raw ticks drive every comparison below. Each leaf subtracts the offset's seconds
            // times 10,000,000: 11568 s gives 115680000000 ticks, 10800 s gives 108000000000 and
            // 7200 s gives 72000000000. Because the offsets are negative, subtracting these
            // magnitudes yields wall time that is behind UTC.
            var value = utc.Ticks;
            // Root split: values below 615648492000000000 go to the left subtree, which holds the
            // LMT span and the first four daylight spans; the rest go right. Whatever the path,
            // exactly one leaf runs and returns at once, so no code follows the tree.
            if (value < 615648492000000000)
            {
                // Only this leaf clamps. For value 100000000000, value − 115680000000 is negative,
                // so Math.Max picks 0 and the result is DateTime.MinValue. Every later branch
                // starts at 603683827680000000 ticks or above, so its subtraction cannot go below
                // zero and needs no clamp.
                if (value < 603683827680000000)
                {
                    /* LMT(-11568,0,) UTC */
                    return new DateTime(Math.Max(value - 115680000000, 0L), DateTimeKind.Unspecified);
                }
                else
                {
                    // At 603683827680000000 the shift drops from 11568 s to 10800 s, so the wall
                    // clock jumps 768 s ahead: one tick earlier gives 603683711999999999 local,
                    // while the boundary itself gives 603683719680000000. No UTC input produces a
                    // wall time between those two values.
                    if (value < 609286392000000000)
                    {
                        /* BRT3(-10800,0,) UTC */
                        return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // First daylight span: values in [609286392000000000, 609442344000000000),
                        // 155952000000000 ticks or 15595200 s wide, are shifted by only 7200 s,
                        // one hour less than in the BRT3 spans on either side.
                        if (value < 609442344000000000)
                        {
                            /* BRST2(-7200,3600,D) UTC */
                            return new DateTime(value - 72000000000, DateTimeKind.Unspecified);
                        }
                        else
                        {
                            // Each test puts its boundary behind a strict "<", so a value equal to
                            // 609442344000000000 already fails the daylight test above and lands
                            // in this BRT3 leaf; the boundary tick belongs to the span that starts
                            // there.
                            if (value < 609602220000000000)
                            {
                                /* BRT3(-10800,0,) UTC */
                                return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
                            }
                            else
                            {
                                // Second daylight span, [609602220000000000, 609757704000000000),
                                // 15548400 s wide. For example 609700000000000000 becomes
                                // 609700000000000000 − 72000000000 = 609699928000000000.
                                if (value < 609757704000000000)
                                {
                                    /* BRST2(-7200,3600,D) UTC */
                                    return new DateTime(value - 72000000000, DateTimeKind.Unspecified);
                                }
                                else
                                {
                                    // BRT3 runs from 609757704000000000 to 615017772000000000, a
                                    // stretch of 5260068000000000 ticks with no clock change, so a
                                    // single comparison covers all of it.
                                    if (value < 615017772000000000)
                                    {
                                        /* BRT3(-10800,0,) UTC */
                                        return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        // Daylight until 615135276000000000, 11750400 s after it
                                        // began. LocalToUtc places this change in wall time 7200 s
                                        // earlier, at 615135204000000000, which is that tree's
                                        // root.
                                        if (value < 615135276000000000)
                                        {
                                            /* BRST2(-7200,3600,D) UTC */
                                            return new DateTime(value - 72000000000, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            // BRT3 between the third and fourth daylight spans;
                                            // every value in [615135276000000000,
                                            // 615333132000000000) yields value − 108000000000.
                                            if (value < 615333132000000000)
                                            {
                                                /* BRT3(-10800,0,) UTC */
                                                return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                // Fourth daylight span, 10450800 s wide. The final
                                                // else below covers [615437640000000000,
                                                // 615648492000000000) and ends at the root split, so
                                                // the right subtree resumes exactly where this one
                                                // stops, with no gap or overlap.
                                                if (value < 615437640000000000)
                                                {
                                                    /* BRST2(-7200,3600,D) UTC */
                                                    return new DateTime(value - 72000000000, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    /* BRT3(-10800,0,) UTC */
                                                    return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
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
                // Split of the right half at 620356428000000000: boundaries 615753864000000000
                // through 620144712000000000 are tested on the left, everything later on the
                // right.
                if (value < 620356428000000000)
                {
                    // Leftmost leaf of the right subtree: values from the root 615648492000000000
                    // up to 615753864000000000, 10537200 s, are daylight. Since the root value is
                    // the lower bound here, an input equal to it gets −7200 s.
                    if (value < 615753864000000000)
                    {
                        /* BRST2(-7200,3600,D) UTC */
                        return new DateTime(value - 72000000000, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // BRT3 from 615753864000000000 to 615964716000000000; a value such as
                        // 615800000000000000 becomes 615800000000000000 − 108000000000 =
                        // 615799892000000000.
                        if (value < 615964716000000000)
                        {
                            /* BRT3(-10800,0,) UTC */
                            return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
                        }
                        else
                        {
                            // Daylight span [615964716000000000, 616042440000000000), 7772400 s
                            // wide.
                            if (value < 616042440000000000)
                            {
                                /* BRST2(-7200,3600,D) UTC */
                                return new DateTime(value - 72000000000, DateTimeKind.Unspecified);
                            }
                            else
                            {
                                // The BRT3 span [616042440000000000, 619442316000000000) is
                                // 3399876000000000 ticks, or 339987600 s, wide and contains no
                                // boundary, so one comparison settles the whole span.
                                if (value < 619442316000000000)
                                {
                                    /* BRT3(-10800,0,) UTC */
                                    return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
                                }
                                else
                                {
                                    // Daylight span [619442316000000000, 619513992000000000),
                                    // 7167600 s wide, the shortest so far.
                                    if (value < 619513992000000000)
                                    {
                                        /* BRST2(-7200,3600,D) UTC */
                                        return new DateTime(value - 72000000000, DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        // BRT3 between 619513992000000000 and 619804332000000000;
                                        // results are value − 108000000000 throughout.
                                        if (value < 619804332000000000)
                                        {
                                            /* BRT3(-10800,0,) UTC */
                                            return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            // Daylight span [619804332000000000,
                                            // 619855272000000000), only 5094000 s wide.
                                            if (value < 619855272000000000)
                                            {
                                                /* BRST2(-7200,3600,D) UTC */
                                                return new DateTime(value - 72000000000, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                // BRT3 again from 619855272000000000 to
                                                // 620066988000000000.
                                                if (value < 620066988000000000)
                                                {
                                                    /* BRT3(-10800,0,) UTC */
                                                    return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    // Daylight span [620066988000000000,
                                                    // 620144712000000000), 7772400 s wide. The trailing
                                                    // else gives BRT3 to [620144712000000000,
                                                    // 620356428000000000); its upper bound comes from
                                                    // the enclosing split, not from a test here.
                                                    if (value < 620144712000000000)
                                                    {
                                                        /* BRST2(-7200,3600,D) UTC */
                                                        return new DateTime(value - 72000000000, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        /* BRT3(-10800,0,) UTC */
                                                        return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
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
                    // Splits the later part at 627285708000000000; boundaries below it go through
                    // this left chain, those above through the nested split at 630117036000000000.
                    if (value < 627285708000000000)
                    {
                        // Values from the split 620356428000000000 up to 620460072000000000 are
                        // daylight, 10364400 s; the lower bound is the enclosing test, so this
                        // leaf needs only its upper bound.
                        if (value < 620460072000000000)
                        {
                            /* BRST2(-7200,3600,D) UTC */
                            return new DateTime(value - 72000000000, DateTimeKind.Unspecified);
                        }
                        else
                        {
                            // BRT3 from 620460072000000000 to 620671788000000000.
                            if (value < 620671788000000000)
                            {
                                /* BRT3(-10800,0,) UTC */
                                return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
                            }
                            else
                            {
                                // Daylight span [620671788000000000, 620776296000000000), 10450800
                                // s wide.
                                if (value < 620776296000000000)
                                {
                                    /* BRST2(-7200,3600,D) UTC */
                                    return new DateTime(value - 72000000000, DateTimeKind.Unspecified);
                                }
                                else
                                {
                                    // A long BRT3 span, [620776296000000000, 626353452000000000),
                                    // 5577156000000000 ticks wide with no boundary inside it.
                                    if (value < 626353452000000000)
                                    {
                                        /* BRT3(-10800,0,) UTC */
                                        return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        // Daylight span [626353452000000000, 626468328000000000),
                                        // 11487600 s wide.
                                        if (value < 626468328000000000)
                                        {
                                            /* BRST2(-7200,3600,D) UTC */
                                            return new DateTime(value - 72000000000, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            // BRT3 from 626468328000000000 to 626661900000000000.
                                            if (value < 626661900000000000)
                                            {
                                                /* BRT3(-10800,0,) UTC */
                                                return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                // Daylight span [626661900000000000,
                                                // 626758632000000000), 9673200 s wide.
                                                if (value < 626758632000000000)
                                                {
                                                    /* BRST2(-7200,3600,D) UTC */
                                                    return new DateTime(value - 72000000000, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    // BRT3 from 626758632000000000 to
                                                    // 626977260000000000.
                                                    if (value < 626977260000000000)
                                                    {
                                                        /* BRT3(-10800,0,) UTC */
                                                        return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        // Daylight span [626977260000000000,
                                                        // 627067944000000000), 9068400 s. The else yields
                                                        // BRT3 up to the enclosing split 627285708000000000.
                                                        if (value < 627067944000000000)
                                                        {
                                                            /* BRST2(-7200,3600,D) UTC */
                                                            return new DateTime(value - 72000000000, DateTimeKind.Unspecified);
                                                        }
                                                        else
                                                        {
                                                            /* BRT3(-10800,0,) UTC */
                                                            return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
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
                        // Splits at 630117036000000000. The GetNextDSTChange tree splits this same
                        // region at 630436716000000000 instead, so the two trees share boundary
                        // values but not their shape; a change to one boundary has to be made in
                        // both.
                        if (value < 630117036000000000)
                        {
                            // Values from 627285708000000000 to 627376392000000000 are daylight,
                            // 9068400 s, the same width as the previous daylight span.
                            if (value < 627376392000000000)
                            {
                                /* BRST2(-7200,3600,D) UTC */
                                return new DateTime(value - 72000000000, DateTimeKind.Unspecified);
                            }
                            else
                            {
                                // BRT3 from 627376392000000000 to 627600204000000000.
                                if (value < 627600204000000000)
                                {
                                    /* BRT3(-10800,0,) UTC */
                                    return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
                                }
                                else
                                {
                                    // Daylight span [627600204000000000, 627702984000000000),
                                    // 10278000 s wide.
                                    if (value < 627702984000000000)
                                    {
                                        /* BRST2(-7200,3600,D) UTC */
                                        return new DateTime(value - 72000000000, DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        // Values below 627891372000000000, between it and
                                        // 629466444000000000, and from there up to
                                        // 629493228000000000 all get the same −10800 s shift.
                                        // These boundaries line up with UTC threshold entries
                                        // 4724449200 and 4881956400, which both hold BRT3, as does
                                        // the entry after them.
                                        if (value < 627891372000000000)
                                        {
                                            /* BRT3(-10800,0,) UTC */
                                            return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            // Both sides of 629466444000000000 return value −
                                            // 108000000000, so this test leaves the result
                                            // unchanged; it keeps the tree aligned with the
                                            // threshold list.
                                            if (value < 629466444000000000)
                                            {
                                                /* BRT3(-10800,0,) UTC */
                                                return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                // The shift changes again only at
                                                // 629493228000000000, where value − 108000000000
                                                // gives way to value − 72000000000.
                                                if (value < 629493228000000000)
                                                {
                                                    /* BRT3(-10800,0,) UTC */
                                                    return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    // Daylight span [629493228000000000,
                                                    // 629596008000000000), 10278000 s wide.
                                                    if (value < 629596008000000000)
                                                    {
                                                        /* BRST2(-7200,3600,D) UTC */
                                                        return new DateTime(value - 72000000000, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        // BRT3 from 629596008000000000 to
                                                        // 629801676000000000.
                                                        if (value < 629801676000000000)
                                                        {
                                                            /* BRT3(-10800,0,) UTC */
                                                            return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
                                                        }
                                                        else
                                                        {
                                                            // Daylight span [629801676000000000,
                                                            // 629916552000000000), 11487600 s. The else gives
                                                            // BRT3 up to the enclosing split 630117036000000000.
                                                            if (value < 629916552000000000)
                                                            {
                                                                /* BRST2(-7200,3600,D) UTC */
                                                                return new DateTime(value - 72000000000, DateTimeKind.Unspecified);
                                                            }
                                                            else
                                                            {
                                                                /* BRT3(-10800,0,) UTC */
                                                                return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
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
                            // Splits at 631718892000000000; the left chain holds four more
                            // daylight spans, the right part the last ones.
                            if (value < 631718892000000000)
                            {
                                // Values from 630117036000000000 to 630243144000000000 are
                                // daylight, 12610800 s.
                                if (value < 630243144000000000)
                                {
                                    /* BRST2(-7200,3600,D) UTC */
                                    return new DateTime(value - 72000000000, DateTimeKind.Unspecified);
                                }
                                else
                                {
                                    // BRT3 from 630243144000000000 to 630436716000000000.
                                    if (value < 630436716000000000)
                                    {
                                        /* BRT3(-10800,0,) UTC */
                                        return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        // Daylight span [630436716000000000, 630551592000000000),
                                        // 11487600 s.
                                        if (value < 630551592000000000)
                                        {
                                            /* BRST2(-7200,3600,D) UTC */
                                            return new DateTime(value - 72000000000, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            // BRT3 from 630551592000000000 to 630745164000000000.
                                            if (value < 630745164000000000)
                                            {
                                                /* BRT3(-10800,0,) UTC */
                                                return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                // Daylight span [630745164000000000,
                                                // 630872136000000000), 12697200 s, the widest in
                                                // this tree.
                                                if (value < 630872136000000000)
                                                {
                                                    /* BRST2(-7200,3600,D) UTC */
                                                    return new DateTime(value - 72000000000, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    // BRT3 from 630872136000000000 to
                                                    // 631065708000000000.
                                                    if (value < 631065708000000000)
                                                    {
                                                        /* BRT3(-10800,0,) UTC */
                                                        return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        // Daylight span [631065708000000000,
                                                        // 631180584000000000), 11487600 s.
                                                        if (value < 631180584000000000)
                                                        {
                                                            /* BRST2(-7200,3600,D) UTC */
                                                            return new DateTime(value - 72000000000, DateTimeKind.Unspecified);
                                                        }
                                                        else
                                                        {
                                                            // BRT3 from 631180584000000000 to
                                                            // 631386252000000000.
                                                            if (value < 631386252000000000)
                                                            {
                                                                /* BRT3(-10800,0,) UTC */
                                                                return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
                                                            }
                                                            else
                                                            {
                                                                // Daylight span [631386252000000000,
                                                                // 631495080000000000), 10882800 s; the else gives
                                                                // BRT3 up to the enclosing split 631718892000000000.
                                                                if (value < 631495080000000000)
                                                                {
                                                                    /* BRST2(-7200,3600,D) UTC */
                                                                    return new DateTime(value - 72000000000, DateTimeKind.Unspecified);
                                                                }
                                                                else
                                                                {
                                                                    /* BRT3(-10800,0,) UTC */
                                                                    return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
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
                                // Values from 631718892000000000 to 631809576000000000 are
                                // daylight, 9068400 s.
                                if (value < 631809576000000000)
                                {
                                    /* BRST2(-7200,3600,D) UTC */
                                    return new DateTime(value - 72000000000, DateTimeKind.Unspecified);
                                }
                                else
                                {
                                    // Another boundary with BRT3 on both sides: from
                                    // 631809576000000000 up to 634863852000000000 the result stays
                                    // value − 108000000000. It matches UTC entries 5135281200 and
                                    // 5421697200, both holding −10800.
                                    if (value < 631999692000000000)
                                    {
                                        /* BRT3(-10800,0,) UTC */
                                        return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        // BRT3 continues to 634863852000000000, where the last
                                        // daylight span begins.
                                        if (value < 634863852000000000)
                                        {
                                            /* BRT3(-10800,0,) UTC */
                                            return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            // Final daylight span [634863852000000000,
                                            // 634966632000000000), 10278000 s. After it the else
                                            // returns value − 108000000000 for every later value
                                            // up to DateTime.MaxValue, since no further test
                                            // exists.
                                            if (value < 634966632000000000)
                                            {
                                                /* BRST2(-7200,3600,D) UTC */
                                                return new DateTime(value - 72000000000, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                /* BRT3(-10800,0,) UTC */
                                                return new DateTime(value - 108000000000, DateTimeKind.Unspecified);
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
        /// Maps this zone's wall-clock ticks to UTC by adding the offset's magnitude back; the
        /// input Kind is ignored and the result is marked Utc. Boundaries are the UTC boundaries
        /// moved into wall time: 7200 s earlier where BRT3 turns into daylight, and usually a pair
        /// 10800 s and 7200 s earlier where daylight turns back. Nothing is clamped, so a local
        /// value within 108000000000 ticks of DateTime.MaxValue makes the DateTime constructor
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Read as wall-clock ticks of this zone whatever Kind the input carries; a value
            // already marked Utc is still shifted.
            var value = local.Ticks;
            // Root split at 615135204000000000, the UTC change 615135276000000000 minus 7200 s.
            // This fall-back change has no separate test 10800 s earlier: everything just below
            // the root ends in a daylight leaf, so the repeated hour needs no boundary of its own.
            if (value < 615135204000000000)
            {
                // LMT span: adding 115680000000 undoes UtcToLocal's shift, so local
                // 603683684320000000 becomes 603683800000000000, which UtcToLocal maps straight
                // back. The boundary is the UTC change minus 10800 s, the offset that follows, so
                // the 768 s of wall time that no UTC instant produces, [603683712000000000,
                // 603683719680000000), still use LMT.
                if (value < 603683719680000000)
                {
                    /* LMT(-11568,0,) UTC */
                    return new DateTime(value + 115680000000, DateTimeKind.Utc);
                }
                else
                {
                    // Spring-forward boundary, the UTC change 609286392000000000 minus 7200 s.
                    // Wall times from 609286284000000000 up to it never occur but still add 10800
                    // s: 609286300000000000 becomes 609286408000000000, past the change, and
                    // UtcToLocal turns that into 609286336000000000, one hour later than the
                    // input.
                    if (value < 609286320000000000)
                    {
                        /* BRT3(-10800,0,) UTC */
                        return new DateTime(value + 108000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Start of the repeated hour: 609442236000000000 is the UTC change
                        // 609442344000000000 minus 10800 s. Wall times below it occur only once,
                        // under the daylight offset.
                        if (value < 609442236000000000)
                        {
                            /* BRST2(-7200,3600,D) UTC */
                            return new DateTime(value + 72000000000, DateTimeKind.Utc);
                        }
                        else
                        {
                            // Repeated hour [609442236000000000, 609442272000000000): each wall
                            // time here occurs twice, and this leaf picks the daylight reading.
                            // Local 609442250000000000 gives 609442322000000000, just before the
                            // change; the other reading, 609442358000000000, is never returned.
                            // Both sides of the test add 7200 s, so the split only marks where the
                            // ambiguity begins.
                            if (value < 609442272000000000)
                            {
                                /* BRST2(-7200,3600,D) UTC */
                                return new DateTime(value + 72000000000, DateTimeKind.Utc);
                            }
                            else
                            {
                                // Back on BRT3 from 609442272000000000 until 609602148000000000,
                                // the next spring-forward change 609602220000000000 minus 7200 s.
                                if (value < 609602148000000000)
                                {
                                    /* BRT3(-10800,0,) UTC */
                                    return new DateTime(value + 108000000000, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // Unambiguous daylight up to 609757596000000000, the fall-back
                                    // change 609757704000000000 minus 10800 s.
                                    if (value < 609757596000000000)
                                    {
                                        /* BRST2(-7200,3600,D) UTC */
                                        return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // Repeated hour of that change, ending 609757632000000000,
                                        // the same instant minus 7200 s; it also takes the
                                        // daylight reading.
                                        if (value < 609757632000000000)
                                        {
                                            /* BRST2(-7200,3600,D) UTC */
                                            return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // BRT3 up to 615017700000000000, the spring-forward
                                            // change 615017772000000000 minus 7200 s. The else
                                            // gives daylight to [615017700000000000,
                                            // 615135204000000000), which runs up to the root and
                                            // includes the repeated hour of the next change.
                                            if (value < 615017700000000000)
                                            {
                                                /* BRT3(-10800,0,) UTC */
                                                return new DateTime(value + 108000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                /* BRST2(-7200,3600,D) UTC */
                                                return new DateTime(value + 72000000000, DateTimeKind.Utc);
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
                // Right subtree split at 619442244000000000, the spring-forward change
                // 619442316000000000 minus 7200 s that ends the long BRT3 span.
                if (value < 619442244000000000)
                {
                    // Values from the root up to 615333060000000000 add 10800 s. The repeated hour
                    // of the change at the root, [615135168000000000, 615135204000000000), lies
                    // left of the root and so reads as daylight.
                    if (value < 615333060000000000)
                    {
                        /* BRT3(-10800,0,) UTC */
                        return new DateTime(value + 108000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Unambiguous daylight up to 615437532000000000, the fall-back change
                        // 615437640000000000 minus 10800 s.
                        if (value < 615437532000000000)
                        {
                            /* BRST2(-7200,3600,D) UTC */
                            return new DateTime(value + 72000000000, DateTimeKind.Utc);
                        }
                        else
                        {
                            // Repeated hour [615437532000000000, 615437568000000000), resolved to
                            // daylight like every other repeated hour in this tree.
                            if (value < 615437568000000000)
                            {
                                /* BRST2(-7200,3600,D) UTC */
                                return new DateTime(value + 72000000000, DateTimeKind.Utc);
                            }
                            else
                            {
                                // Spring-forward point 615648420000000000 is UtcToLocal's root
                                // split, 615648492000000000, minus 7200 s.
                                if (value < 615648420000000000)
                                {
                                    /* BRT3(-10800,0,) UTC */
                                    return new DateTime(value + 108000000000, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // Daylight up to 615753756000000000, the fall-back change
                                    // 615753864000000000 minus 10800 s; the repeated hour that
                                    // follows ends at 615753792000000000.
                                    if (value < 615753756000000000)
                                    {
                                        /* BRST2(-7200,3600,D) UTC */
                                        return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (value < 615753792000000000)
                                        {
                                            /* BRST2(-7200,3600,D) UTC */
                                            return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // BRT3 up to 615964644000000000, the change
                                            // 615964716000000000 minus 7200 s.
                                            if (value < 615964644000000000)
                                            {
                                                /* BRT3(-10800,0,) UTC */
                                                return new DateTime(value + 108000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // 616042332000000000 and the next test's
                                                // 616042368000000000 are the change
                                                // 616042440000000000 minus 10800 s and minus 7200 s;
                                                // both halves add 7200 s.
                                                if (value < 616042332000000000)
                                                {
                                                    /* BRST2(-7200,3600,D) UTC */
                                                    return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // After the repeated hour comes BRT3 for the long
                                                    // span up to the enclosing split 619442244000000000.
                                                    if (value < 616042368000000000)
                                                    {
                                                        /* BRST2(-7200,3600,D) UTC */
                                                        return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        /* BRT3(-10800,0,) UTC */
                                                        return new DateTime(value + 108000000000, DateTimeKind.Utc);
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
                    // Split at 620459964000000000, where the repeated hour of the fall-back change
                    // 620460072000000000 begins; the daylight leaf just inside the right half,
                    // below 620460000000000000, covers that hour.
                    if (value < 620459964000000000)
                    {
                        // 619513884000000000 and 619513920000000000 bracket the repeated hour of
                        // the change 619513992000000000.
                        if (value < 619513884000000000)
                        {
                            /* BRST2(-7200,3600,D) UTC */
                            return new DateTime(value + 72000000000, DateTimeKind.Utc);
                        }
                        else
                        {
                            if (value < 619513920000000000)
                            {
                                /* BRST2(-7200,3600,D) UTC */
                                return new DateTime(value + 72000000000, DateTimeKind.Utc);
                            }
                            else
                            {
                                // BRT3 up to 619804260000000000, the change 619804332000000000
                                // minus 7200 s.
                                if (value < 619804260000000000)
                                {
                                    /* BRT3(-10800,0,) UTC */
                                    return new DateTime(value + 108000000000, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // Pair 619855164000000000 and 619855200000000000 for the
                                    // change 619855272000000000; both branches add 7200 s.
                                    if (value < 619855164000000000)
                                    {
                                        /* BRST2(-7200,3600,D) UTC */
                                        return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (value < 619855200000000000)
                                        {
                                            /* BRST2(-7200,3600,D) UTC */
                                            return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // BRT3 up to 620066916000000000, the change
                                            // 620066988000000000 minus 7200 s.
                                            if (value < 620066916000000000)
                                            {
                                                /* BRT3(-10800,0,) UTC */
                                                return new DateTime(value + 108000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Pair 620144604000000000 and 620144640000000000 for
                                                // the change 620144712000000000.
                                                if (value < 620144604000000000)
                                                {
                                                    /* BRST2(-7200,3600,D) UTC */
                                                    return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (value < 620144640000000000)
                                                    {
                                                        /* BRST2(-7200,3600,D) UTC */
                                                        return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // BRT3 up to 620356356000000000, the change
                                                        // 620356428000000000 minus 7200 s; the else gives
                                                        // daylight up to the enclosing split.
                                                        if (value < 620356356000000000)
                                                        {
                                                            /* BRT3(-10800,0,) UTC */
                                                            return new DateTime(value + 108000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            /* BRST2(-7200,3600,D) UTC */
                                                            return new DateTime(value + 72000000000, DateTimeKind.Utc);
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
                        // Split at 626758560000000000, the fall-back change 626758632000000000
                        // minus 7200 s. As at the root, no test sits 10800 s earlier; the daylight
                        // leaf below covers that repeated hour too.
                        if (value < 626758560000000000)
                        {
                            if (value < 620460000000000000)
                            {
                                /* BRST2(-7200,3600,D) UTC */
                                return new DateTime(value + 72000000000, DateTimeKind.Utc);
                            }
                            else
                            {
                                // BRT3 up to 620671716000000000, the change 620671788000000000
                                // minus 7200 s.
                                if (value < 620671716000000000)
                                {
                                    /* BRT3(-10800,0,) UTC */
                                    return new DateTime(value + 108000000000, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // Pair 620776188000000000 and 620776224000000000 for the
                                    // change 620776296000000000.
                                    if (value < 620776188000000000)
                                    {
                                        /* BRST2(-7200,3600,D) UTC */
                                        return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (value < 620776224000000000)
                                        {
                                            /* BRST2(-7200,3600,D) UTC */
                                            return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // BRT3 across the long span up to 626353380000000000,
                                            // the change 626353452000000000 minus 7200 s.
                                            if (value < 626353380000000000)
                                            {
                                                /* BRT3(-10800,0,) UTC */
                                                return new DateTime(value + 108000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Pair 626468220000000000 and 626468256000000000 for
                                                // the change 626468328000000000.
                                                if (value < 626468220000000000)
                                                {
                                                    /* BRST2(-7200,3600,D) UTC */
                                                    return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (value < 626468256000000000)
                                                    {
                                                        /* BRST2(-7200,3600,D) UTC */
                                                        return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // BRT3 up to 626661828000000000, the change
                                                        // 626661900000000000 minus 7200 s; the else gives
                                                        // daylight up to the split 626758560000000000.
                                                        if (value < 626661828000000000)
                                                        {
                                                            /* BRT3(-10800,0,) UTC */
                                                            return new DateTime(value + 108000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            /* BRST2(-7200,3600,D) UTC */
                                                            return new DateTime(value + 72000000000, DateTimeKind.Utc);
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
                            // Split at 627891264000000000, the UTC boundary 627891372000000000
                            // minus 10800 s. BRT3 holds on both sides, so this boundary is moved
                            // by the full 10800 s and has no repeated or skipped hour.
                            if (value < 627891264000000000)
                            {
                                // BRT3 from 626758560000000000 up to 626977188000000000, the
                                // change 626977260000000000 minus 7200 s.
                                if (value < 626977188000000000)
                                {
                                    /* BRT3(-10800,0,) UTC */
                                    return new DateTime(value + 108000000000, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // Pair 627067836000000000 and 627067872000000000 for the
                                    // change 627067944000000000.
                                    if (value < 627067836000000000)
                                    {
                                        /* BRST2(-7200,3600,D) UTC */
                                        return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (value < 627067872000000000)
                                        {
                                            /* BRST2(-7200,3600,D) UTC */
                                            return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // BRT3 up to 627285636000000000, the change
                                            // 627285708000000000 minus 7200 s.
                                            if (value < 627285636000000000)
                                            {
                                                /* BRT3(-10800,0,) UTC */
                                                return new DateTime(value + 108000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Pair 627376284000000000 and 627376320000000000 for
                                                // the change 627376392000000000.
                                                if (value < 627376284000000000)
                                                {
                                                    /* BRST2(-7200,3600,D) UTC */
                                                    return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (value < 627376320000000000)
                                                    {
                                                        /* BRST2(-7200,3600,D) UTC */
                                                        return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // BRT3 up to 627600132000000000, the change
                                                        // 627600204000000000 minus 7200 s.
                                                        if (value < 627600132000000000)
                                                        {
                                                            /* BRT3(-10800,0,) UTC */
                                                            return new DateTime(value + 108000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Pair 627702876000000000 and 627702912000000000 for
                                                            // the change 627702984000000000; the else gives BRT3
                                                            // up to the split 627891264000000000.
                                                            if (value < 627702876000000000)
                                                            {
                                                                /* BRST2(-7200,3600,D) UTC */
                                                                return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (value < 627702912000000000)
                                                                {
                                                                    /* BRST2(-7200,3600,D) UTC */
                                                                    return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    /* BRT3(-10800,0,) UTC */
                                                                    return new DateTime(value + 108000000000, DateTimeKind.Utc);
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
                                // Split at 630243072000000000, the fall-back change
                                // 630243144000000000 minus 7200 s, with no test 10800 s earlier.
                                if (value < 630243072000000000)
                                {
                                    // 629466336000000000 is the UTC boundary 629466444000000000
                                    // minus 10800 s; BRT3 holds on both sides, so this and the
                                    // next test both add 10800 s.
                                    if (value < 629466336000000000)
                                    {
                                        /* BRT3(-10800,0,) UTC */
                                        return new DateTime(value + 108000000000, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // BRT3 continues to 629493156000000000, the spring-forward
                                        // change 629493228000000000 minus 7200 s.
                                        if (value < 629493156000000000)
                                        {
                                            /* BRT3(-10800,0,) UTC */
                                            return new DateTime(value + 108000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // Pair 629595900000000000 and 629595936000000000 for
                                            // the change 629596008000000000.
                                            if (value < 629595900000000000)
                                            {
                                                /* BRST2(-7200,3600,D) UTC */
                                                return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (value < 629595936000000000)
                                                {
                                                    /* BRST2(-7200,3600,D) UTC */
                                                    return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // BRT3 up to 629801604000000000, the change
                                                    // 629801676000000000 minus 7200 s.
                                                    if (value < 629801604000000000)
                                                    {
                                                        /* BRT3(-10800,0,) UTC */
                                                        return new DateTime(value + 108000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // Pair 629916444000000000 and 629916480000000000 for
                                                        // the change 629916552000000000.
                                                        if (value < 629916444000000000)
                                                        {
                                                            /* BRST2(-7200,3600,D) UTC */
                                                            return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (value < 629916480000000000)
                                                            {
                                                                /* BRST2(-7200,3600,D) UTC */
                                                                return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // BRT3 up to 630116964000000000, the change
                                                                // 630117036000000000 minus 7200 s; the else gives
                                                                // daylight up to the split, including the repeated
                                                                // hour before it.
                                                                if (value < 630116964000000000)
                                                                {
                                                                    /* BRT3(-10800,0,) UTC */
                                                                    return new DateTime(value + 108000000000, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    /* BRST2(-7200,3600,D) UTC */
                                                                    return new DateTime(value + 72000000000, DateTimeKind.Utc);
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
                                    // Split at 631386180000000000, the spring-forward change
                                    // 631386252000000000 minus 7200 s.
                                    if (value < 631386180000000000)
                                    {
                                        // BRT3 from 630243072000000000 up to 630436644000000000,
                                        // the change 630436716000000000 minus 7200 s.
                                        if (value < 630436644000000000)
                                        {
                                            /* BRT3(-10800,0,) UTC */
                                            return new DateTime(value + 108000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // Pair 630551484000000000 and 630551520000000000 for
                                            // the change 630551592000000000.
                                            if (value < 630551484000000000)
                                            {
                                                /* BRST2(-7200,3600,D) UTC */
                                                return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (value < 630551520000000000)
                                                {
                                                    /* BRST2(-7200,3600,D) UTC */
                                                    return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // BRT3 up to 630745092000000000, the change
                                                    // 630745164000000000 minus 7200 s.
                                                    if (value < 630745092000000000)
                                                    {
                                                        /* BRT3(-10800,0,) UTC */
                                                        return new DateTime(value + 108000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // Pair 630872028000000000 and 630872064000000000 for
                                                        // the change 630872136000000000.
                                                        if (value < 630872028000000000)
                                                        {
                                                            /* BRST2(-7200,3600,D) UTC */
                                                            return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (value < 630872064000000000)
                                                            {
                                                                /* BRST2(-7200,3600,D) UTC */
                                                                return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // BRT3 up to 631065636000000000, the change
                                                                // 631065708000000000 minus 7200 s.
                                                                if (value < 631065636000000000)
                                                                {
                                                                    /* BRT3(-10800,0,) UTC */
                                                                    return new DateTime(value + 108000000000, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // Pair 631180476000000000 and 631180512000000000 for
                                                                    // the change 631180584000000000; the else gives BRT3
                                                                    // up to the split.
                                                                    if (value < 631180476000000000)
                                                                    {
                                                                        /* BRST2(-7200,3600,D) UTC */
                                                                        return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (value < 631180512000000000)
                                                                        {
                                                                            /* BRST2(-7200,3600,D) UTC */
                                                                            return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            /* BRT3(-10800,0,) UTC */
                                                                            return new DateTime(value + 108000000000, DateTimeKind.Utc);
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
                                        // Split at 635135904000000000, the UTC value
                                        // 635136012000000000 minus 10800 s; both sides add 10800
                                        // s, and the else covers every later wall time up to the
                                        // overflow limit.
                                        if (value < 635135904000000000)
                                        {
                                            // Pair 631494972000000000 and 631495008000000000 for
                                            // the change 631495080000000000.
                                            if (value < 631494972000000000)
                                            {
                                                /* BRST2(-7200,3600,D) UTC */
                                                return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (value < 631495008000000000)
                                                {
                                                    /* BRST2(-7200,3600,D) UTC */
                                                    return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // BRT3 up to 631718820000000000, the change
                                                    // 631718892000000000 minus 7200 s.
                                                    if (value < 631718820000000000)
                                                    {
                                                        /* BRT3(-10800,0,) UTC */
                                                        return new DateTime(value + 108000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // Pair 631809468000000000 and 631809504000000000 for
                                                        // the change 631809576000000000.
                                                        if (value < 631809468000000000)
                                                        {
                                                            /* BRST2(-7200,3600,D) UTC */
                                                            return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (value < 631809504000000000)
                                                            {
                                                                /* BRST2(-7200,3600,D) UTC */
                                                                return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // 631999584000000000 is the UTC boundary
                                                                // 631999692000000000 minus 10800 s; BRT3 holds on
                                                                // both sides.
                                                                if (value < 631999584000000000)
                                                                {
                                                                    /* BRT3(-10800,0,) UTC */
                                                                    return new DateTime(value + 108000000000, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    // BRT3 up to 634863780000000000, the last
                                                                    // spring-forward change 634863852000000000 minus
                                                                    // 7200 s.
                                                                    if (value < 634863780000000000)
                                                                    {
                                                                        /* BRT3(-10800,0,) UTC */
                                                                        return new DateTime(value + 108000000000, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Pair 634966524000000000 and 634966560000000000 for
                                                                        // the last fall-back change 634966632000000000; past
                                                                        // it every wall time adds 10800 s.
                                                                        if (value < 634966524000000000)
                                                                        {
                                                                            /* BRST2(-7200,3600,D) UTC */
                                                                            return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (value < 634966560000000000)
                                                                            {
                                                                                /* BRST2(-7200,3600,D) UTC */
                                                                                return new DateTime(value + 72000000000, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                /* BRT3(-10800,0,) UTC */
                                                                                return new DateTime(value + 108000000000, DateTimeKind.Utc);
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
                                            /* BRT3(-10800,0,) UTC */
                                            return new DateTime(value + 108000000000, DateTimeKind.Utc);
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
        /// Returns, as a Utc-kind DateTime, the upper end of the span the input falls in. Because
        /// each leaf returns its span's bound, an input equal to a boundary gets the next one. Up
        /// to 634966632000000000 the returned values are the UtcToLocal boundaries where the shift
        /// changes; those with BRT3 on both sides are passed over.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, including Local, is read as this zone's wall clock, not the
            // machine's, and converted by LocalToUtc; a wall time in a repeated hour therefore
            // resolves to its daylight reading first. The result is not converted back to wall
            // time.
            if (current.Kind != DateTimeKind.Utc)
            {
                // The cast is needed because LocalToUtc is an explicit interface implementation
                // and cannot be called on this directly.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            // Only UTC ticks matter from here. With strict "<" tests the input itself is never
            // returned: at 609286392000000000 the result is 609442344000000000.
            var value = current.Ticks;
            // Same root split as UtcToLocal, so in the left half a value reaches the leaf covering
            // the same span in both trees.
            if (value < 615648492000000000)
            {
                // Anything before the LMT span ends, DateTime.MinValue included, reports
                // 603683827680000000, where the offset goes from −11568 s to −10800 s.
                if (value < 603683827680000000)
                {
                    /* LMT(-11568,0,) UTC */
                    return new DateTime(603683827680000000, DateTimeKind.Utc);
                }
                else
                {
                    // Inside the first BRT3 span the next change is the start of daylight at
                    // 609286392000000000. Each leaf's comment names the offset in force until the
                    // returned instant, not the one after it.
                    if (value < 609286392000000000)
                    {
                        /* BRT3(-10800,0,) UTC */
                        return new DateTime(609286392000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Inside the first daylight span the answer is its end,
                        // 609442344000000000, where the shift returns to 10800 s.
                        if (value < 609442344000000000)
                        {
                            /* BRST2(-7200,3600,D) UTC */
                            return new DateTime(609442344000000000, DateTimeKind.Utc);
                        }
                        else
                        {
                            // A value in [609442344000000000, 609602220000000000) returns
                            // 609602220000000000, the next start of daylight.
                            if (value < 609602220000000000)
                            {
                                /* BRT3(-10800,0,) UTC */
                                return new DateTime(609602220000000000, DateTimeKind.Utc);
                            }
                            else
                            {
                                // A value in the second daylight span returns its end,
                                // 609757704000000000.
                                if (value < 609757704000000000)
                                {
                                    /* BRST2(-7200,3600,D) UTC */
                                    return new DateTime(609757704000000000, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // The long BRT3 span from 609757704000000000 reports
                                    // 615017772000000000 for every value in it.
                                    if (value < 615017772000000000)
                                    {
                                        /* BRT3(-10800,0,) UTC */
                                        return new DateTime(615017772000000000, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // Daylight span ending 615135276000000000; that end is
                                        // returned for any value from 615017772000000000.
                                        if (value < 615135276000000000)
                                        {
                                            /* BRST2(-7200,3600,D) UTC */
                                            return new DateTime(615135276000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // BRT3 span ending 615333132000000000, the start of
                                            // the next daylight span.
                                            if (value < 615333132000000000)
                                            {
                                                /* BRT3(-10800,0,) UTC */
                                                return new DateTime(615333132000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // Daylight span ending 615437640000000000. The else
                                                // returns the root split 615648492000000000 for
                                                // values from 615437640000000000 on; its comment
                                                // again names BRT3, in force until that instant.
                                                if (value < 615437640000000000)
                                                {
                                                    /* BRST2(-7200,3600,D) UTC */
                                                    return new DateTime(615437640000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    /* BRT3(-10800,0,) UTC */
                                                    return new DateTime(615648492000000000, DateTimeKind.Utc);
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
                // Right-half split matching UtcToLocal's 620356428000000000.
                if (value < 620356428000000000)
                {
                    // A value from the root up to 615753864000000000 returns that end of the
                    // daylight span.
                    if (value < 615753864000000000)
                    {
                        /* BRST2(-7200,3600,D) UTC */
                        return new DateTime(615753864000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        // BRT3 span ending 615964716000000000.
                        if (value < 615964716000000000)
                        {
                            /* BRT3(-10800,0,) UTC */
                            return new DateTime(615964716000000000, DateTimeKind.Utc);
                        }
                        else
                        {
                            // Daylight span ending 616042440000000000.
                            if (value < 616042440000000000)
                            {
                                /* BRST2(-7200,3600,D) UTC */
                                return new DateTime(616042440000000000, DateTimeKind.Utc);
                            }
                            else
                            {
                                // A value anywhere in the long BRT3 span from 616042440000000000
                                // gets 619442316000000000, the start of the next daylight span.
                                if (value < 619442316000000000)
                                {
                                    /* BRT3(-10800,0,) UTC */
                                    return new DateTime(619442316000000000, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // Daylight span ending 619513992000000000.
                                    if (value < 619513992000000000)
                                    {
                                        /* BRST2(-7200,3600,D) UTC */
                                        return new DateTime(619513992000000000, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // BRT3 span ending 619804332000000000.
                                        if (value < 619804332000000000)
                                        {
                                            /* BRT3(-10800,0,) UTC */
                                            return new DateTime(619804332000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            // Daylight span ending 619855272000000000.
                                            if (value < 619855272000000000)
                                            {
                                                /* BRST2(-7200,3600,D) UTC */
                                                return new DateTime(619855272000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                // BRT3 span ending 620066988000000000.
                                                if (value < 620066988000000000)
                                                {
                                                    /* BRT3(-10800,0,) UTC */
                                                    return new DateTime(620066988000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    // Daylight span ending 620144712000000000; the else
                                                    // returns 620356428000000000, the enclosing split.
                                                    if (value < 620144712000000000)
                                                    {
                                                        /* BRST2(-7200,3600,D) UTC */
                                                        return new DateTime(620144712000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        /* BRT3(-10800,0,) UTC */
                                                        return new DateTime(620356428000000000, DateTimeKind.Utc);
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
                    // Splits at 627285708000000000 like UtcToLocal, but the subtree above it is
                    // cut at 630436716000000000 rather than 630117036000000000.
                    if (value < 627285708000000000)
                    {
                        // A value from 620356428000000000 up to 620460072000000000 returns that
                        // end of the daylight span.
                        if (value < 620460072000000000)
                        {
                            /* BRST2(-7200,3600,D) UTC */
                            return new DateTime(620460072000000000, DateTimeKind.Utc);
                        }
                        else
                        {
                            if (value < 620671788000000000)
                            {
                                /* BRT3(-10800,0,) UTC */
                                return new DateTime(620671788000000000, DateTimeKind.Utc);
                            }
                            else
                            {
                                if (value < 620776296000000000)
                                {
                                    /* BRST2(-7200,3600,D) UTC */
                                    return new DateTime(620776296000000000, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // The long BRT3 span from 620776296000000000 reports
                                    // 626353452000000000, the start of the next daylight span.
                                    if (value < 626353452000000000)
                                    {
                                        /* BRT3(-10800,0,) UTC */
                                        return new DateTime(626353452000000000, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (value < 626468328000000000)
                                        {
                                            /* BRST2(-7200,3600,D) UTC */
                                            return new DateTime(626468328000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (value < 626661900000000000)
                                            {
                                                /* BRT3(-10800,0,) UTC */
                                                return new DateTime(626661900000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (value < 626758632000000000)
                                                {
                                                    /* BRST2(-7200,3600,D) UTC */
                                                    return new DateTime(626758632000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (value < 626977260000000000)
                                                    {
                                                        /* BRT3(-10800,0,) UTC */
                                                        return new DateTime(626977260000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // Daylight span ending 627067944000000000; the else
                                                        // returns 627285708000000000, the enclosing split.
                                                        if (value < 627067944000000000)
                                                        {
                                                            /* BRST2(-7200,3600,D) UTC */
                                                            return new DateTime(627067944000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            /* BRT3(-10800,0,) UTC */
                                                            return new DateTime(627285708000000000, DateTimeKind.Utc);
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
                        // Split at 630436716000000000. The boundaries 627891372000000000 and
                        // 629466444000000000 that UtcToLocal tests in this range do not appear in
                        // this tree.
                        if (value < 630436716000000000)
                        {
                            // A value from 627285708000000000 up to 627376392000000000 returns
                            // that end of the daylight span.
                            if (value < 627376392000000000)
                            {
                                /* BRST2(-7200,3600,D) UTC */
                                return new DateTime(627376392000000000, DateTimeKind.Utc);
                            }
                            else
                            {
                                if (value < 627600204000000000)
                                {
                                    /* BRT3(-10800,0,) UTC */
                                    return new DateTime(627600204000000000, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (value < 627702984000000000)
                                    {
                                        /* BRST2(-7200,3600,D) UTC */
                                        return new DateTime(627702984000000000, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        // Values in [627702984000000000, 629493228000000000) all
                                        // return 629493228000000000, the first boundary after
                                        // which the shift becomes 7200 s; the two BRT3-to-BRT3
                                        // boundaries in between are passed over.
                                        if (value < 629493228000000000)
                                        {
                                            /* BRT3(-10800,0,) UTC */
                                            return new DateTime(629493228000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (value < 629596008000000000)
                                            {
                                                /* BRST2(-7200,3600,D) UTC */
                                                return new DateTime(629596008000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (value < 629801676000000000)
                                                {
                                                    /* BRT3(-10800,0,) UTC */
                                                    return new DateTime(629801676000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (value < 629916552000000000)
                                                    {
                                                        /* BRST2(-7200,3600,D) UTC */
                                                        return new DateTime(629916552000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        // BRT3 span ending 630117036000000000.
                                                        if (value < 630117036000000000)
                                                        {
                                                            /* BRT3(-10800,0,) UTC */
                                                            return new DateTime(630117036000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // Daylight span ending 630243144000000000; the else
                                                            // returns 630436716000000000, the split bound above.
                                                            if (value < 630243144000000000)
                                                            {
                                                                /* BRST2(-7200,3600,D) UTC */
                                                                return new DateTime(630243144000000000, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                /* BRT3(-10800,0,) UTC */
                                                                return new DateTime(630436716000000000, DateTimeKind.Utc);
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
                            // Split at 634863852000000000, the start of the last daylight span.
                            if (value < 634863852000000000)
                            {
                                // A value from 630436716000000000 up to 630551592000000000 returns
                                // that end of the daylight span.
                                if (value < 630551592000000000)
                                {
                                    /* BRST2(-7200,3600,D) UTC */
                                    return new DateTime(630551592000000000, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (value < 630745164000000000)
                                    {
                                        /* BRT3(-10800,0,) UTC */
                                        return new DateTime(630745164000000000, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (value < 630872136000000000)
                                        {
                                            /* BRST2(-7200,3600,D) UTC */
                                            return new DateTime(630872136000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (value < 631065708000000000)
                                            {
                                                /* BRT3(-10800,0,) UTC */
                                                return new DateTime(631065708000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (value < 631180584000000000)
                                                {
                                                    /* BRST2(-7200,3600,D) UTC */
                                                    return new DateTime(631180584000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (value < 631386252000000000)
                                                    {
                                                        /* BRT3(-10800,0,) UTC */
                                                        return new DateTime(631386252000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (value < 631495080000000000)
                                                        {
                                                            /* BRST2(-7200,3600,D) UTC */
                                                            return new DateTime(631495080000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            // BRT3 span ending 631718892000000000.
                                                            if (value < 631718892000000000)
                                                            {
                                                                /* BRT3(-10800,0,) UTC */
                                                                return new DateTime(631718892000000000, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                // Daylight span ending 631809576000000000. The else
                                                                // returns 634863852000000000 for values from
                                                                // 631809576000000000 on, passing over
                                                                // 631999692000000000, where BRT3 continues as BRT3.
                                                                if (value < 631809576000000000)
                                                                {
                                                                    /* BRST2(-7200,3600,D) UTC */
                                                                    return new DateTime(631809576000000000, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    /* BRT3(-10800,0,) UTC */
                                                                    return new DateTime(634863852000000000, DateTimeKind.Utc);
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
                                // Inside the last daylight span the answer is its end,
                                // 634966632000000000. The else returns 642815244000000000 for
                                // every value from 634966632000000000 up; that figure is the last
                                // UTC threshold entry, 6216836400 plus 58064688000, times
                                // 10,000,000, and UtcToLocal has no boundary there.
                                if (value < 634966632000000000)
                                {
                                    /* BRST2(-7200,3600,D) UTC */
                                    return new DateTime(634966632000000000, DateTimeKind.Utc);
                                }
                                else
                                {
                                    /* BRT3(-10800,0,) UTC */
                                    return new DateTime(642815244000000000, DateTimeKind.Utc);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the shared UTC threshold list, building it on the first call. After that, every
        /// call returns the same ReadOnlyCollection instance without taking the lock.
        /// </summary>
        IReadOnlyList<DorroRio.ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Fast path: once the field is set, the lock is skipped entirely.
            if (_utcThresholds == null)
            {
                // Only one thread at a time may run the build below.
                lock (_lockUtcObj)
                {
                    // Checked again inside the lock because another thread may have finished the
                    // build while this one waited; without it the list would be built twice and
                    // the first instance replaced. If the build throws, the field stays null and
                    // the next call tries again.
                    if (_utcThresholds == null)
                    {
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            // Not null here: the field was set either before the outer test or inside the lock
            // just above.
            return _utcThresholds;
        }

        /// <summary>
        /// Builds one threshold per span in ascending order, each with the offset UtcToLocal uses
        /// just below the matching boundary. A value lines up with that boundary once 58064688000
        /// is added and the sum multiplied by 10,000,000: 2863951200 becomes 609286392000000000.
        /// </summary>
        private static ReadOnlyCollection<DorroRio.ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Collects entries in a local list that is wrapped at the end; no other reference to
            // it is kept, so callers cannot add, remove or reorder entries.
            List<DorroRio.ITimeZoneThreshold> list = new List<DorroRio.ITimeZoneThreshold>();
            List<DorroRio.ITimeZoneOffset> offsetList;
            DorroRio.ITimeZoneOffset offset;
            DorroRio.ITimeZoneThreshold threshold;
            // Each threshold gets its own new offset list, so adding to one entry's list never
            // touches an earlier entry's.
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            // Offset in seconds added to UTC to get wall time; −11568 matches the
            // 115680000000-tick shift UtcToLocal subtracts in its LMT leaf.
            offset = new TimeZoneOffset(-11568, "LMT");
            offsetList.Add(offset);
            // 2303694768 + 58064688000 = 60368382768 s, times 10,000,000 = 603683827680000000, the
            // tick value where UtcToLocal stops using LMT.
            threshold = new TimeZoneThreshold(2303694768, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            // Pairs with boundary 609286392000000000: BRT3 holds below it and daylight starts
            // there.
            threshold = new TimeZoneThreshold(2863951200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            // 2879546400 maps to 609442344000000000, the end of the first daylight span; from here
            // the entries alternate between −10800 and −7200 until the run of repeated BRT3
            // entries further down.
            threshold = new TimeZoneThreshold(2879546400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(2895534000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(2911082400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3437089200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3448839600, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3468625200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3479076000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3500161200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3510698400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3531783600, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3539556000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3879543600, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3886711200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3915745200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3920839200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3942010800, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3949783200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3970954800, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3981319200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4002490800, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4012941600, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4570657200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4582144800, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4601502000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4611175200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4633038000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4642106400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4663882800, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4672951200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4695332400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4705610400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            // 4724449200, that is 627891372000000000 in ticks, and the next two entries all hold
            // −10800, so no clock change happens at the first two of them; GetNextDSTChange passes
            // over those two.
            threshold = new TimeZoneThreshold(4724449200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4881956400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4884634800, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4894912800, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4915479600, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4926967200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4947015600, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4959626400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4978983600, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4990471200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(5009828400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(5022525600, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(5041882800, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(5053370400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(5073937200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(5084820000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(5107201200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(5116269600, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            // 5135281200, that is 631999692000000000 in ticks, is followed by another −10800
            // entry; UtcToLocal tests this boundary but GetNextDSTChange skips it.
            threshold = new TimeZoneThreshold(5135281200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(5421697200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(5431975200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            // 5448913200 maps to 635136012000000000, which no UtcToLocal test uses, since the
            // shift is 10800 s on both sides of it.
            threshold = new TimeZoneThreshold(5448913200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            // Last entry, 6216836400 or 642815244000000000 in ticks; GetNextDSTChange returns this
            // instant for every value from 634966632000000000 on.
            threshold = new TimeZoneThreshold(6216836400, offsetList);
            list.Add(threshold);
            // This read-only wrapper is what gets cached in _utcThresholds and handed to every
            // caller.
            return new ReadOnlyCollection<DorroRio.ITimeZoneThreshold>(list);
        }

        /// <summary>
        /// Same lazy, double-checked pattern as GetUtcThresholds, with its own lock, so the two
        /// lists can be built at the same time on different threads.
        /// </summary>
        IReadOnlyList<DorroRio.ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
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
        /// Builds the wall-clock version of the list, matching LocalToUtc. Each value is a UTC
        /// threshold plus the offset in force after it: 2303694768 − 10800 = 2303683968, and
        /// 2303683968 + 58064688000 = 60368371968 s, or 603683719680000000 ticks, the first
        /// LocalToUtc boundary. Spring-forward entries move by 7200 s; each fall-back change gets a
        /// second entry, 3600 s later, listing both offsets.
        /// </summary>
        private static ReadOnlyCollection<DorroRio.ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<DorroRio.ITimeZoneThreshold> list = new List<DorroRio.ITimeZoneThreshold>();
            List<DorroRio.ITimeZoneOffset> offsetList;
            DorroRio.ITimeZoneOffset offset;
            DorroRio.ITimeZoneThreshold threshold;
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-11568, "LMT");
            offsetList.Add(offset);
            // Moved by 10800 s, the offset that follows LMT, so the 768 s of wall time skipped at
            // this change fall under LMT, as in LocalToUtc.
            threshold = new TimeZoneThreshold(2303683968, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            // 2863951200 − 7200 = 2863944000, the spring-forward change in the clock that follows;
            // it matches 609286320000000000 in LocalToUtc.
            threshold = new TimeZoneThreshold(2863944000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            // First half of a fall-back change: 2879546400 − 10800 = 2879535600 ends the
            // wall-clock span that occurs only once under daylight time.
            threshold = new TimeZoneThreshold(2879535600, offsetList);
            list.Add(threshold);
            // Second half: 2879546400 − 7200 = 2879539200 ends the repeated hour, 3600 s long, in
            // which both offsets are possible. Daylight is listed first; LocalToUtc also resolves
            // that hour with −7200 s.
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(2879539200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(2895526800, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            // The same shape repeats for every fall-back change: 2911082400 − 10800 = 2911071600
            // for the single-offset entry, then 2911075200 for the two-offset one.
            threshold = new TimeZoneThreshold(2911071600, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(2911075200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3437082000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3448828800, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3448832400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3468618000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3479065200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3479068800, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3500154000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3510687600, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3510691200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3531776400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3539545200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3539548800, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3879536400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3886700400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3886704000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3915738000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3920828400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3920832000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3942003600, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3949772400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3949776000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3970947600, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3981308400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(3981312000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4002483600, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4012930800, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4012934400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4570650000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4582134000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4582137600, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4601494800, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4611164400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4611168000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4633030800, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4642095600, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4642099200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4663875600, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4672940400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4672944000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4695325200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4705599600, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4705603200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            // 4724449200 − 10800: where BRT3 continues as BRT3 the entry moves by the full 10800 s
            // and lists one offset, since no wall time repeats or is skipped.
            threshold = new TimeZoneThreshold(4724438400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4881945600, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            // 4884634800 − 7200 = 4884627600 because daylight follows, while the entry above it,
            // 4881945600, is 4881956400 − 10800 because BRT3 follows.
            threshold = new TimeZoneThreshold(4884627600, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4894902000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4894905600, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4915472400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4926956400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4926960000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4947008400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4959615600, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4959619200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4978976400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4990460400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(4990464000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(5009821200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(5022514800, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(5022518400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(5041875600, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(5053359600, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(5053363200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(5073930000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(5084809200, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(5084812800, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(5107194000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(5116258800, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(5116262400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(5135270400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            // 5421697200 − 7200 = 5421690000, the last spring-forward change, matching
            // LocalToUtc's 634863780000000000.
            threshold = new TimeZoneThreshold(5421690000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(5431964400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-7200, "BRST2");
            offsetList.Add(offset);
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            threshold = new TimeZoneThreshold(5431968000, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            // 5448913200 − 10800 = 5448902400, which is the LocalToUtc split 635135904000000000;
            // both sides of it add 10800 s.
            threshold = new TimeZoneThreshold(5448902400, offsetList);
            list.Add(threshold);
            offsetList = new List<DorroRio.ITimeZoneOffset>();
            offset = new TimeZoneOffset(-10800, "BRT3");
            offsetList.Add(offset);
            // Last entry, 6216836400 − 10800, the wall-clock counterpart of the final UTC entry.
            threshold = new TimeZoneThreshold(6216825600, offsetList);
            list.Add(threshold);
            return new ReadOnlyCollection<DorroRio.ITimeZoneThreshold>(list);
        }

        /// <summary>
        /// Lazily creates one TimeZoneThresholdInfo from this converter and hands that same object
        /// to every later caller.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // Fast path: after the first creation the lock is never taken again.
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        // Checked again under the lock so that two threads arriving together do
                        // not both construct an object.
                        if (_infoObj == null)
                        {
                            // Runs while the lock is held, so at most one object is ever stored;
                            // if the constructor throws, _infoObj stays null and the next read
                            // tries again.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }
        #endregion
    }
}
