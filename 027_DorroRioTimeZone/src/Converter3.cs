// THIS CODE WAS AUTOMATICALLY GENERATED. DO _NOT_ MODIFY!
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
	internal sealed partial class Converter3 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{

		/// <summary>
		/// Internal zone code, distinct from TimeZoneName; both identify the same zone.
		/// </summary>
		public string TimeZoneId
		{
			get
			{
				return "3";
			}
		}

		public string TimeZoneName
		{
			get
			{
				// Standard IANA zone name for Atlantic time.
				return "America/Halifax";
			}
		}
	}
}
