namespace DorroRio.TimeZone
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	// PLATFORM_LIBRARY, TIME_ZONE
	/// <summary>
	/// A specific &lt;see cref="ITimeConverter" /&gt; sub-class with time zone database converter code.
	/// </summary>
	/// <remarks>
	/// <para>This sub-class is the converter code for the time zone identifier of "38" (Africa/Bujumbura).</para>
	/// </remarks>
	internal sealed class Converter38 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
		#region UTC to Local

		/// <summary>
		/// Offsets are tick constants: 78200000000 ticks is 7820 s (+2:10:20) and 72000000000 ticks
		/// is 7200 s (+2:00:00). The input Kind is ignored, so callers must pass a UTC value.
		/// </summary>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
			long ticks = utc.Ticks;

			// Before the cutover the old offset applies, and the cutover tick itself already gets
			// +2:00. The result is Unspecified because it is this zone's wall time.
			if (ticks < 600263057800000000L) return new DateTime(ticks + 78200000000L, DateTimeKind.Unspecified);

            return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
		#endregion UTC to Local

		#region Local to UTC

		/// <summary>
		/// The input Kind is ignored, and the ticks are read as this zone's wall time.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
			long ticks = local.Ticks;

			// This threshold is the UTC cutover plus the new 7200 s offset (600263057800000000 +
			// 72000000000). At the cutover the clock goes back 620 s, so wall times from
			// cutover+7200 s to cutover+7820 s occur twice. Here they take the new offset, which
			// resolves each one to the later of its two instants.
			if (ticks < 600263129800000000L) return new DateTime(Math.Max(ticks - 78200000000L, 0L), DateTimeKind.Utc);

            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
		#endregion Local to UTC

		#region Get Next DST Change

		/// <summary>
		/// Any non-UTC Kind is treated as this zone's wall time and converted first. Repeated wall
		/// times therefore count as after the cutover.
		/// </summary>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
			if (current.Kind != DateTimeKind.Utc)
				current = (this as ITimeConverter).LocalToUtc(current);

			long ticks = current.Ticks;

			// Strictly before the cutover, the cutover itself is the next change.
			if (ticks < 600263057800000000L)
				return new DateTime(600263057800000000L, DateTimeKind.Utc);

            // At or after the cutover, this fixed instant is returned whatever the input.
            return new DateTime(642815064000000000L, DateTimeKind.Utc);
        }
		#endregion Get Next DST Change

		#region UTC Thresholds

		/// <summary>
		/// Provides the threshold information for UTC &lt;-&gt; Local transitions.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
		{
			// Double-checked lazy creation: the unlocked test skips the lock once the list exists,
			// and the second test under the lock stops two threads from both building it.
			if (_utcThresholds == null)
			{
				lock (_lockUtcObj)
				{
					if (_utcThresholds == null)
						_utcThresholds = InitializeUtcThresholds();
				}
			}

			return _utcThresholds;
		}

		/// <summary>
		/// Initializes the threshold information for UTC &lt;-&gt; Local transitions.
		/// </summary>
		/// <returns>
		/// List of thresholds, in UTC, converted to !NET Standard branded objects.
		/// </returns>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			#region Estimated Modeled Offsets

			// The entries are in ascending order, one offset each. The offsets repeat those used
			// by the tick conversions above, so a change to one must be mirrored in the other.
			List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets;
			ITimeZoneThreshold threshold;

            // LMT +2:10:20
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7820, "LMT"));
            threshold = new TimeZoneThreshold(1961617780L, offsets);
            thresholds.Add(threshold);

            // CAT-2 +2:00:00
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(6216818400L, offsets);
            thresholds.Add(threshold);
			#endregion Estimated Modeled Offsets

			return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
		}
		#endregion UTC Thresholds

		#region Local Thresholds

		/// <summary>
		/// Provides the threshold information for Local &lt;-&gt; UTC transitions.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
		{
			if (_localThresholds == null)
			{
				lock (_lockLocalObj)
				{
					if (_localThresholds == null)
						_localThresholds = InitializeLocalThresholds();
				}
			}

			return _localThresholds;
		}

		/// <summary>
		/// Initializes the threshold information for Local &lt;-&gt; UTC transitions.
		/// </summary>
		/// <returns>
		/// List of thresholds, in Local, converted to !NET Standard branded objects.
		/// </returns>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		{
			#region Estimated Modeled Offsets

			List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsets;
			ITimeZoneThreshold threshold;

            // LMT +2:10:20
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7820, "LMT"));
            // Each local threshold is its UTC counterpart plus 7200 s (1961624980 - 1961617780,
            // and 6216825600 - 6216818400).
            threshold = new TimeZoneThreshold(1961624980L, offsets);
            thresholds.Add(threshold);

            // CAT-2 +2:00:00
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            thresholds.Add(threshold);
			#endregion Estimated Modeled Offsets

			return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
		}
		#endregion Local Thresholds

		#region Time Zone Threshold Info

		/// <summary>
		/// Access to the &lt;see cref="TimeZoneThresholdInfo" /&gt; instance related to this object.
		/// </summary>
		TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
		{
			get
			{
				// Same double-checked pattern, with its own lock, so building the info does not
				// wait on the threshold lists.
				if (_infoObj == null)
				{
					lock (_lockInfoObj)
					{
						if (_infoObj == null)
							_infoObj = new TimeZoneThresholdInfo(this);
					}
				}

				return _infoObj;
			}
		}
		#endregion Time Zone Threshold Info

		#region Private Members

			#region Private Fields

		/// <summary>UTC threshold lock object to ensure thread safe evaluation code for the &lt;see cref="ITimeZoneThresholdInfoProvider" /&gt; interface.</summary>
		private readonly object _lockUtcObj = new object();

		/// <summary>Local threshold lock object to ensure thread safe evaluation code for the &lt;see cref="ITimeZoneThresholdInfoProvider" /&gt; interface.</summary>
		private readonly object _lockLocalObj = new object();

		/// <summary>Threshold Info lock object to ensure thread safe evaluation code for the &lt;see cref="ITimeZoneThresholdInfoProvider" /&gt; interface.</summary>
		private readonly object _lockInfoObj = new object();

		/// <summary>UTC-&gt;Local data model interface for &lt;see cref="ITimeZoneThresholdInfoProvider" /&gt; interface.</summary>
		private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

		/// <summary>Local-&gt;UTC data model interface for &lt;see cref="ITimeZoneThresholdInfoProvider" /&gt; interface.</summary>
		private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

		/// <summary>Threshold Info data model interface for &lt;see cref="ITimeZoneThresholdInfoProvider" /&gt; interface.</summary>
		private TimeZoneThresholdInfo _infoObj;
			#endregion Private Fields

			#region Public Properties

		/// <summary>Time Zone ID, used to track against other object types, per the &lt;see cref="ITimeConverter" /&gt; interface.</summary>
		public string TimeZoneId { get { return "38"; } }

		/// <summary>Time Zone Name, full literal name, per the &lt;see cref="ITimeConverter" /&gt; interface.</summary>
		public string TimeZoneName { get { return "Africa/Bujumbura"; } }
            #endregion Public Properties
        #endregion Private Members
    }
}
