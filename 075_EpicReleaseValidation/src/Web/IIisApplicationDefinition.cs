namespace Epic.Release.Validation.Web
{
  /// <summary>
  /// Identifies an IIS application by its website name and application path.
  /// </summary>
  public interface IIisApplicationDefinition
  {
    string WebsiteName { get; }
    string ApplicationPath { get; }
  }
}
