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
	/// <para>This sub-class is the converter code for the time zone identifier of "37" (Africa/Brazzaville).</para>
	/// </remarks>
	internal sealed class Converter37 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
		#region UTC to Local

		/// <summary>
		/// Offsets are tick constants: 8160000000 ticks is 816 s (+0:13:36) and 36000000000 ticks
		/// is 3600 s (+1:00:00). The input Kind is ignored, so callers must pass a UTC value.
		/// </summary>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
			long ticks = utc.Ticks;

			// Before the single cutover instant the old offset applies; at and after it the new
			// one does. The comparison is strict, so the cutover tick itself already gets +1:00.
			if (ticks < 605471319840000000L) return new DateTime(ticks + 8160000000L, DateTimeKind.Unspecified);

            // The result is Unspecified rather than Local, because it is this zone's wall time and
            // not the machine's.
            return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        }
		#endregion UTC to Local

		#region Local to UTC

		/// <summary>
		/// The input Kind is ignored, and the ticks are read as this zone's wall time.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
			long ticks = local.Ticks;

			// This threshold is the UTC cutover plus the new 3600 s offset (605471319840000000 +
			// 36000000000). Wall times skipped by the forward jump, from cutover+816 s to
			// cutover+3600 s, still take the old offset. That maps them to UTC instants just after
			// the cutover, so no input in the gap is rejected. A result below zero ticks is clamped
			// to DateTime.MinValue.
			if (ticks < 605471355840000000L) return new DateTime(Math.Max(ticks - 8160000000L, 0L), DateTimeKind.Utc);

            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        }
		#endregion Local to UTC

		#region Get Next DST Change

		/// <summary>
		/// Any non-UTC Kind, Local included, is treated as this zone's wall time and converted
		/// first, so the comparison always runs on UTC ticks.
		/// </summary>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
			if (current.Kind != DateTimeKind.Utc)
				current = (this as ITimeConverter).LocalToUtc(current);

			long ticks = current.Ticks;

			// Strictly before the cutover, the cutover itself is the next change.
			if (ticks < 605471319840000000L)
				return new DateTime(605471319840000000L, DateTimeKind.Utc);

            // At or after the cutover, this fixed instant is returned whatever the input.
            return new DateTime(642815100000000000L, DateTimeKind.Utc);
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

            // LMT +0:13:36
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(816, "LMT"));
            threshold = new TimeZoneThreshold(2482443984L, offsets);
            thresholds.Add(threshold);

            // WAT-1 +1:00:00
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(6216822000L, offsets);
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

            // LMT +0:13:36
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(816, "LMT"));
            // Each local threshold is its UTC counterpart plus 3600 s (2482447584 - 2482443984,
            // and 6216825600 - 6216822000).
            threshold = new TimeZoneThreshold(2482447584L, offsets);
            thresholds.Add(threshold);

            // WAT-1 +1:00:00
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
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
		public string TimeZoneId { get { return "37"; } }

		/// <summary>Time Zone Name, full literal name, per the &lt;see cref="ITimeConverter" /&gt; interface.</summary>
		public string TimeZoneName { get { return "Africa/Brazzaville"; } }
            #endregion Public Properties
        #endregion Private Members
    }
}
