/*
 * Converts a UTC instant to local wall-clock time by adding a fixed tick offset picked from a
 * hard-coded, ascending table of thresholds. UtcToLocal reads the input's Ticks and narrows it
 * down through nested if/else chains. An outer split comes first, then blocks each bounded by
 * their own upper limit, then a run of strict less-than tests, until a leaf adds its offset. The
 * offsets that occur are 0, 10500000000, 36000000000 and 72000000000 ticks: at 100 nanoseconds per
 * tick that is zero, 17 minutes 30 seconds, one hour and two hours. The conversion depends only on
 * its argument and the literals in the branches, so it needs no setup or call order, and every
 * leaf returns a new DateTime of kind Unspecified.
 */
using System;
using System.Collections.Generic;
using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter149 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// A constant returned unchanged on every call, made of the same digits that end the class
        /// name; it is a plain string and takes no part in the offset lookup.
        /// </summary>
        public string TimeZoneId { get { return "149"; } }
        /// <summary>
        /// Also a constant string; UtcToLocal does not consult it, because the offsets come only
        /// from the numeric literals in the branches below.
        /// </summary>
        public string TimeZoneName { get { return "Europe/Brussels"; } }

        /// <summary>
        /// Explicit interface implementation, so it can be called only through an ITimeConverter
        /// reference, not on a Converter149 variable. The Kind of the argument is never inspected:
        /// a value marked Local or Unspecified is treated as if its ticks were UTC. The result is
        /// always Unspecified, so a caller cannot tell from the Kind that it has already been
        /// converted.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Ticks counts 100-nanosecond units and is never negative, so every threshold and
            // offset below is in that unit. For example, 36000000000 ticks is 3600 seconds and
            // 72000000000 ticks is 7200 seconds.
            var ut = utc.Ticks;
            // Top-level split of the table into a lower and an upper half. Every test in the
            // method is a strict less-than, so a value exactly equal to a threshold always falls
            // to the later interval. A value of 629003268000000000 therefore takes the else branch
            // and the two-hour offset of its first leaf. The thresholds must stay strictly
            // ascending along every chain, and each block bound must equal the first threshold of
            // the next block. Otherwise values land in the wrong leaf without any error.
            if (ut < 629003268000000000L)
            {
                // First block of the lower half, covering everything below 605217708000000000.
                // Trace for 600000000000000000: it passes the outer test and this one. It is not
                // below 592954549500000000 or 596846437500000000, but it is below
                // 603952416000000000, so the zero-offset leaf returns it with unchanged ticks.
                if (ut < 605217708000000000L)
                {
                    if (ut < 592954549500000000L)
                    {
                        // Covers every value below the first threshold, including
                        // DateTime.MinValue. The smallest offset that is not zero is added:
                        // 10500000000 ticks, which is 1050 seconds. Ticks 0 becomes ticks
                        // 10500000000, 17 minutes 30 seconds later.
                        return new DateTime(ut + 10500000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 596846437500000000L)
                    {
                        // Same offset as the leaf above, so values on either side of
                        // 592954549500000000 are shifted alike and the split has no effect on the
                        // result. This leaf covers the values up to 596846437500000000, exclusive.
                        return new DateTime(ut + 10500000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 603952416000000000L)
                    {
                        // Zero offset: the returned value has exactly the input's ticks, and only
                        // the Kind is reset to Unspecified. Covers the values from
                        // 596846437500000000 up to 603952416000000000.
                        return new DateTime(ut + 0, DateTimeKind.Unspecified);
                    }
                    else if (ut < 604418940000000000L)
                    {
                        // From here to the end of this block, the leaves alternate between one
                        // hour and two hours. This leaf adds 36000000000 ticks for the values from
                        // 603952416000000000 up to 604418940000000000.
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 604551132000000000L)
                    {
                        // Boundary example: 604418940000000000 is not below the previous
                        // threshold, so it reaches this leaf and gains two hours, giving
                        // 604419012000000000. One tick earlier it would have gained only one hour.
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 604721412000000000L)
                    {
                        // Back to one hour for the values from 604551132000000000 up to
                        // 604721412000000000.
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 604854468000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 605035908000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 605168964000000000L)
                    {
                        // Two hours for the values from 605035908000000000 up to
                        // 605168964000000000.
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // Last leaf of the first block: one hour for the values from
                        // 605168964000000000 up to the block bound 605217708000000000, exclusive.
                        // Values at or above that bound go to the next block.
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ut < 606764700000000000L)
                {
                    // This block covers the values from 605217708000000000 up to
                    // 606764700000000000, and its leaves alternate between zero and one hour,
                    // starting with zero. Trace for 606000000000000000: the first five tests fail,
                    // it is below 606150396000000000, and the one-hour leaf returns
                    // 606000036000000000.
                    if (ut < 605313180000000000L)
                    {
                        // Zero offset for the values from 605217708000000000 up to
                        // 605313180000000000. The input ticks come back unchanged.
                        return new DateTime(ut + 0, DateTimeKind.Unspecified);
                    }
                    else if (ut < 605500668000000000L)
                    {
                        // One hour for the values from 605313180000000000 up to
                        // 605500668000000000. This is the first non-zero leaf of the block.
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 605615580000000000L)
                    {
                        return new DateTime(ut + 0, DateTimeKind.Unspecified);
                    }
                    else if (ut < 605833308000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 605955996000000000L)
                    {
                        return new DateTime(ut + 0, DateTimeKind.Unspecified);
                    }
                    else if (ut < 606150396000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 606280860000000000L)
                    {
                        return new DateTime(ut + 0, DateTimeKind.Unspecified);
                    }
                    else if (ut < 606450204000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 606619548000000000L)
                    {
                        return new DateTime(ut + 0, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // Final leaf of the block: one hour for the values from 606619548000000000
                        // up to 606764700000000000.
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ut < 608343336000000000L)
                {
                    // Next block, from 606764700000000000 up to 608343336000000000, with the same
                    // zero and one-hour alternation, starting with zero.
                    if (ut < 606915900000000000L)
                    {
                        // No shift for the values from 606764700000000000 up to
                        // 606915900000000000.
                        return new DateTime(ut + 0, DateTimeKind.Unspecified);
                    }
                    else if (ut < 607079196000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 607236444000000000L)
                    {
                        return new DateTime(ut + 0, DateTimeKind.Unspecified);
                    }
                    else if (ut < 607393692000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 607563036000000000L)
                    {
                        return new DateTime(ut + 0, DateTimeKind.Unspecified);
                    }
                    else if (ut < 607708188000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 607871484000000000L)
                    {
                        return new DateTime(ut + 0, DateTimeKind.Unspecified);
                    }
                    else if (ut < 608022684000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 608192028000000000L)
                    {
                        return new DateTime(ut + 0, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // One hour for the values from 608192028000000000 up to the block bound
                        // 608343336000000000.
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ut < 609921864000000000L)
                {
                    // This block covers the values from 608343336000000000 up to
                    // 609921864000000000. Its leaves again alternate zero and one hour, starting
                    // with zero.
                    if (ut < 608512680000000000L)
                    {
                        return new DateTime(ut + 0, DateTimeKind.Unspecified);
                    }
                    else if (ut < 608657832000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 608821128000000000L)
                    {
                        return new DateTime(ut + 0, DateTimeKind.Unspecified);
                    }
                    else if (ut < 608972328000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 609141672000000000L)
                    {
                        return new DateTime(ut + 0, DateTimeKind.Unspecified);
                    }
                    else if (ut < 609286824000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 609444072000000000L)
                    {
                        return new DateTime(ut + 0, DateTimeKind.Unspecified);
                    }
                    else if (ut < 609601320000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 609752520000000000L)
                    {
                        return new DateTime(ut + 0, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // One hour for the values from 609752520000000000 up to
                        // 609921864000000000.
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ut < 611494344000000000L)
                {
                    // This block covers the values from 609921864000000000 up to
                    // 611494344000000000. Its leaves alternate zero and one hour, starting with
                    // zero.
                    if (ut < 610079112000000000L)
                    {
                        return new DateTime(ut + 0, DateTimeKind.Unspecified);
                    }
                    else if (ut < 610236360000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 610387560000000000L)
                    {
                        return new DateTime(ut + 0, DateTimeKind.Unspecified);
                    }
                    else if (ut < 610550856000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 610720200000000000L)
                    {
                        return new DateTime(ut + 0, DateTimeKind.Unspecified);
                    }
                    else if (ut < 610865352000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 611022600000000000L)
                    {
                        return new DateTime(ut + 0, DateTimeKind.Unspecified);
                    }
                    else if (ut < 611179848000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 611331048000000000L)
                    {
                        return new DateTime(ut + 0, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // One hour for the values from 611331048000000000 up to
                        // 611494344000000000.
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ut < 613375236000000000L)
                {
                    // Mixed block, from 611494344000000000 up to 613375236000000000. It starts
                    // with the zero and one-hour alternation and then switches to one hour and two
                    // hours. The zero offset does not appear again anywhere later in the method.
                    if (ut < 611663688000000000L)
                    {
                        // Zero offset for the values from 611494344000000000 up to
                        // 611663688000000000.
                        return new DateTime(ut + 0, DateTimeKind.Unspecified);
                    }
                    else if (ut < 611851176000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 611935848000000000L)
                    {
                        return new DateTime(ut + 0, DateTimeKind.Unspecified);
                    }
                    else if (ut < 612009288000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 612783396000000000L)
                    {
                        // First two-hour leaf of this block, for the values from
                        // 612009288000000000 up to 612783396000000000. From here on, the offsets
                        // are only one or two hours, so every later result is at least 36000000000
                        // ticks after its input.
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 612910404000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 613073700000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 613230948000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // Two hours for the values from 613230948000000000 up to the block bound
                        // 613375236000000000.
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                }
                else
                {
                    // The remainder of the lower half is split again into three nested blocks,
                    // followed by a flat chain. The flat chain is reached only by values from
                    // 627424740000000000 up to 629003268000000000.
                    if (ut < 624273732000000000L)
                    {
                        // One hour for the values from 613375236000000000 up to
                        // 613545444000000000. This continues the alternation from the two-hour
                        // leaf that ends the previous block.
                        if (ut < 613545444000000000L)
                        {
                            return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ut < 613689732000000000L)
                        {
                            return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ut < 613901412000000000L)
                        {
                            return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ut < 614023236000000000L)
                        {
                            return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ut < 623565180000000000L)
                        {
                            // One hour for a wide interval, from 614023236000000000 up to
                            // 623565180000000000.
                            return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ut < 623644740000000000L)
                        {
                            // Same one-hour offset as the leaf above, so a value just below
                            // 623565180000000000 and one just above it are shifted alike. From the
                            // next leaf on, two hours and one hour alternate again.
                            return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ut < 623795940000000000L)
                        {
                            return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ut < 623959236000000000L)
                        {
                            return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ut < 624116484000000000L)
                        {
                            return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                        }
                        else
                        {
                            // One hour for the values from 624116484000000000 up to
                            // 624273732000000000, the bound of this block.
                            return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                        }
                    }
                    else if (ut < 625846212000000000L)
                    {
                        // This block covers the values from 624273732000000000 up to
                        // 625846212000000000. Its leaves alternate two hours and one hour,
                        // starting with two.
                        if (ut < 624430980000000000L)
                        {
                            return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ut < 624594276000000000L)
                        {
                            return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ut < 624745476000000000L)
                        {
                            return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ut < 624902724000000000L)
                        {
                            return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ut < 625059972000000000L)
                        {
                            return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ut < 625217220000000000L)
                        {
                            return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ut < 625374468000000000L)
                        {
                            return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ut < 625531716000000000L)
                        {
                            return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ut < 625688964000000000L)
                        {
                            return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                        }
                        else
                        {
                            // One hour for the values from 625688964000000000 up to
                            // 625846212000000000.
                            return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                        }
                    }
                    else if (ut < 627424740000000000L)
                    {
                        // This block covers the values from 625846212000000000 up to
                        // 627424740000000000. It uses the same two-hour then one-hour alternation.
                        if (ut < 626009508000000000L)
                        {
                            return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ut < 626166756000000000L)
                        {
                            return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ut < 626324004000000000L)
                        {
                            return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ut < 626481252000000000L)
                        {
                            return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ut < 626638500000000000L)
                        {
                            return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ut < 626795748000000000L)
                        {
                            return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ut < 626952996000000000L)
                        {
                            return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ut < 627110244000000000L)
                        {
                            return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                        }
                        else if (ut < 627267492000000000L)
                        {
                            return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                        }
                        else
                        {
                            // One hour for the values from 627267492000000000 up to
                            // 627424740000000000.
                            return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                        }
                    }
                    else if (ut < 627581988000000000L)
                    {
                        // Start of the flat chain that closes the lower half. There is no
                        // enclosing block test, so each value here goes through the earlier chain
                        // tests in order until one succeeds. This leaf adds two hours for the
                        // values from 627424740000000000 up to 627581988000000000.
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 627739236000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 627902532000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 628059780000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 628217028000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 628374276000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 628531524000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 628688772000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 628846020000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // One hour for the values from 628846020000000000 up to
                        // 629003268000000000, the outer split. The first leaf of the upper half
                        // then adds two hours, so the alternation runs on unbroken across the
                        // split.
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                }
            }
            else
            {
                // Upper half. Every leaf from here to the end alternates two hours and one hour,
                // starting with two in each block. Trace for 630000000000000000: it is below
                // 630581796000000000, fails the next six tests, is below 630134244000000000, and
                // gains two hours to become 630000072000000000.
                if (ut < 630581796000000000L)
                {
                    if (ut < 629160516000000000L)
                    {
                        // Two hours for the values from 629003268000000000 up to
                        // 629160516000000000.
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 629317764000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 629475012000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 629638308000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 629819748000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 629952804000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 630134244000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 630267300000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 630448740000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // One hour for the values from 630448740000000000 up to the block bound
                        // 630581796000000000.
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ut < 632160324000000000L)
                {
                    // This block covers the values from 630581796000000000 up to
                    // 632160324000000000, with the same alternation.
                    if (ut < 630769284000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 630896292000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 631083780000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 631210788000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 631398276000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 631531332000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 631712772000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 631845828000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 632027268000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ut < 633738852000000000L)
                {
                    // This block covers the values from 632160324000000000 up to
                    // 633738852000000000.
                    if (ut < 632347812000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 632474820000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 632662308000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 632789316000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 632976804000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 633103812000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 633291300000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 633424356000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 633605796000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ut < 635317380000000000L)
                {
                    // This block covers the values from 633738852000000000 up to
                    // 635317380000000000.
                    if (ut < 633920292000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 634053348000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 634240836000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 634367844000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 634555332000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 634682340000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 634869828000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 635002884000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 635184324000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ut < 636895908000000000L)
                {
                    // This block covers the values from 635317380000000000 up to
                    // 636895908000000000.
                    if (ut < 635498820000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 635631876000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 635813316000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 635946372000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 636133860000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 636260868000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 636448356000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 636575364000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 636762852000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ut < 638474436000000000L)
                {
                    // This block covers the values from 636895908000000000 up to
                    // 638474436000000000.
                    if (ut < 637077348000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 637210404000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 637391844000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 637524900000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 637712388000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 637839396000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 638026884000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 638153892000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 638341380000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ut < 640046916000000000L)
                {
                    // This block covers the values from 638474436000000000 up to
                    // 640046916000000000.
                    if (ut < 638655876000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 638788932000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 638970372000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 639103428000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 639284868000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 639417924000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 639605412000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 639732420000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 639919908000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ut < 641625444000000000L)
                {
                    // This block covers the values from 640046916000000000 up to
                    // 641625444000000000.
                    if (ut < 640234404000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 640367460000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 640548900000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 640681956000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 640863396000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 640996452000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 641183940000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 641310948000000000L)
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ut < 641498436000000000L)
                    {
                        return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ut < 641812932000000000L)
                {
                    // Flat tail chain of the upper half, reached only at or above
                    // 641625444000000000. This leaf adds two hours for the values up to
                    // 641812932000000000.
                    return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ut < 641939940000000000L)
                {
                    return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ut < 642127428000000000L)
                {
                    return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ut < 642260484000000000L)
                {
                    return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ut < 642441924000000000L)
                {
                    return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ut < 642574980000000000L)
                {
                    return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ut < 642756420000000000L)
                {
                    return new DateTime(ut + 72000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Catch-all for every value from 642756420000000000 up to DateTime.MaxValue.
                    // All of them get one hour, so beyond the last threshold the offset no longer
                    // alternates. For inputs whose ticks exceed DateTime.MaxValue.Ticks minus
                    // 36000000000, the sum is past the largest valid tick count, and the DateTime
                    // constructor throws ArgumentOutOfRangeException.
                    return new DateTime(ut + 36000000000L, DateTimeKind.Unspecified);
                }
            }
        }
    }
}
