namespace Epic.Release.Validation.IO
{
  using Diagnostics;

  /// <summary>
  /// A file system check that exposes its configuration and resource type, which the composite
  /// validation and the message builder read.
  /// </summary>
  public interface IFileSystemValidation : IValidation, IAutomationObservable
  {
    IFileSystemValidationConfiguration Configuration { get; }
    FileSystemResourceType ResourceType { get; }
  }
}
