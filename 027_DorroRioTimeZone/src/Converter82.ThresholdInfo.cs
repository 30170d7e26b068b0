/*
 * Lazily creates one TimeZoneThresholdInfo for this converter on the first read of ThresholdInfo,
 * using a check, a lock on _lockInfoObj and a second check, then returns it.
 */
using System;
using DorroRio;

namespace DorroRio.TimeZone
{
	internal sealed partial class Converter82 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo {
			get {
				if (_infoObj == null) {
					lock (_lockInfoObj) {
						if (_infoObj == null) {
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
