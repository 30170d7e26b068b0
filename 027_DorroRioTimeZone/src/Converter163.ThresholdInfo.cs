using System;

namespace DorroRio.TimeZone
{
	internal sealed partial class Converter163 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		/// <summary>
		/// Returns an object that describes the time zone fall back and spring forward thresholds.
		/// </summary>
		/// <returns>
		/// An object that describes the time zone thresholds.
		/// </returns>
		TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
		{
			get
			{
				// Once created, later calls skip the lock entirely.
				if (_infoObj == null)
				{
					lock (_lockInfoObj)
					{
						// Checked again under the lock because another thread may have created the
						// object while this one waited; without it a second instance could replace
						// the first.
						if (_infoObj == null)
						{
							_infoObj = new TimeZoneThresholdInfo(this);
						}
					}
				}

				return _infoObj;
			}
		}

		private readonly object _lockUtcObj = new object();
		private readonly object _lockLocalObj = new object();
		private readonly object _lockInfoObj = new object();
	}
}
