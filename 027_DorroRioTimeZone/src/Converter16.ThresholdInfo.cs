/*
 * Builds the time zone's threshold info on first read and hands every later caller the same
 * instance, using double-checked locking so threads share one object.
 */
using System;


namespace DorroRio.TimeZone{
	internal sealed partial class Converter16 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		#region Threshold info for the time zone

		TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo {
			get {
				if (_infoObj == null) {
					lock (_lockInfoObj) {
						// Checked again inside the lock so that a thread which waited on the lock
						// doesn't build a second instance.
						if (_infoObj == null) {
							_infoObj = new TimeZoneThresholdInfo(this);
						}
					}
				}

				return _infoObj;
			}
		}

		#endregion

		private readonly object _lockUtcObj = new object();
		private readonly object _lockLocalObj = new object();
		private readonly object _lockInfoObj = new object();
	}
}
