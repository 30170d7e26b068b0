/*
 * Flattens a provider's UTC and local threshold lists into parallel serializable lists. Each
 * distinct marker-and-offset pair is stored once in TZMarkerList and TZOffsetList, and the
 * per-threshold lists hold indexes into them. Both threshold lists are read from last to first, so
 * the instant lists come out newest first. The UTC pass keeps one index per threshold, while the
 * local pass keeps a list of indexes so that a repeated local hour can name both offsets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DorroRio.Attributes;
using DorroRio.Attributes.TypingsGeneration;

namespace DorroRio.TimeZone
{
  /// <summary>
  /// Represents data for a list of TimeZones.
  /// </summary>
  /// <remarks>
  /// Contains lookup tables in both directions to convert from UTC to Local time and vice versa.
  /// </remarks>
  [DataSynchronizationContract(ClientSynchronizationMode.CompressionOnlyEnum, DatabaseSynchronizationMode.None)]
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  [NotBindable]
  [Serializable]
  public class TimeZoneThresholdInfo
  {
    [DataSynchronizationMember(ClientMemberName = "timeZoneId")]
    [NonNullable]
    public string TimeZoneId { get; private set; }

    [DataSynchronizationMember(ClientMemberName = "timeZoneName")]
    [NonNullable]
    public string TimeZoneName { get; private set; }

    [DataSynchronizationMember(ClientMemberName = "tzMarkerList")]
    [NonNullable(NonNullableMode.WithGenerics)]
    public List<string> TZMarkerList { get; private set; }

    [DataSynchronizationMember(ClientMemberName = "tzOffsetList")]
    [NonNullable]
    public List<int> TZOffsetList { get; private set; }

    [DataSynchronizationMember(ClientMemberName = "utc2LocalMInstants")]
    [NonNullable]
    public List<long> Utc2LocalMInstants { get; private set; }

    [DataSynchronizationMember(ClientMemberName = "utc2LocalTZMarkerIndex")]
    [NonNullable]
    public List<int> Utc2LocalTZMarkerIndex { get; private set; }

    [DataSynchronizationMember(ClientMemberName = "local2UtcMInstants")]
    [NonNullable]
    public List<long> Local2UtcMInstants { get; private set; }

    [DataSynchronizationMember(ClientMemberName = "local2UtcTZMarkerIndex")]
    [NonNullable(NonNullableMode.WithGenerics)]
    public List<List<int>> Local2UtcTZMarkerIndex { get; private set; }

    internal TimeZoneThresholdInfo(ITimeZoneThresholdInfoProvider converter) {
      TimeZoneId = converter.TimeZoneId;
      TimeZoneName = converter.TimeZoneName;

      // Keys are "marker,offset" with invariant digits, so one abbreviation with two different
      // offsets gets two slots. The map is shared by both passes, so the local pass reuses pairs
      // first seen in the UTC pass.
      Dictionary<string, int> tzMarkerLookup = new Dictionary<string, int>();
      TZMarkerList = new List<string>();
      TZOffsetList = new List<int>();

      IReadOnlyList<ITimeZoneThreshold> utcThresholds = converter.GetUtcThresholds();
      IReadOnlyList<ITimeZoneThreshold> localThresholds = converter.GetLocalThresholds();

      Utc2LocalMInstants = new List<long>();
      Utc2LocalTZMarkerIndex = new List<int>();
      // An empty provider list leaves both output lists empty.
      if (utcThresholds.Count > 0) {
        int len = utcThresholds.Count - 1;
        for (int i = len; i >= 0; i--) {
          ITimeZoneThreshold threshold = utcThresholds[i];
          Utc2LocalMInstants.Add(threshold.MInstant);
          // Only the first offset is used here, so each UTC threshold must carry at least one
          // offset, or indexing throws.
          ITimeZoneOffset offset = threshold.Offsets[0];
          string keyTzOffset = offset.TimezoneMarker + "," + offset.OffsetSeconds.ToString(System.Globalization.CultureInfo.InvariantCulture);
          int markerIndex;
          if (tzMarkerLookup.ContainsKey(keyTzOffset)) {
            markerIndex = tzMarkerLookup[keyTzOffset];
          }
          else {
            // A new pair gets the next index. For Converter99, the backward UTC pass meets CST,
            // CDT and then LMT, giving TZMarkerList [CST, CDT, LMT], TZOffsetList [-21600, -18000,
            // -20932] and Utc2LocalTZMarkerIndex [0, 1, 0, 1, 0, 1, 0, 0, 2].
            markerIndex = TZMarkerList.Count;
            tzMarkerLookup.Add(keyTzOffset, markerIndex);
            TZMarkerList.Add(offset.TimezoneMarker);
            TZOffsetList.Add(offset.OffsetSeconds);
          }
          Utc2LocalTZMarkerIndex.Add(markerIndex);
        }
      }

      Local2UtcMInstants = new List<long>();
      Local2UtcTZMarkerIndex = new List<List<int>>();
      if (localThresholds.Count > 0) {
        int len = localThresholds.Count - 1;
        for (int i = len; i >= 0; i--) {
          ITimeZoneThreshold threshold = localThresholds[i];
          Local2UtcMInstants.Add(threshold.MInstant);
          List<int> newMarkerIndexList = new List<int>();
          // For Converter99 this pass adds no new pairs. Each two-offset entry becomes [1, 0], and
          // every other entry gets a single index.
          foreach (ITimeZoneOffset offset in threshold.Offsets) {
            string keyTzOffset = offset.TimezoneMarker + "," + offset.OffsetSeconds.ToString(System.Globalization.CultureInfo.InvariantCulture);
            int markerIndex;
            if (tzMarkerLookup.ContainsKey(keyTzOffset)) {
              markerIndex = tzMarkerLookup[keyTzOffset];
            }
            else {
              markerIndex = TZMarkerList.Count;
              tzMarkerLookup.Add(keyTzOffset, markerIndex);
              TZMarkerList.Add(offset.TimezoneMarker);
              TZOffsetList.Add(offset.OffsetSeconds);
            }
            newMarkerIndexList.Add(markerIndex);
          }
          Local2UtcTZMarkerIndex.Add(newMarkerIndexList);
        }
      }
    }
  }
}
