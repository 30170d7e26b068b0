using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Converter for one fixed region with a single offset change. Before the change the offset is
    /// 13272 s ("LMT"); from the change onward it is 14400 s ("GST"). Every lookup is a single
    /// comparison against a fixed tick boundary.
    /// </summary>
    internal sealed class Converter27 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        // Time Zone CachedProperties
        public string TimeZoneId { get { return "27"; } }
        /// <summary>
        /// TimeZoneId and TimeZoneName are fixed literals and must stay paired with the offsets and
        /// boundaries hard-coded below.
        /// </summary>
        public string TimeZoneName { get { return "Asia/Dubai"; } }

        // Lock objects for creating thresholds.
        private readonly object _lockUtcObj = new object();

        /// <summary>
        /// Each lazily built field has its own lock, so building one list never blocks a caller
        /// waiting on another.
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
        /// <c>Time Zone</c> named: <c>Asia/Dubai</c> and with Id: 27.
        /// </summary>
        /// <param name="utc"> A nondeterministic <see cref="DateTime"/>. </param>
        /// <returns> The local <see cref="DateTime"/> for the specified Utc datetime.</returns>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            #region DstRegions - Utc region offsets

            // The input's Kind is not checked here. Any DateTime is treated as UTC by its raw
            // ticks.
            var tempTicks = utc.Ticks;

            // The boundary is the UTC instant of the change and is exclusive: a value exactly at
            // it already gets the 14400 s offset. The result is Unspecified because it is a
            // wall-clock time, not an instant.
            if (tempTicks < 605576603280000000L) // LMT
            {
                // 13272 seconds
                return new DateTime(tempTicks + 132720000000L, DateTimeKind.Unspecified);
            }

            // 14400 seconds - GST
            return new DateTime(tempTicks + 144000000000L, DateTimeKind.Unspecified);

            #endregion DstRegions
        }

        /// <summary>
        /// Converts a Local <see cref="DateTime"/> to the associated Utc date/time using the
        /// <c>Time Zone</c> named: <c>Asia/Dubai</c> and with Id: 27.
        /// </summary>
        /// <param name="local"> A nondeterministic <see cref="DateTime"/>. </param>
        /// <returns> The Utc <see cref="DateTime"/> for the specified local datetime.</returns>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            #region DstRegions - local region offsets

            // The local boundary is the UTC boundary plus 14400 s (605576603280000000 +
            // 144000000000 = 605576747280000000). It is expressed in post-change wall-clock time,
            // so local values just below it still use 13272 s.
            var tempTicks = local.Ticks;

            // Subtracting the offset undoes UtcToLocal. For example, a local value one tick past
            // the boundary minus 144000000000 ticks lands one tick past the UTC boundary. The
            // result is marked Utc.
            if (tempTicks < 605576747280000000L) // LMT
            {
                // 13272 seconds
                return new DateTime(Math.Max(tempTicks - 132720000000L, 0L), DateTimeKind.Utc);
            }

            // 14400 seconds - GST
            return new DateTime(tempTicks - 144000000000L, DateTimeKind.Utc);

            #endregion DstRegions
        }

        /// <summary>
        /// Determines the next date/time change for tempm Utc to local for the
        /// <c>Time Zone</c> named: <c>Asia/Dubai</c> and with Id: 27.
        /// </summary>
        /// <param name="current"> A nondeterministic <see cref="DateTime"/>. </param>
        /// <returns> The next date/time change.</returns>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, including Local, is first run through this zone's
            // LocalToUtc, so every comparison below is in UTC ticks.
            if (current.Kind != DateTimeKind.Utc)
                current = ((ITimeConverter)this).LocalToUtc(current);

            var tempTicks = current.Ticks;

            #region DstRegions - next Utc change moment        

            // The UTC change boundary, identical to the one used in UtcToLocal.
            if (tempTicks < 605576603280000000L)
            {
                // Before the change, the next change is the boundary itself, returned as a Utc
                // instant.
                return new DateTime(605576603280000000L, DateTimeKind.Utc);
            }

            // At or after the boundary, the same fixed value is always returned whatever the
            // input, even if the input is later than that value.
            return new DateTime(642814992000000000L, DateTimeKind.Utc);

            #endregion DstRegions
        }

        /// <summary>
        /// Gets a sorted list of <see cref="TimeZoneThreshold"/> used to convert a UTC <see cref="DateTime"/>
        /// to a local <see cref="DateTime"/> using the <c>Time Zone Database</c> named: <c>Asia/Dubai</c> and with Id: 27.
        /// </summary>
        /// <returns> A sorted list of Utc thresholds.</returns>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            #region utc-threshold
            
            // Double-checked lazy build. The unlocked test skips locking once the list exists, and
            // the inner test keeps a racing second caller from rebuilding it.
            if (_utcThresholds == null)
                lock (_lockUtcObj)
                    if (_utcThresholds == null)
                        _utcThresholds = InitializeUtcThresholds();

            // The same read-only instance is returned on every call after initialization.
            return _utcThresholds;
        }

        /// <summary>
        /// Initializes UTC thresholds.
        /// </summary>
        /// <returns> A list of thresholds. </returns>
        // ReSharper disable once SuggestBaseTypeForParameter
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds() // explicit param is desired
        {
            // Entries must be added in ascending threshold order, because callers receive the list
            // as sorted.
            var utcThresholds = new List<ITimeZoneThreshold>();

            // threshold 1
            {
                // Time Zone Offset Enumeration Start - LMT
                var timeZoneOffsets = new List<ITimeZoneOffset>();
                // The offset is in seconds (13272 s = 132720000000 ticks in the conversion code
                // above), paired with its abbreviation.
                timeZoneOffsets.Add(new TimeZoneOffset((13272), "LMT"));

                ITimeZoneThreshold threshold = new TimeZoneThreshold(2492972328L, timeZoneOffsets);

                // Add threshold to arrays
                utcThresholds.Add(threshold);

                // Time Zone Offset Enumeration End

            }

            // threshold 2
            {
                // Time Zone Offset Enumeration Start - GST
                var timeZoneOffsets = new List<ITimeZoneOffset>();
                timeZoneOffsets.Add(new TimeZoneOffset((14400), "GST"));

                // This threshold and the first are in seconds. Their local counterparts are
                // exactly 14400 s larger.
                ITimeZoneThreshold threshold = new TimeZoneThreshold(6216811200L, timeZoneOffsets);

                // Add threshold to arrays
                utcThresholds.Add(threshold);

                // Time Zone Offset Enumeration End

            }

            // Wrapped read-only so the cached list cannot be changed by callers.
            return utcThresholds.AsReadOnly();

            #endregion utc-threshold
        }

        /// <summary>
        /// Gets a sorted list of <see cref="TimeZoneThreshold"/> used to convert
        /// a local <see cref="DateTime"/> to a UTC <see cref="DateTime"/>
        /// using the <c>Time Zone</c> named: <c>Asia/Dubai</c> and with Id: 27.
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
                timeZoneOffsets.Add(new TimeZoneOffset((13272), "LMT"));

                // Equals the UTC threshold plus 14400 s (2492972328 + 14400 = 2492986728),
                // matching the local boundary used in LocalToUtc.
                ITimeZoneThreshold threshold = new TimeZoneThreshold(2492986728L, timeZoneOffsets);

                // Add threshold to arrays
                localThresholds.Add(threshold);

                // Time Zone Offset Enumeration End

            }

            // threshold 2
            {
                // Time Zone Offset Enumeration Start - GST
                var timeZoneOffsets = new List<ITimeZoneOffset>();
                timeZoneOffsets.Add(new TimeZoneOffset((14400), "GST"));

                // 6216811200 + 14400 = 6216825600, the same 14400 s shift as the UTC list.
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
                // Built at most once under its own lock. The info object is constructed from this
                // converter, so it sees the same threshold lists.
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
