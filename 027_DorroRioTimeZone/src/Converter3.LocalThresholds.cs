using System;
using System.Collections.Generic;
#if (!NETFX2)
#endif
using DorroRio;
namespace DorroRio.TimeZone
{
	internal sealed partial class Converter3 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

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
	}
}
