/*
 * Holds one UTC offset in seconds and its abbreviation, serialized to clients under the short
 * names "s" and "m".
 */
using System;
using System.ComponentModel;
using DorroRio.Attributes;

namespace DorroRio.TimeZone
{
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  [DataSynchronizationContract(ClientSynchronizationMode.Serialize, DatabaseSynchronizationMode.None)]
  [Serializable]
  public class TimeZoneOffset : ITimeZoneOffset
  {
    [DataSynchronizationMember(ClientMemberName = "s")]
    public int OffsetSeconds { get; private set; }

    [DataSynchronizationMember(ClientMemberName = "m")]
    public string TimezoneMarker { get; private set; }

    /// <summary>
    /// Takes a long but stores an int. Converter99 passes offsets of only a few hours in seconds.
    /// </summary>
    internal TimeZoneOffset(long offsetSeconds, string abbreviation) {
      OffsetSeconds = (int)offsetSeconds;
      TimezoneMarker = abbreviation;
    }
  }
}
