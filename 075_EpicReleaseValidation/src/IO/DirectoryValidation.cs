/*
 * Checks that a configured directory exists by giving the shared file system validation base an
 * evaluator built over a DirectoryInfo for the configured path.
 */
namespace Epic.Release.Validation.IO
{
  using System;

  public class DirectoryValidation : FileSystemValidationBase
  {
    public DirectoryValidation(IFileSystemValidationConfiguration configuration) 
      : base(configuration, MakeDirectoryEvaluator(configuration)) { }

    /// <summary>
    /// Runs inside the constructor initializer before the base constructor, so it needs its own
    /// null check; an invalid path makes GetDirectoryEvaluator throw ArgumentException.
    /// </summary>
    private static IFileSystemEvaluator MakeDirectoryEvaluator(IFileSystemValidationConfiguration configuration)
    {
      if (configuration == null) { throw new ArgumentNullException(nameof(configuration)); }
      return FileSystemEvaluator.GetDirectoryEvaluator(configuration.Path);
    }

    public override string CategoryName => "Dir";

    public override string ItemName => Configuration.Path;

    public override FileSystemResourceType ResourceType => FileSystemResourceType.Directory;
  }
}
