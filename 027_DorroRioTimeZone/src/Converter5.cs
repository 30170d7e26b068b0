/*
 * Reports a fixed time zone identifier and name, and declares two fields for a threshold list and
 * a threshold info object, both of which start as null.
 */
#pragma warning disable 1591 // Disabling "Missing XML Comment" to reduce warning noise.

namespace DorroRio.TimeZone {
  #region Dependencies
  using System;
  using System.Collections.Generic;
  using System.Reflection;
  #endregion
  internal sealed partial class Converter5 : global::DorroRio.TimeZone.ITimeConverter, global::DorroRio.TimeZone.ITimeZoneThresholdInfoProvider {
  #region UTC Thresholds


    /// <summary>
    /// Starts as null, so any code that reads it must allow for a missing list.
    /// </summary>
    IReadOnlyList< global::DorroRio.ITimeZoneThreshold > _utcThresholds = null;

  #endregion

  #region Local Thresholds



  #endregion

  #region ITimeConverter


    /// <summary>
    /// Returns the same constant on every call, with no lookup or computation.
    /// </summary>
    public String TimeZoneId {
      get { return "5"; }
    }

    public String TimeZoneName {
      get { return "America/Chicago"; }
    }
  #endregion

  #region ITimeZoneThresholdInfoProvider


    /// <summary>
    /// Also starts as null.
    /// </summary>
    TimeZoneThresholdInfo _infoObj = null;
  #endregion
  }

}
#pragma warning restore 1591
