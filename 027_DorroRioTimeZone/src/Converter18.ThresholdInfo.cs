/*
 * Lazily builds this converter's TimeZoneThresholdInfo once with double-checked locking and
 * exposes it only through the explicit interface property.
 */
using System;

namespace DorroRio.TimeZone
{
	internal sealed partial class Converter18 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
		{
			get
			{
				if (_infoObj == null)
				{
					lock (_lockInfoObj)
					{
						// Checked again under the lock so that threads racing past the first check
						// don't each create an instance.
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
		public Converter18()
		{
		}
	}
}
