namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
  /// <summary>
  /// Contains the ID, name and description of a tag.
  /// </summary>
  public struct TagData
  {
    /// <summary>
    /// This is a mutable struct with public fields. Assignment copies it, so changing a copy leaves
    /// the original unchanged.
    /// </summary>
    public int TagID;
    public string TagName;
    public string TagDescription;
  }
}
