namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
  /// <summary>
  /// Contains a tag used to define a service.
  /// </summary>
  public interface IServiceTag
  {
    /// <summary>
    /// Gets the ID of the tag.
    /// </summary>
    int TagID { get; }
  }
}
