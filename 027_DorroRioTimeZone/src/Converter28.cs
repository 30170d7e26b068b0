using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Converter for one fixed region. Before a single boundary the offset is -968 s ("LMT"); from
    /// the boundary onward it is 0 s ("GMT0").
    /// </summary>
    internal sealed class Converter28 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        // Time Zone CachedProperties
        public string TimeZoneId { get { return "28"; } }
        /// <summary>
        /// The identifying literals must stay paired with the offsets and boundaries below.
        /// </summary>
        public string TimeZoneName { get { return "Africa/Abidjan"; } }

        // Lock objects for creating thresholds.
        private readonly object _lockUtcObj = new object();

        /// <summary>
        /// Separate locks let each lazily built field initialize independently.
        /// </summary>
        private readonly object _lockLocalObj = new object();

        // The list of Utc thresholds for this converter. Lazily initialized.
        private System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> _utcThresholds;

        // The list of Local thresholds for this converter. Lazily initialized..
        private System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> _localThresholds;
        
        // Lock object for creating info object.
        private readonly object _lockInfoObj = new object();

        // Threshold info containing thresholds and ranges. Lazily initialized.
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Converts a Utc <see cref="DateTime"/> to the associated local date/time using the
        /// <c>Time Zone</c> named: <c>Africa/Abidjan</c> and with Id: 28.
        /// </summary>
        /// <param name="utc"> A nondeterministic <see cref="DateTime"/>. </param>
        /// <returns> The local <see cref="DateTime"/> for the specified Utc datetime.</returns>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            #region DstRegions - Utc region offsets

            var tempTicks = utc.Ticks;

            // Exclusive UTC boundary: from it onward the offset is zero, so local time equals UTC.
            // The result is Unspecified.
            if (tempTicks < 603052137680000000L)
            {
                // -968.0 seconds
                return new DateTime(Math.Max(tempTicks - 9680000000L, 0L), DateTimeKind.Unspecified);
            }

            // 0.0 seconds
            return new DateTime(tempTicks, DateTimeKind.Unspecified);

            #endregion DstRegions
        }


        /// <summary>
        /// Converts a Local <see cref="DateTime"/> to the associated Utc date/time using the
        /// <c>Time Zone</c> named: <c>Africa/Abidjan</c> and with Id: 28.
        /// </summary>
        /// <param name="local"> A nondeterministic <see cref="DateTime"/>. </param>
        /// <returns> The Utc <see cref="DateTime"/> for the specified local datetime.</returns>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            #region DstRegions - local region offsets

            var tempTicks = local.Ticks;

            // The same tick value serves as the local boundary. Since the offset rose from -968 s
            // to 0, local values in the 968 s just below it are never produced by UtcToLocal. Here
            // they still get +968 s and map to UTC at or after the boundary.
            if (tempTicks < 603052137680000000L)
            {
                // -968.0 seconds
                return new DateTime(tempTicks + 9680000000L, DateTimeKind.Utc);
            }

            // 0.0 seconds
            return new DateTime(tempTicks, DateTimeKind.Utc);

            #endregion DstRegions
        }


        /// <summary>
        /// Determines the next date/time change for tempm Utc to local for the
        /// <c>Time Zone</c> named: <c>Africa/Abidjan</c> and with Id: 28.
        /// </summary>
        /// <param name="current"> A nondeterministic <see cref="DateTime"/>. </param>
        /// <returns> The next date/time change.</returns>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Non-Utc inputs are converted through this zone's LocalToUtc before comparing.
            if (current.Kind != DateTimeKind.Utc)
                current = ((ITimeConverter)this).LocalToUtc(current);

            var tempTicks = current.Ticks;

            #region DstRegions - next Utc change moment        

            // Compared against the same UTC boundary as UtcToLocal.
            if (tempTicks < 603052137680000000L)
            {
                return new DateTime(603052137680000000L, DateTimeKind.Utc);
            }

            // At or after the boundary this fixed value is always returned, whatever the input.
            return new DateTime(642815136000000000L, DateTimeKind.Utc);

            #endregion DstRegions
        }

        /// <summary>
        /// Gets a sorted list of <see cref="TimeZoneThreshold"/> used to convert a UTC <see cref="DateTime"/>
        /// to a local <see cref="DateTime"/> using the <c>Time Zone Database</c> named: <c>Africa/Abidjan</c> and with Id: 28.
        /// </summary>
        /// <returns> A sorted list of Utc thresholds.</returns>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            #region utc-threshold
            
            // Double-checked lazy build. Only the first caller builds the list; later callers skip
            // the lock.
            if (_utcThresholds == null)
                lock (_lockUtcObj)
                    if (_utcThresholds == null)
                        _utcThresholds = InitializeUtcThresholds();

            return _utcThresholds;
        }

        /// <summary>
        /// Initializes UTC thresholds.
        /// </summary>
        /// <returns> A list of thresholds. </returns>
        // ReSharper disable once SuggestBaseTypeForParameter
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds() // explicit param is desired
        {
            // Entries must be added in ascending order, because the list is returned as sorted.
            var utcThresholds = new List<ITimeZoneThreshold>();
            // threshold 1
            {
                // Time Zone Offset Enumeration Start - LMT
                var timeZoneOffsets = new List<ITimeZoneOffset>();
                // Negative offset in seconds: local time is 968 s behind UTC.
                timeZoneOffsets.Add(new TimeZoneOffset((-968), "LMT"));

                // The UTC and local lists use identical thresholds in this zone, unlike the 14400
                // s shift between Converter27's lists.
                ITimeZoneThreshold threshold = new TimeZoneThreshold(2240525768L, timeZoneOffsets);

                // Add threshold to arrays
                utcThresholds.Add(threshold);

                // Time Zone Offset Enumeration End

            }

            // threshold 2
            {
                // Time Zone Offset Enumeration Start - GMT0
                var timeZoneOffsets = new List<ITimeZoneOffset>();
                timeZoneOffsets.Add(new TimeZoneOffset((0), "GMT0"));

                // With a zero offset, the UTC and local values for this threshold coincide.
                ITimeZoneThreshold threshold = new TimeZoneThreshold(6216825600L, timeZoneOffsets);

                // Add threshold to arrays
                utcThresholds.Add(threshold);

                // Time Zone Offset Enumeration End

            }
            // Read-only wrapper shared by every caller once cached.
            return utcThresholds.AsReadOnly();

            #endregion utc-threshold
        }

        /// <summary>
        /// Gets a sorted list of <see cref="TimeZoneThreshold"/> used to convert
        /// a local <see cref="DateTime"/> to a UTC <see cref="DateTime"/>
        /// using the <c>Time Zone</c> named: <c>Africa/Abidjan</c> and with Id: 28.
        /// </summary>
        /// <returns> A sorted list of Local thresholds.</returns>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            #region local-threshold

            if (_localThresholds == null)
                lock (_lockLocalObj)
                    if (_localThresholds == null)
                        _localThresholds = InitializeLocalThresholds();

            return _localThresholds;
        }

        /// <summary>
        /// Initializes local thresholds.
        /// </summary>
        /// <returns> A list of thresholds. </returns>
        // ReSharper disable once SuggestBaseTypeForParameter
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds() // explicit param is desired
        {
            var localThresholds = new List<ITimeZoneThreshold>();
            // threshold 1
            {
                // Time Zone Offset Enumeration Start - LMT
                var timeZoneOffsets = new List<ITimeZoneOffset>();
                timeZoneOffsets.Add(new TimeZoneOffset((-968), "LMT"));

                // Identical to the UTC threshold, matching LocalToUtc, which uses one boundary for
                // both directions.
                ITimeZoneThreshold threshold = new TimeZoneThreshold(2240525768L, timeZoneOffsets);

                // Add threshold to arrays
                localThresholds.Add(threshold);

                // Time Zone Offset Enumeration End

            }

            // threshold 2
            {
                // Time Zone Offset Enumeration Start - GMT0
                var timeZoneOffsets = new List<ITimeZoneOffset>();
                timeZoneOffsets.Add(new TimeZoneOffset((0), "GMT0"));

                ITimeZoneThreshold threshold = new TimeZoneThreshold(6216825600L, timeZoneOffsets);

                // Add threshold to arrays
                localThresholds.Add(threshold);

                // Time Zone Offset Enumeration End

            }
            return localThresholds.AsReadOnly();

            #endregion local-threshold
        }

        /// <summary>
        /// Gets an object which contains DST thresholds and local time ranges.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                #region InitThresholdInfo
                // Built at most once under its own lock from this converter's thresholds.
                if (_infoObj == null)
                    lock (_lockInfoObj)
                        if (_infoObj == null)
                            _infoObj = new TimeZoneThresholdInfo(this);

                return _infoObj;
                #endregion InitThresholdInfo
            }
        }
    }
}
