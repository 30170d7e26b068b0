/*
 * Pairs an instant in seconds with its offsets. In Converter99's tables these are the offsets in
 * force before the instant: one normally, two for a local hour that repeats.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using DorroRio.Attributes;


namespace DorroRio.TimeZone
{
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  [DataSynchronizationContract(ClientSynchronizationMode.Serialize, DatabaseSynchronizationMode.None)]
  [Serializable]
  public class TimeZoneThreshold : ITimeZoneThreshold
  {
    [DataSynchronizationMember(ClientMemberName = "i")]
    public long MInstant { get; private set; }

    [DataSynchronizationMember(ClientMemberName = "o")]
    public IReadOnlyList<ITimeZoneOffset> Offsets { get; private set; }

    /// <summary>
    /// ReadOnlyCollection wraps the list rather than copying it, so each threshold needs its own
    /// list, which is how Converter99 builds them.
    /// </summary>
    internal TimeZoneThreshold(long utcThreshold, List<ITimeZoneOffset> offsets) {
      MInstant = utcThreshold;
      Offsets = new ReadOnlyCollection<ITimeZoneOffset>(offsets);
    }
  }
}
