/*
 * Declares a partial converter for one zone, fixing its identifier to "7" and its IANA name.
 */
using System.Collections.Generic;
using System;

using DorroRio;

namespace DorroRio.TimeZone
{
  internal sealed partial class Converter7 : ITimeConverter, ITimeZoneThresholdInfoProvider
  {
    private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

    public string TimeZoneId => "7";

    /// <summary>
    /// An IANA tz database name, distinct from the numeric identifier above.
    /// </summary>
    public string TimeZoneName => "America/New_York";
  }
}
