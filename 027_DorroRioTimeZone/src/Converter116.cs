/*
 * Converts DateTime values between UTC and the local time of one fixed zone by comparing raw tick
 * counts against hard-coded boundaries, and publishes the same boundaries as lists of threshold
 * objects. UtcToLocal, LocalToUtc and GetNextDSTChange each walk a nested if/else chain over
 * sorted tick constants, where each boundary is an exclusive upper limit for the offset returned
 * before it. The UTC and local threshold lists, and the shared threshold-info object, are each
 * built once on first request under their own lock and then cached on the instance. The tick
 * constants in the conversion methods and the second values in the threshold lists describe the
 * same transitions.
 */
namespace DorroRio.TimeZone
{
    using DorroRio;

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Supports converting between UTC and Local time using ticks for the
    /// Asia/Dushanbe time zone.  The conversions often yield a DateTime with
    /// a DateTimeKind of Unspecified because they represent ambiguous times,
    /// and the user should specify a DateTimeKind appropriately, being
    /// careful not to convert to the same kind twice.
    /// </summary>
    internal sealed class Converter116 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// This is the time zone ID value indicating the zone for which this
        /// converter is designed.
        /// </summary>
        public string TimeZoneId { get { return "116"; } }

        /// <summary>
        /// This is the time zone name for which this
        /// converter is designed.
        /// </summary>
        public string TimeZoneName { get { return "Asia/Dushanbe"; } }

        /// <summary>
        /// A simple object to use for locking on _utcThresholds initialization.
        /// This must only be locked on within the GetUtcThresholds method.
        /// </summary>
        private readonly object _lockUtcObj = new object();

        /// <summary>
        /// A simple object to use for locking on _localThresholds
        /// initialization.  This must only be locked on within the
        /// GetLocalThresholds method.
        /// </summary>
        private readonly object _lockLocalObj = new object();

        /// <summary>
        /// A simple object to use for locking on _infoObj
        /// initialization.  This must only be locked on within the
        /// ThresholdInfo getter property.
        /// </summary>
        private readonly object _lockInfoObj = new object();

        /// <summary>
        /// This stores _utcThresholds, and it is lazily initialized.  Use the
        /// method GetUtcThresholds to access the collection of thresholds.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

        /// <summary>
        /// This stores _localThresholds, and it is lazily initialized.  Use the
        /// method GetLocalThresholds() to access the collection of thresholds.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        /// <summary>
        /// The threshold information for this time zone converter, lazily initialized.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;
        
        /// <summary>
        /// Returns the local time that corresponds to the provided UTC time
        /// without its DateTimeKind being set and not caring about time zone
        /// thresholds.  The returned DateTimeKind will always be Unspecified.
        /// </summary>
        /// <remarks>
        /// Regardless of the DateTimeKind of the provided time,
        /// the returned time has its Kind set to 
        /// DateTimeKind::Unspecified because it represents a
        /// time that does not know its DateTimeKind.
        /// </remarks>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Offsets are added in ticks of 100 ns, so 165120000000 is 16512 seconds (4 h 35 min
            // 12 s), 180000000000 is 5 h, 216000000000 is 6 h and 252000000000 is 7 h, matching
            // the TimeZoneOffset seconds used in the threshold lists.
            long t = utc.Ticks;
            // Every test uses "<", so a tick equal to a boundary falls into the following range
            // and the instant of a change already gets the new offset. The outer tests split the
            // sorted boundaries into groups so fewer comparisons are made before the inner chain
            // is reached.
            if (t < 626009328000000000L)
            {
                // Before the first boundary the 16512-second offset applies; for example UTC tick
                // 0 becomes local tick 165120000000, which is 04:35:12 on the first day DateTime
                // can represent.
                if (t < 606944282880000000L)
                    return new DateTime(t + 165120000000L, DateTimeKind.Unspecified);
                else if (t < 608880492000000000L)
                    return new DateTime(t + 180000000000L, DateTimeKind.Unspecified);
                else if (t < 624905064000000000L)
                    return new DateTime(t + 216000000000L, DateTimeKind.Unspecified);
                else if (t < 625063140000000000L)
                    return new DateTime(t + 252000000000L, DateTimeKind.Unspecified);
                else if (t < 625220424000000000L)
                    return new DateTime(t + 216000000000L, DateTimeKind.Unspecified);
                else if (t < 625378500000000000L)
                    return new DateTime(t + 252000000000L, DateTimeKind.Unspecified);
                else if (t < 625535784000000000L)
                    return new DateTime(t + 216000000000L, DateTimeKind.Unspecified);
                else if (t < 625693860000000000L)
                    return new DateTime(t + 252000000000L, DateTimeKind.Unspecified);
                else if (t < 625852008000000000L)
                    return new DateTime(t + 216000000000L, DateTimeKind.Unspecified);
                else
                    return new DateTime(t + 252000000000L, DateTimeKind.Unspecified);
            }
            else if (t < 627581808000000000L)
            {
                // Inside this group the offset alternates between 6 h and 7 h at each boundary;
                // for example UTC tick 626200000000000000 is not below 626166576000000000 but is
                // below 626323824000000000, so it returns 626200252000000000.
                if (t < 626166576000000000L)
                    return new DateTime(t + 216000000000L, DateTimeKind.Unspecified);
                else if (t < 626323824000000000L)
                    return new DateTime(t + 252000000000L, DateTimeKind.Unspecified);
                else if (t < 626481072000000000L)
                    return new DateTime(t + 216000000000L, DateTimeKind.Unspecified);
                else if (t < 626638320000000000L)
                    return new DateTime(t + 252000000000L, DateTimeKind.Unspecified);
                else if (t < 626795568000000000L)
                    return new DateTime(t + 216000000000L, DateTimeKind.Unspecified);
                else if (t < 626952816000000000L)
                    return new DateTime(t + 252000000000L, DateTimeKind.Unspecified);
                else if (t < 627110064000000000L)
                    return new DateTime(t + 216000000000L, DateTimeKind.Unspecified);
                else if (t < 627267312000000000L)
                    return new DateTime(t + 252000000000L, DateTimeKind.Unspecified);
                else if (t < 627424560000000000L)
                    return new DateTime(t + 216000000000L, DateTimeKind.Unspecified);
                else
                    return new DateTime(t + 252000000000L, DateTimeKind.Unspecified);
            }
            else if (t < 627739056000000000L)
                return new DateTime(t + 216000000000L, DateTimeKind.Unspecified);
            else if (t < 627902352000000000L)
                return new DateTime(t + 252000000000L, DateTimeKind.Unspecified);
            else if (t < 628059600000000000L)
                return new DateTime(t + 216000000000L, DateTimeKind.Unspecified);
            else if (t < 628199604000000000L)
                return new DateTime(t + 216000000000L, DateTimeKind.Unspecified);
            else
                return new DateTime(t + 180000000000L, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Returns the UTC time that corresponds to the provided local time
        /// not caring about time zone thresholds.  The returned DateTimeKind
        /// will always be Utc.
        /// </summary>
        /// <remarks>
        /// Regardless of the DateTimeKind of the provided time,
        /// the returned time has its Kind set to 
        /// DateTimeKind::Utc.
        /// </remarks>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Each local boundary here is a UTC boundary from UtcToLocal plus the offset in force
            // after that change, for example 606944282880000000 + 180000000000 =
            // 606944462880000000. Near the end, 628059816000000000 marks a change where the offset
            // stays 6 h, and the hour from 628199784000000000 to 628199820000000000 repeats when 6
            // h becomes 5 h and is converted with 6 h.
            long t = local.Ticks;
            // When clocks go back, a local hour occurs twice and appears as a pair of boundaries
            // one hour (36000000000 ticks) apart, both subtracting 7 h. For example local
            // 625063370000000000 lies between 625063356000000000 and 625063392000000000, so it
            // becomes 625063118000000000, the earlier of the two matching UTC instants, just
            // before the UTC boundary 625063140000000000.
            if (t < 625694076000000000L)
            {
                // Clamping to 0 keeps local ticks below 165120000000 from producing a negative
                // tick count, which the DateTime constructor would reject with
                // ArgumentOutOfRangeException; such inputs map to DateTime.MinValue.
                if (t < 606944462880000000L)
                    return new DateTime(Math.Max(t - 165120000000L, 0L), DateTimeKind.Utc);
                else if (t < 608880708000000000L)
                    return new DateTime(t - 180000000000L, DateTimeKind.Utc);
                else if (t < 624905316000000000L)
                    return new DateTime(t - 216000000000L, DateTimeKind.Utc);
                else if (t < 625063356000000000L)
                    return new DateTime(t - 252000000000L, DateTimeKind.Utc);
                else if (t < 625063392000000000L)
                    return new DateTime(t - 252000000000L, DateTimeKind.Utc);
                else if (t < 625220676000000000L)
                    return new DateTime(t - 216000000000L, DateTimeKind.Utc);
                else if (t < 625378716000000000L)
                    return new DateTime(t - 252000000000L, DateTimeKind.Utc);
                else if (t < 625378752000000000L)
                    return new DateTime(t - 252000000000L, DateTimeKind.Utc);
                else if (t < 625536036000000000L)
                    return new DateTime(t - 216000000000L, DateTimeKind.Utc);
                else
                    return new DateTime(t - 252000000000L, DateTimeKind.Utc);
            }
            else if (t < 626638572000000000L)
            {
                // The first test here ends the repeated hour that began in the previous group at
                // 625694076000000000, so that hour straddles the outer split and both sides of it
                // still subtract 7 h.
                if (t < 625694112000000000L)
                    return new DateTime(t - 252000000000L, DateTimeKind.Utc);
                else if (t < 625852260000000000L)
                    return new DateTime(t - 216000000000L, DateTimeKind.Utc);
                else if (t < 626009544000000000L)
                    return new DateTime(t - 252000000000L, DateTimeKind.Utc);
                else if (t < 626009580000000000L)
                    return new DateTime(t - 252000000000L, DateTimeKind.Utc);
                else if (t < 626166828000000000L)
                    return new DateTime(t - 216000000000L, DateTimeKind.Utc);
                else if (t < 626324040000000000L)
                    return new DateTime(t - 252000000000L, DateTimeKind.Utc);
                else if (t < 626324076000000000L)
                    return new DateTime(t - 252000000000L, DateTimeKind.Utc);
                else if (t < 626481324000000000L)
                    return new DateTime(t - 216000000000L, DateTimeKind.Utc);
                else
                    return new DateTime(t - 252000000000L, DateTimeKind.Utc);
            }
            else if (t < 627739308000000000L)
            {
                // When clocks go forward, the local hour between the UTC boundary plus 6 h and
                // plus 7 h never occurs on the clock, yet it is converted with the earlier 6-hour
                // offset. For example local 626795800000000000 is below 626795820000000000, so it
                // becomes 626795584000000000, which lies after the UTC boundary
                // 626795568000000000.
                if (t < 626795820000000000L)
                    return new DateTime(t - 216000000000L, DateTimeKind.Utc);
                else if (t < 626953032000000000L)
                    return new DateTime(t - 252000000000L, DateTimeKind.Utc);
                else if (t < 626953068000000000L)
                    return new DateTime(t - 252000000000L, DateTimeKind.Utc);
                else if (t < 627110316000000000L)
                    return new DateTime(t - 216000000000L, DateTimeKind.Utc);
                else if (t < 627267528000000000L)
                    return new DateTime(t - 252000000000L, DateTimeKind.Utc);
                else if (t < 627267564000000000L)
                    return new DateTime(t - 252000000000L, DateTimeKind.Utc);
                else if (t < 627424812000000000L)
                    return new DateTime(t - 216000000000L, DateTimeKind.Utc);
                else if (t < 627582024000000000L)
                    return new DateTime(t - 252000000000L, DateTimeKind.Utc);
                else if (t < 627582060000000000L)
                    return new DateTime(t - 252000000000L, DateTimeKind.Utc);
                else
                    return new DateTime(t - 216000000000L, DateTimeKind.Utc);
            }
            else if (t < 627902568000000000L)
                return new DateTime(t - 252000000000L, DateTimeKind.Utc);
            else if (t < 627902604000000000L)
                return new DateTime(t - 252000000000L, DateTimeKind.Utc);
            else if (t < 628059816000000000L)
                return new DateTime(t - 216000000000L, DateTimeKind.Utc);
            else if (t < 628199784000000000L)
                return new DateTime(t - 216000000000L, DateTimeKind.Utc);
            else if (t < 628199820000000000L)
                return new DateTime(t - 216000000000L, DateTimeKind.Utc);
            else
                return new DateTime(t - 180000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns the next UTC time after the given UTC time
        /// where there is a DST change, which is a transition
        /// either out of or into daylight savings time, with neither moment
        /// of the transition mattering.
        /// </summary>
        /// <param name="current"> The current UTC time.  If its Kind
        /// attribute is not Utc, it is treated as a local time and
        /// converted to Utc first. </param>
        /// <returns> The next time after the
        /// current time, with its Kind attribute set to
        /// Utc. </returns>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Both Local and Unspecified kinds are taken as local times of this converter, not of
            // the machine's zone, and pass through LocalToUtc, so a repeated local hour is
            // resolved to its earlier UTC instant before the search.
            if (current.Kind != DateTimeKind.Utc)
                current = ((ITimeConverter)this).LocalToUtc(current);
            // The result is the first boundary strictly greater than t; for example t =
            // 627902352000000000 is not below itself, so the chain returns 628199604000000000.
            long t = current.Ticks;
            // The boundaries repeat those in UtcToLocal except 628059600000000000, where the
            // offset stays 6 h, so that instant is never returned. At or after 628199604000000000
            // the fixed value 642814956000000000 is returned, which is the end of the last
            // threshold built in InitializeUtcThresholds.
            if (t < 626009328000000000L)
            {
                // The first change returned is the one from the 16512-second offset to 5 h, which
                // is counted here like any other offset change.
                if (t < 606944282880000000L)
                    return new DateTime(606944282880000000L, DateTimeKind.Utc);
                else if (t < 608880492000000000L)
                    return new DateTime(608880492000000000L, DateTimeKind.Utc);
                else if (t < 624905064000000000L)
                    return new DateTime(624905064000000000L, DateTimeKind.Utc);
                else if (t < 625063140000000000L)
                    return new DateTime(625063140000000000L, DateTimeKind.Utc);
                else if (t < 625220424000000000L)
                    return new DateTime(625220424000000000L, DateTimeKind.Utc);
                else if (t < 625378500000000000L)
                    return new DateTime(625378500000000000L, DateTimeKind.Utc);
                else if (t < 625535784000000000L)
                    return new DateTime(625535784000000000L, DateTimeKind.Utc);
                else if (t < 625693860000000000L)
                    return new DateTime(625693860000000000L, DateTimeKind.Utc);
                else if (t < 625852008000000000L)
                    return new DateTime(625852008000000000L, DateTimeKind.Utc);
                else
                    return new DateTime(626009328000000000L, DateTimeKind.Utc);
            }
            else if (t < 627581808000000000L)
            {
                // Boundaries in this group are spaced roughly half a year apart, for example
                // 626166576000000000 - 626009328000000000 ticks is 15724800 seconds, or 182 days.
                if (t < 626166576000000000L)
                    return new DateTime(626166576000000000L, DateTimeKind.Utc);
                else if (t < 626323824000000000L)
                    return new DateTime(626323824000000000L, DateTimeKind.Utc);
                else if (t < 626481072000000000L)
                    return new DateTime(626481072000000000L, DateTimeKind.Utc);
                else if (t < 626638320000000000L)
                    return new DateTime(626638320000000000L, DateTimeKind.Utc);
                else if (t < 626795568000000000L)
                    return new DateTime(626795568000000000L, DateTimeKind.Utc);
                else if (t < 626952816000000000L)
                    return new DateTime(626952816000000000L, DateTimeKind.Utc);
                else if (t < 627110064000000000L)
                    return new DateTime(627110064000000000L, DateTimeKind.Utc);
                else if (t < 627267312000000000L)
                    return new DateTime(627267312000000000L, DateTimeKind.Utc);
                else if (t < 627424560000000000L)
                    return new DateTime(627424560000000000L, DateTimeKind.Utc);
                else
                    return new DateTime(627581808000000000L, DateTimeKind.Utc);
            }
            else if (t < 627739056000000000L)
                return new DateTime(627739056000000000L, DateTimeKind.Utc);
            else if (t < 627902352000000000L)
                return new DateTime(627902352000000000L, DateTimeKind.Utc);
            else if (t < 628199604000000000L)
                return new DateTime(628199604000000000L, DateTimeKind.Utc);
            else
                return new DateTime(642814956000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns the IReadOnlyList<ITimeZoneThreshold> of all the UTC thresholds
        /// for this time zone, lazily initializing the _utcThresholds
        /// member if necessary.  This is thread-safe.
        /// </summary>
        /// <returns>The IReadOnlyList<ITimeZoneThreshold> object, not
        /// null.</returns>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The outer null check avoids taking the lock once the list exists; the inner check
            // stops a second thread that waited on the lock from building the list again. A
            // separate lock object per cached value means building one list never blocks a request
            // for another.
            if (_utcThresholds == null)
                lock (_lockUtcObj)
                    if (_utcThresholds == null)
                        _utcThresholds = InitializeUtcThresholds();
            // Every call after the first returns the same read-only collection instance, shared by
            // all callers of this converter.
            return _utcThresholds;
        }

        /// <summary>
        /// This was an inline initialization for _utcThresholds
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // A fresh offsets list is created before each threshold, so no two thresholds are
            // handed the same list object.
            var intThresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            // Offsets are in seconds; 16512 here corresponds to the 165120000000 ticks added by
            // UtcToLocal before its first boundary.
            offsets.Add(new TimeZoneOffset(16512, "LMT"));
            // Threshold values are seconds on a base 58064688000 seconds later than tick zero:
            // (2629740288 + 58064688000) × 10000000 = 606944282880000000, the first boundary in
            // UtcToLocal. The offset listed with a threshold is the one in force up to that value.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2629740288L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "DUST-5"));
            // (2823361200 + 58064688000) × 10000000 = 608880492000000000, where UtcToLocal
            // switches from 5 h to 6 h.
            threshold = new TimeZoneThreshold(2823361200L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            // The 6-hour period ends at 4425818400, which maps to tick 624905064000000000, where
            // UtcToLocal first moves to 7 h.
            threshold = new TimeZoneThreshold(4425818400L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            // From here the entries alternate between the 7-hour and 6-hour offsets, each value
            // ending the period of the offset listed with it.
            threshold = new TimeZoneThreshold(4441626000L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4457354400L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            threshold = new TimeZoneThreshold(4473162000L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4488890400L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            threshold = new TimeZoneThreshold(4504698000L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4520512800L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            threshold = new TimeZoneThreshold(4536244800L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4551969600L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            threshold = new TimeZoneThreshold(4567694400L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4583419200L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            threshold = new TimeZoneThreshold(4599144000L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4614868800L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            threshold = new TimeZoneThreshold(4630593600L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4646318400L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            threshold = new TimeZoneThreshold(4662043200L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4677768000L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            threshold = new TimeZoneThreshold(4693492800L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4709217600L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            // This interval, 4725547200 - 4709217600 = 16329600 seconds (189 days), is longer than
            // the 15724800 seconds between the entries just before it; the matching tick
            // boundaries 627739056000000000 and 627902352000000000 differ by the same amount.
            threshold = new TimeZoneThreshold(4725547200L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4741272000L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // The offset is still 21600 seconds, the same as the previous entry, so UtcToLocal
            // keeps adding 6 h across the boundary at 4741272000 and GetNextDSTChange does not
            // report it; only the abbreviation changes.
            offsets.Add(new TimeZoneOffset(21600, "DUSST-6"));
            // (4755272400 + 58064688000) × 10000000 = 628199604000000000, after which UtcToLocal
            // adds 5 h.
            threshold = new TimeZoneThreshold(4755272400L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TJT-5"));
            // This last value maps to 642814956000000000, the tick GetNextDSTChange returns once
            // no earlier change remains; UtcToLocal keeps applying 5 h to times beyond it as well.
            threshold = new TimeZoneThreshold(6216807600L, offsets);
            intThresholds.Add(threshold);
            // Wrapping the list in ReadOnlyCollection means callers holding the returned
            // IReadOnlyList cannot add or remove thresholds.
            return new ReadOnlyCollection<ITimeZoneThreshold>(intThresholds);
        }

        /// <summary>
        /// Returns the IReadOnlyList<ITimeZoneThreshold> of all the local thresholds
        /// for this time zone, lazily initializing the _localThresholds
        /// member if necessary.  This is thread-safe.
        /// </summary>
        /// <returns>The IReadOnlyList<ITimeZoneThreshold> object, not
        /// null.</returns>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // Same double-checked pattern as GetUtcThresholds, guarded by its own lock object.
            if (_localThresholds == null)
                lock (_lockLocalObj)
                    if (_localThresholds == null)
                        _localThresholds = InitializeLocalThresholds();
            return _localThresholds;
        }

        /// <summary>
        /// This was an inline initialization for _localThresholds
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            // Each single-offset local threshold equals the UTC threshold for the same change plus
            // the offset in force after it. An entry holding two offsets ends a local hour that
            // occurs twice, and both offsets are valid during that hour.
            var intThresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(16512, "LMT"));
            // 2629740288 + 18000 = 2629758288, which maps to tick 606944462880000000, the first
            // boundary in LocalToUtc.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2629758288L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "DUST-5"));
            threshold = new TimeZoneThreshold(2823382800L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            // 4425818400 + 25200 = 4425843600, so the local hour from 4425840000 (the UTC value
            // plus 21600) up to this value, which the clock skips, is still counted under the
            // 6-hour offset, as LocalToUtc does.
            threshold = new TimeZoneThreshold(4425843600L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            // 4441626000 + 21600 = 4441647600: local times before this occur only under the 7-hour
            // offset.
            threshold = new TimeZoneThreshold(4441647600L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            // The repeated hour ends at 4441626000 + 25200 = 4441651200, which maps to tick
            // 625063392000000000 in LocalToUtc. The 7-hour offset is listed first, the same one
            // LocalToUtc uses for this hour.
            threshold = new TimeZoneThreshold(4441651200L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            // 4441626000 is not involved here; this value is the next UTC change 4457354400 plus
            // 25200, ending the 6-hour period on the local clock.
            threshold = new TimeZoneThreshold(4457379600L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            threshold = new TimeZoneThreshold(4473183600L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4473187200L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4488915600L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            threshold = new TimeZoneThreshold(4504719600L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4504723200L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4520538000L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            threshold = new TimeZoneThreshold(4536266400L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4536270000L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4551994800L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            threshold = new TimeZoneThreshold(4567716000L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4567719600L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4583444400L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            threshold = new TimeZoneThreshold(4599165600L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4599169200L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4614894000L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            threshold = new TimeZoneThreshold(4630615200L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4630618800L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4646343600L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            threshold = new TimeZoneThreshold(4662064800L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4662068400L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4677793200L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            threshold = new TimeZoneThreshold(4693514400L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4693518000L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4709242800L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            threshold = new TimeZoneThreshold(4725568800L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "DUSST-7"));
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            threshold = new TimeZoneThreshold(4725572400L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "DUST-6"));
            // 4741272000 + 21600 = 4741293600; because the next offset is also 21600 seconds, no
            // local hour repeats or is skipped, and no two-offset entry follows.
            threshold = new TimeZoneThreshold(4741293600L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "DUSST-6"));
            // 4755272400 + 18000 = 4755290400: local times before this occur only under the 6-hour
            // offset labelled DUSST-6.
            threshold = new TimeZoneThreshold(4755290400L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "DUSST-6"));
            offsets.Add(new TimeZoneOffset(18000, "TJT-5"));
            // 4755272400 + 21600 = 4755294000 ends the hour that occurs under both 6 h and 5 h;
            // LocalToUtc converts it with 6 h, the offset listed first here.
            threshold = new TimeZoneThreshold(4755294000L, offsets);
            intThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TJT-5"));
            // 6216807600 + 18000 = 6216825600, the local end of the final 5-hour threshold.
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            intThresholds.Add(threshold);
            // Returned read-only like the UTC list, so the cached collection cannot be changed
            // through the interface.
            return new ReadOnlyCollection<ITimeZoneThreshold>(intThresholds);
        }

        /// <summary>
        /// This can be used to get the shared oject that holds the API information
        /// for this time zone converter.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get {
                // Built at most once per converter under its own lock, using the same
                // double-checked pattern as the threshold lists; the converter passes itself to
                // the TimeZoneThresholdInfo constructor.
                if (_infoObj == null)
                    lock (_lockInfoObj)
                        if (_infoObj == null)
                            _infoObj = new TimeZoneThresholdInfo(this);
                // All callers of this converter receive the same TimeZoneThresholdInfo instance
                // after the first access.
                return _infoObj;
            }
        }
    }
}
