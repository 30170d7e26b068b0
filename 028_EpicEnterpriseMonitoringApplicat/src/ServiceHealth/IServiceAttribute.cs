namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
  /// <summary>
  /// Contains settings for a service attribute: logged value to include in service health check. 
  /// </summary>
  public interface IServiceAttribute
  {
    /// <summary>
    /// Gets the ID of the attribute to monitor.
    /// </summary>
    int AttrID { get; }

    /// <summary>
    /// Gets whether the value should be included in red alert health score calculations.
    /// </summary>
    bool IncludeRed { get; }

    /// <summary>
    /// Gets whether the value should be included in orange alert health score calculations.
    /// </summary>
    bool IncludeOrange { get; }

    /// <summary>
    /// Gets whether the value should be included in yellow alert health score calculations.
    /// </summary>
    bool IncludeYellow { get; }

    /// <summary>
    /// Gets a string to match against the context of logged values when determining
    /// which values to include as attributes.
    /// </summary>
    string ContextMatch { get; }

    /// <summary>
    /// Gets the relative (non-negative) weight to apply to metric values returned for
    /// this attribute when computing trend ratios.
    /// </summary>
    double Weight { get; }

    /// <summary>
    /// Gets whether this attribute should be considered critical in trend calculations.
    /// </summary>
    bool Critical { get; }
  }
}
