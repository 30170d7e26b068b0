/*
 * Converts DateTime values between UTC and the Pacific/Honolulu zone using hard-coded tick bounds,
 * reports the next UTC offset change, and exposes the same changes as threshold lists. UtcToLocal,
 * LocalToUtc and GetNextDSTChange each walk an ascending chain of tick comparisons and return at
 * the first bound the input is below. Their bounds must therefore stay in step with one another
 * and with the threshold lists. GetNextDSTChange passes non-UTC input through LocalToUtc first.
 * The two threshold lists and the info object are each built once per instance under their own
 * lock, then reused.
 */
using System;
using DorroRio;
using System.Collections.Generic;
namespace DorroRio.TimeZone
{
    internal sealed class Converter9 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		#region Constants
		#region IDs
		public string TimeZoneId => "9";
		public string TimeZoneName => "Pacific/Honolulu";
		#endregion
		#endregion

		#region Implementations
		#region ITimeConverter
		/// <summary>
		/// Picks the offset whose UTC range contains the input and subtracts it in ticks, at
		/// 10,000,000 ticks per second; for example, 378000000000 ticks is 37800 s, or 10.5 hours.
		/// The input's Kind is not checked, and the result is always Unspecified.
		/// </summary>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
		{
			var utcTicks = utc.Ticks;
			if (utcTicks < 598014954860000000)
			{
				// Math.Max stops the tick count from going negative for inputs less than 37886 s
				// after DateTime.MinValue, because the DateTime constructor rejects negative
				// ticks; such inputs return MinValue.
				return new DateTime(Math.Max(utcTicks - 378860000000, 0L), DateTimeKind.Unspecified);	
			}
			if (utcTicks < 609783138000000000)
			{
				return new DateTime(utcTicks - 378000000000, DateTimeKind.Unspecified);	
			}
			// Each bound is a UTC instant where the offset changes, and GetNextDSTChange returns
			// that same value for inputs below it.
			if (utcTicks < 609801606000000000)
			{
				return new DateTime(utcTicks - 342000000000, DateTimeKind.Unspecified);	
			}
			if (utcTicks < 612553986000000000)
			{
				return new DateTime(utcTicks - 378000000000, DateTimeKind.Unspecified);	
			}
			if (utcTicks < 613702206000000000)
			{
				return new DateTime(utcTicks - 342000000000, DateTimeKind.Unspecified);	
			}
			if (utcTicks < 614234466000000000)
			{
				return new DateTime(utcTicks - 378000000000, DateTimeKind.Unspecified);	
			}
			return new DateTime(utcTicks - 360000000000, DateTimeKind.Unspecified);	
		}

		/// <summary>
		/// Each bound is the matching UTC bound minus the offset that starts there, for example
		/// 609783138000000000 - 342000000000 = 609782796000000000. Local times in the skipped hour
		/// just before such a bound fall into the earlier branch and take the earlier offset. The
		/// result's Kind is Utc.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
			var localTicks = local.Ticks;
			if (localTicks < 598014576860000000)
			{
				return new DateTime(localTicks + 378860000000, DateTimeKind.Utc);	
			}
			if (localTicks < 609782796000000000)
			{
				return new DateTime(localTicks + 378000000000, DateTimeKind.Utc);	
			}
			// Local ticks from 609801228000000000 up to 609801264000000000 occur twice, once
			// before and once after the UTC change at 609801606000000000. This branch and the next
			// both add the daylight offset, so the repeated hour resolves to its earlier UTC
			// instant.
			if (localTicks < 609801228000000000)
			{
				return new DateTime(localTicks + 342000000000, DateTimeKind.Utc);	
			}
			if (localTicks < 609801264000000000)
			{
				return new DateTime(localTicks + 342000000000, DateTimeKind.Utc);	
			}
			if (localTicks < 612553644000000000)
			{
				return new DateTime(localTicks + 378000000000, DateTimeKind.Utc);	
			}
			if (localTicks < 613701828000000000)
			{
				return new DateTime(localTicks + 342000000000, DateTimeKind.Utc);	
			}
			// Same repeated-hour handling, here for the UTC change at 613702206000000000.
			if (localTicks < 613701864000000000)
			{
				return new DateTime(localTicks + 342000000000, DateTimeKind.Utc);	
			}
			if (localTicks < 614234106000000000)
			{
				return new DateTime(localTicks + 378000000000, DateTimeKind.Utc);	
			}
			// From 614234466000000000 - 360000000000 onward, the fixed 10-hour offset applies with
			// no further bounds.
			return new DateTime(localTicks + 360000000000, DateTimeKind.Utc);	
		}

		/// <summary>
		/// Returns the first UTC bound strictly greater than the input, so an input exactly on a
		/// bound yields the following bound.
		/// </summary>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
		{
			// Local and Unspecified inputs are both read as wall-clock time in this zone, not the
			// machine's zone, because they go through this class's LocalToUtc.
			if (current.Kind != DateTimeKind.Utc)
			{
				current = ((ITimeConverter)this).LocalToUtc(current);
			}
			var currentTicks = current.Ticks;
			if (currentTicks < 598014954860000000)
			{
				return new DateTime(598014954860000000, DateTimeKind.Utc);	
			}
			if (currentTicks < 609783138000000000)
			{
				return new DateTime(609783138000000000, DateTimeKind.Utc);	
			}
			if (currentTicks < 609801606000000000)
			{
				return new DateTime(609801606000000000, DateTimeKind.Utc);	
			}
			if (currentTicks < 612553986000000000)
			{
				return new DateTime(612553986000000000, DateTimeKind.Utc);	
			}
			if (currentTicks < 613702206000000000)
			{
				return new DateTime(613702206000000000, DateTimeKind.Utc);	
			}
			if (currentTicks < 614234466000000000)
			{
				return new DateTime(614234466000000000, DateTimeKind.Utc);	
			}
			// Past the last bound, one fixed instant is returned. Divided by 10,000,000 and
			// reduced by 58064688000 s, the same gap that separates every tick bound from its UTC
			// threshold value, it equals the last entry, 6216861600.
			return new DateTime(642815496000000000, DateTimeKind.Utc);	
		}
		#endregion

		#region ITimeZoneThresholdInfoProvider
		/// <summary>
		/// Guards the one-time build of _utcThresholds; once the list exists, the null check
		/// outside the lock skips locking.
		/// </summary>
		readonly object _lockUtcObj = new object();
		IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
		{
			if (_utcThresholds == null)
			{
				lock (_lockUtcObj)
				{
					if (_utcThresholds == null)
					{
						_utcThresholds = InitializeUtcThresholds();
					}
				}
			}
			return _utcThresholds;
		}

		/// <summary>
		/// Builds one entry per offset period in ascending order, each holding its offset and
		/// threshold value. The values are the UTC tick bounds scaled to seconds and shifted by
		/// 58064688000 s, for example 598014954860000000 / 10,000,000 - 58064688000 = 1736807486.
		/// Offsets are in seconds and match the tick offsets, such as -37886 s for 378860000000
		/// ticks. A new offset list is created for each entry, so no two entries share a list.
		/// </summary>
		private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			var utcThresholds = new List<ITimeZoneThreshold>();
			var tempOffsets = new List<ITimeZoneOffset>();
			tempOffsets.Add(new TimeZoneOffset(-37886, "LMT"));
			ITimeZoneThreshold tempWrapper = new TimeZoneThreshold(1736807486, tempOffsets);
			utcThresholds.Add(tempWrapper);
			tempOffsets = new List<ITimeZoneOffset>();
			tempOffsets.Add(new TimeZoneOffset(-37800, "HST10H"));
			tempWrapper = new TimeZoneThreshold(2913625800, tempOffsets);
			utcThresholds.Add(tempWrapper);
			tempOffsets = new List<ITimeZoneOffset>();
			tempOffsets.Add(new TimeZoneOffset(-34200, "HDT9H"));
			tempWrapper = new TimeZoneThreshold(2915472600, tempOffsets);
			utcThresholds.Add(tempWrapper);
			tempOffsets = new List<ITimeZoneOffset>();
			tempOffsets.Add(new TimeZoneOffset(-37800, "HST10H"));
			tempWrapper = new TimeZoneThreshold(3190710600, tempOffsets);
			utcThresholds.Add(tempWrapper);
			tempOffsets = new List<ITimeZoneOffset>();
			tempOffsets.Add(new TimeZoneOffset(-34200, "HDT9H"));
			tempWrapper = new TimeZoneThreshold(3305532600, tempOffsets);
			utcThresholds.Add(tempWrapper);
			tempOffsets = new List<ITimeZoneOffset>();
			tempOffsets.Add(new TimeZoneOffset(-37800, "HST10H"));
			tempWrapper = new TimeZoneThreshold(3358758600, tempOffsets);
			utcThresholds.Add(tempWrapper);
			tempOffsets = new List<ITimeZoneOffset>();
			tempOffsets.Add(new TimeZoneOffset(-36000, "HST"));
			tempWrapper = new TimeZoneThreshold(6216861600, tempOffsets);
			utcThresholds.Add(tempWrapper);
			return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(utcThresholds); 
		}
		
		readonly object _lockLocalObj = new object();
		IReadOnlyList<ITimeZoneThreshold> _localThresholds;

		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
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
		/// Each local value is the UTC value less the offset that starts there, for example
		/// 2913625800 - 34200 = 2913591600. After the same scaling, this matches LocalToUtc's
		/// bounds.
		/// </summary>
		private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		{
			var localThresholds = new List<ITimeZoneThreshold>();
			var tempOffsets = new List<ITimeZoneOffset>();
			tempOffsets.Add(new TimeZoneOffset(-37886, "LMT"));
			ITimeZoneThreshold tempWrapper = new TimeZoneThreshold(1736769686, tempOffsets);
			localThresholds.Add(tempWrapper);
			tempOffsets = new List<ITimeZoneOffset>();
			tempOffsets.Add(new TimeZoneOffset(-37800, "HST10H"));
			tempWrapper = new TimeZoneThreshold(2913591600, tempOffsets);
			localThresholds.Add(tempWrapper);
			tempOffsets = new List<ITimeZoneOffset>();
			tempOffsets.Add(new TimeZoneOffset(-34200, "HDT9H"));
			tempWrapper = new TimeZoneThreshold(2915434800, tempOffsets);
			localThresholds.Add(tempWrapper);
			tempOffsets = new List<ITimeZoneOffset>();
			// An entry with two offsets marks the repeated local hour, here from 2915434800 to
			// 2915438400 (3600 s), where both daylight and standard time apply; LocalToUtc covers
			// the same span with its paired branches.
			tempOffsets.Add(new TimeZoneOffset(-34200, "HDT9H"));
			tempOffsets.Add(new TimeZoneOffset(-37800, "HST10H"));
			tempWrapper = new TimeZoneThreshold(2915438400, tempOffsets);
			localThresholds.Add(tempWrapper);
			tempOffsets = new List<ITimeZoneOffset>();
			tempOffsets.Add(new TimeZoneOffset(-37800, "HST10H"));
			tempWrapper = new TimeZoneThreshold(3190676400, tempOffsets);
			localThresholds.Add(tempWrapper);
			tempOffsets = new List<ITimeZoneOffset>();
			tempOffsets.Add(new TimeZoneOffset(-34200, "HDT9H"));
			tempWrapper = new TimeZoneThreshold(3305494800, tempOffsets);
			localThresholds.Add(tempWrapper);
			tempOffsets = new List<ITimeZoneOffset>();
			tempOffsets.Add(new TimeZoneOffset(-34200, "HDT9H"));
			tempOffsets.Add(new TimeZoneOffset(-37800, "HST10H"));
			tempWrapper = new TimeZoneThreshold(3305498400, tempOffsets);
			localThresholds.Add(tempWrapper);
			tempOffsets = new List<ITimeZoneOffset>();
			tempOffsets.Add(new TimeZoneOffset(-37800, "HST10H"));
			tempWrapper = new TimeZoneThreshold(3358722600, tempOffsets);
			localThresholds.Add(tempWrapper);
			tempOffsets = new List<ITimeZoneOffset>();
			tempOffsets.Add(new TimeZoneOffset(-36000, "HST"));
			tempWrapper = new TimeZoneThreshold(6216825600, tempOffsets);
			localThresholds.Add(tempWrapper);
			return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(localThresholds); 
		}

        readonly object _lockInfoObj = new object();
        TimeZoneThresholdInfo _infoObj;
        /// <summary>
        /// TimeZoneThresholdInfo is created once per instance and given this provider. Creation
        /// happens inside the lock, so concurrent first reads share one object.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        if (_infoObj == null)
                        {
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }
		#endregion
		#endregion
	}
}
