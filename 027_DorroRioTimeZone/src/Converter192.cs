/*
 * Converts a UTC instant to local wall-clock time for the zone with identifier "192" and name
 * Pacific/Auckland. It adds a fixed tick offset chosen from a hard-coded table of thresholds. The
 * work happens in the explicit ITimeConverter.UtcToLocal, which reads only the input's Ticks and
 * walks nested if chains: the outer comparisons pick a block of thresholds and the inner ones pick
 * the band within it. Each band returns the input plus one of five offsets, +11:39:04, +11:30,
 * +12:00, +12:30 or +13:00, as an Unspecified DateTime. TimeZoneId and TimeZoneName return
 * constant strings, and the conversion reads neither field.
 */
using System;
using System.Collections.Generic;

using DorroRio;


namespace DorroRio.TimeZone
{
    // Pacific/Auckland
    internal sealed partial class Converter192 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Neither this field nor _infoObj is read by UtcToLocal; conversion results depend only on
        /// the literal tick thresholds written in that method's body.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;


        /// <summary>
        /// Returns the same constant on every call: the numeric string "192", which is separate
        /// from the region name returned by TimeZoneName.
        /// </summary>
        public string TimeZoneId { get { return "192"; } }


        /// <summary>
        /// Verbatim string literal of the region name. The @ prefix changes nothing here because
        /// the text contains no backslashes or escapes.
        /// </summary>
        public string TimeZoneName { get { return @"Pacific/Auckland"; } }


        /// <summary>
        /// Implemented explicitly, so it can be called only through an ITimeConverter reference,
        /// not through a Converter192 variable. Only utc.Ticks is read and the input's Kind is
        /// never checked, so a Local or Unspecified value is treated as if it were UTC. Every path
        /// returns new DateTime(ticks + offset, DateTimeKind.Unspecified), so the result carries no
        /// zone marker.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Raw 100-nanosecond ticks are compared against long literals. Every test is a strict
            // less-than, so an instant exactly on a threshold belongs to the later band. For
            // example, 622882296000000000 fails the < 622882296000000000 test and gets +13:00 from
            // the following check, not +12:00.
            long utc_ticks = utc.Ticks;

            // Top-level split. Values below this threshold go to the older half, where nine nested
            // blocks are followed by a flat tail. Values at or above it fall through to the newer
            // half further down. Each outer threshold is the upper bound of its block. Each inner
            // chain relies on every test before it having failed, so a band's lower bound is the
            // previous threshold in the same chain. A threshold inserted out of ascending order
            // would therefore send values to the wrong offset.
            if (utc_ticks < 633744504000000000)
            {
                // First block: everything before 609111000000000000, down to DateTime.MinValue
                // with ticks of 0, which takes the earliest band.
                if (utc_ticks < 609111000000000000)
                {
                    // The earliest band adds 419440000000 ticks, which is 41944 seconds or
                    // +11:39:04. It is the only offset in the table that is not a multiple of 30
                    // minutes.
                    if (utc_ticks < 589431612560000000)
                    {
                        return new DateTime(utc_ticks + 419440000000, DateTimeKind.Unspecified);
                    }

                    // 414000000000 ticks is 41400 seconds, or +11:30. This band and the next both
                    // return +11:30, so the threshold between them does not change any result.
                    if (utc_ticks < 607785570000000000)
                    {
                        return new DateTime(utc_ticks + 414000000000, DateTimeKind.Unspecified);
                    }

                    // Second of the two adjacent +11:30 bands. It ends at 608052618000000000,
                    // where the single +12:30 band starts.
                    if (utc_ticks < 608052618000000000)
                    {
                        return new DateTime(utc_ticks + 414000000000, DateTimeKind.Unspecified);
                    }

                    // The only band that adds 450000000000 ticks, which is 45000 seconds or
                    // +12:30. It sits between two +11:30 bands.
                    if (utc_ticks < 608155398000000000)
                    {
                        return new DateTime(utc_ticks + 450000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 608348970000000000)
                    {
                        return new DateTime(utc_ticks + 414000000000, DateTimeKind.Unspecified);
                    }

                    // From here the block alternates band by band between +12:00 (432000000000
                    // ticks, 43200 seconds) and +11:30. Each band is bounded above by its own
                    // threshold.
                    if (utc_ticks < 608482008000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 608663466000000000)
                    {
                        return new DateTime(utc_ticks + 414000000000, DateTimeKind.Unspecified);
                    }

                    // Band from 608663466000000000 up to 608796504000000000 at +12:00. Its lower
                    // bound comes from the +11:30 test just above having failed.
                    if (utc_ticks < 608796504000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 608977962000000000)
                    {
                        return new DateTime(utc_ticks + 414000000000, DateTimeKind.Unspecified);
                    }

                    // Fallthrough for [608977962000000000, 609111000000000000) at +12:00. It is
                    // reached only after every test in this block has failed.
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                // Second block, with the same +11:30/+12:00 alternation, covering values up to
                // 610725816000000000.
                if (utc_ticks < 610725816000000000)
                {
                    if (utc_ticks < 609292458000000000)
                    {
                        return new DateTime(utc_ticks + 414000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 609431544000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    // Like every band in this block, this one starts where the previous inner
                    // threshold stopped matching and ends at its own threshold.
                    if (utc_ticks < 609606954000000000)
                    {
                        return new DateTime(utc_ticks + 414000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 609746040000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 609921450000000000)
                    {
                        return new DateTime(utc_ticks + 414000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 610096824000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 610229898000000000)
                    {
                        return new DateTime(utc_ticks + 414000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 610411320000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 610544394000000000)
                    {
                        return new DateTime(utc_ticks + 414000000000, DateTimeKind.Unspecified);
                    }

                    // The last band of the block runs to 610725816000000000. Values at or past
                    // that bound are caught by the next outer test.
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                // Third block. Its last inner threshold is 612122922000000000, so its fallthrough
                // return covers a long span at +12:00 up to 613781712000000000.
                if (utc_ticks < 613781712000000000)
                {
                    // Values in [610725816000000000, 610858890000000000) take +11:30; the lower
                    // bound comes from the outer test above.
                    if (utc_ticks < 610858890000000000)
                    {
                        return new DateTime(utc_ticks + 414000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 611040312000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 611173386000000000)
                    {
                        return new DateTime(utc_ticks + 414000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 611354808000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 611487882000000000)
                    {
                        return new DateTime(utc_ticks + 414000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 611675352000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 611802378000000000)
                    {
                        return new DateTime(utc_ticks + 414000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 611989848000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 612122922000000000)
                    {
                        return new DateTime(utc_ticks + 414000000000, DateTimeKind.Unspecified);
                    }

                    // Together with the first band of the next block, this gives an unbroken
                    // +12:00 from 612122922000000000 up to 622882296000000000, with no
                    // alternation.
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                // From this block on, bands alternate only between +12:00 and +13:00 (468000000000
                // ticks, 46800 seconds). Neither +11:30 nor +12:30 appears again.
                if (utc_ticks < 624249144000000000)
                {
                    // Continues the +12:00 span that began in the previous block's fallthrough
                    // band.
                    if (utc_ticks < 622882296000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    // Band width example: 622979064000000000 minus 622882296000000000 is
                    // 96768000000000 ticks, which is 9676800 seconds or 112 days at +13:00.
                    if (utc_ticks < 622979064000000000)
                    {
                        return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 623190744000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 623305656000000000)
                    {
                        return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 623511288000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 623620152000000000)
                    {
                        return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 623825784000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 623934648000000000)
                    {
                        return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                    }

                    // Last +12:00 band of the block, ending at 624140280000000000, where the
                    // block's final +13:00 band begins.
                    if (utc_ticks < 624140280000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    // Fallthrough for the block's last band, at +13:00 up to 624249144000000000.
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                // Each nested block in both halves holds ten bands: nine inner thresholds plus a
                // fallthrough. With this layout no lookup makes more than 19 comparisons; the
                // worst case is the older half's last block or its flat tail, at 1 + 9 + 9.
                if (utc_ticks < 625827672000000000)
                {
                    if (utc_ticks < 624454776000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    // An instant equal to 624454776000000000 fails the test above and lands here
                    // at +13:00, because the comparisons are strict.
                    if (utc_ticks < 624563640000000000)
                    {
                        return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 624769272000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 624878136000000000)
                    {
                        return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 625083768000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 625198680000000000)
                    {
                        return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 625404312000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 625513176000000000)
                    {
                        return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 625718808000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    // The block's final +13:00 band runs up to 625827672000000000, the outer bound
                    // of this block.
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                // Same ten-band layout, covering values up to 627406200000000000. Its first band
                // starts at +12:00 right after the previous block's +13:00 fallthrough.
                if (utc_ticks < 627406200000000000)
                {
                    if (utc_ticks < 626033304000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 626142168000000000)
                    {
                        return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 626347800000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 626456664000000000)
                    {
                        return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 626662296000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 626771160000000000)
                    {
                        return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 626976792000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 627091704000000000)
                    {
                        return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 627297336000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                // Bands at +13:00 are longer in this block. For example, 627732792000000000 minus
                // 627593688000000000 is 139104000000000 ticks, or 161 days.
                if (utc_ticks < 628996824000000000)
                {
                    if (utc_ticks < 627593688000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 627732792000000000)
                    {
                        return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 627908184000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 628047288000000000)
                    {
                        return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 628222680000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 628361784000000000)
                    {
                        return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 628537176000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 628682328000000000)
                    {
                        return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 628851672000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                // Block covering values up to 630575352000000000, still alternating +12:00 and
                // +13:00 band by band.
                if (utc_ticks < 630575352000000000)
                {
                    if (utc_ticks < 629166168000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 629311320000000000)
                    {
                        return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 629480664000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 629625816000000000)
                    {
                        return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 629801208000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 629940312000000000)
                    {
                        return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 630115704000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 630254808000000000)
                    {
                        return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 630430200000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                // The last nested block of the older half, ending at 632153880000000000. Past it,
                // values fall to the flat tail below.
                if (utc_ticks < 632153880000000000)
                {
                    if (utc_ticks < 630744696000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 630889848000000000)
                    {
                        return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 631059192000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 631204344000000000)
                    {
                        return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 631379736000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 631518840000000000)
                    {
                        return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 631694232000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 631833336000000000)
                    {
                        return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                    }

                    if (utc_ticks < 632008728000000000)
                    {
                        return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                    }

                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                // Tail of the older half. With no further nesting, the remaining ten bands are
                // tested in one flat chain up to 633744504000000000, where the top-level split
                // hands over.
                if (utc_ticks < 632323224000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 632468376000000000)
                {
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 632637720000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 632782872000000000)
                {
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 632952216000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                // Worked example: 633000000000000000 passes the top-level test, fails all nine
                // outer block tests and the five flat tests above, and is first below this
                // threshold. It returns 633000468000000000, which is the input plus 13 hours.
                if (utc_ticks < 633097368000000000)
                {
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 633266712000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 633430008000000000)
                {
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 633581208000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                // Reached for [633581208000000000, 633744504000000000) at +13:00, the last band
                // before the top-level threshold.
                return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
            }

            // Newer half: five nested blocks of ten bands each, then a flat tail of eight bands. A
            // value is routed by the first outer threshold it falls below.
            if (utc_ticks < 635323032000000000)
            {
                // Starts at 633744504000000000 at +12:00, because the top-level test has already
                // ruled out smaller values.
                if (utc_ticks < 633895704000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 634059000000000000)
                {
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 634210200000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 634373496000000000)
                {
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 634524696000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 634687992000000000)
                {
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 634845240000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 635008536000000000)
                {
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 635159736000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
            }

            // Second block of the newer half, covering values up to 636901560000000000 with the
            // same +12:00/+13:00 alternation.
            if (utc_ticks < 636901560000000000)
            {
                // An instant equal to 635323032000000000 skips the previous block and falls into
                // this band, which adds 432000000000 ticks.
                if (utc_ticks < 635474232000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 635637528000000000)
                {
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 635788728000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 635952024000000000)
                {
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 636103224000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 636266520000000000)
                {
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 636417720000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 636581016000000000)
                {
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 636738264000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
            }

            // Band width example: 637216056000000000 minus 637052760000000000 is 163296000000000
            // ticks, or 189 days at +13:00. 637367256000000000 minus 637216056000000000 is
            // 151200000000000 ticks, or 175 days at +12:00.
            if (utc_ticks < 638480088000000000)
            {
                if (utc_ticks < 637052760000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 637216056000000000)
                {
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 637367256000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 637530552000000000)
                {
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 637681752000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 637845048000000000)
                {
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 637996248000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 638159544000000000)
                {
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 638310744000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
            }

            // Fourth block of the newer half, covering values up to 640052568000000000.
            if (utc_ticks < 640052568000000000)
            {
                // First band of the block at +12:00, starting where the previous block's +13:00
                // fallthrough ended.
                if (utc_ticks < 638631288000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 638794584000000000)
                {
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 638945784000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 639109080000000000)
                {
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 639260280000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 639423576000000000)
                {
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 639574776000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 639738072000000000)
                {
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 639889272000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
            }

            // Fifth and last nested block, ending at 641631096000000000. Values beyond it reach
            // the flat chain below.
            if (utc_ticks < 641631096000000000)
            {
                // Band from 641631096000000000 up to 640209816000000000 is impossible, so this
                // test is reached only for values already below the block's outer bound of
                // 641631096000000000 and at or above 640052568000000000.
                if (utc_ticks < 640209816000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 640373112000000000)
                {
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 640524312000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 640687608000000000)
                {
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 640838808000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 641002104000000000)
                {
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 641153304000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 641316600000000000)
                {
                    return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
                }

                if (utc_ticks < 641467800000000000)
                {
                    return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
                }

                return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
            }

            // Flat tail of the newer half. Each test here runs only after all five outer block
            // tests have failed.
            if (utc_ticks < 641782296000000000)
            {
                return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
            }

            // Band from 641782296000000000 up to 641945592000000000 at +13:00.
            if (utc_ticks < 641945592000000000)
            {
                return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
            }

            if (utc_ticks < 642102840000000000)
            {
                return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
            }

            if (utc_ticks < 642266136000000000)
            {
                return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
            }

            if (utc_ticks < 642417336000000000)
            {
                return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
            }

            if (utc_ticks < 642580632000000000)
            {
                return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
            }

            if (utc_ticks < 642731832000000000)
            {
                return new DateTime(utc_ticks + 432000000000, DateTimeKind.Unspecified);
            }

            // Open-ended last band: every instant at or after 642731832000000000 gets +13:00, so
            // no later value returns to +12:00. For inputs within 13 hours of DateTime.MaxValue,
            // the sum exceeds MaxValue.Ticks and the DateTime constructor throws
            // ArgumentOutOfRangeException.
            return new DateTime(utc_ticks + 468000000000, DateTimeKind.Unspecified);
        }
    }
}
