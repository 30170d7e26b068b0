namespace Epic.Release.Validation
{
  using System;

  [Serializable]
  public enum ValidationStatus
  {
    /// <summary>
    /// Values rise with severity, from Valid up to Error.
    /// </summary>
    Valid = 1,
    Warning = 2,
    Error = 3,
    /// <summary>
    /// The set could not be run at all (its assembly failed to load); not ranked with the others.
    /// </summary>
    Unknown = 4
  }
}
