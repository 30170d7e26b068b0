namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
  /// <summary>
  /// Attribute IDs and names used when filing service health results.
  /// </summary>
  public static class ServiceHealthAttributes
  {
    /// <summary>
    /// The attribute IDs and names here are the keys under which service health values are filed.
    /// </summary>
    public const int SummaryScoreAttrID = 90009;
    public const int MessageAttrID = 90015;
    public const string AlertScoreName = "AlertScore";
    public const string MessageName = "Message";
    /// <summary>
    /// The format names take a level from AlertLevels. For example, "{0}AlertCount" with "Red"
    /// gives "RedAlertCount", and "Percent{0}Alert" with "Yellow" gives "PercentYellowAlert".
    /// </summary>
    public const string AlertCountFormat = "{0}AlertCount";
    public const string TotalAlertCountName = "TotalAlertCount";
    public const string NewAlertCountFormat = "New{0}AlertCount";
    public const string NewTotalAlertCountName = "NewAlertCount";
    public const string ResourceCountFormat = "{0}ResourceCount";
    public const string PercentFormat = "Percent{0}Alert";
    public const string RecordNameName = "RecordName";

    /// <summary>
    /// Names of the alert levels.
    /// </summary>
    internal static class AlertLevels
    {
      public const string Yellow = "Yellow";
      public const string Orange = "Orange";
      public const string Red = "Red";
    }
  }

  /// <summary>
  /// Log type names and IDs used when filing service health results.
  /// </summary>
  internal static class ServiceHealthLogTypes
  {
    public const string SummaryType = "ServiceHealthMetrics";
    public const string ServiceHealthByResourceType = "ServiceHealthByResource";
    public const string ServiceHealthByAttributeType = "ServiceHealthByAttribute";
    public const int SummaryLogTypeID = 900;
  }
}
