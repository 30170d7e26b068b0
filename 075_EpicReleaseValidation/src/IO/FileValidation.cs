/*
 * Checks that a configured file exists by giving the shared file system validation base an
 * evaluator built over a FileInfo for the configured path.
 */
namespace Epic.Release.Validation.IO
{
  using System;

  public class FileValidation : FileSystemValidationBase
  {
    public FileValidation(IFileSystemValidationConfiguration configuration) 
      : base(configuration, MakeFileEvaluator(configuration)) { }

    /// <summary>
    /// Runs in the constructor initializer before the base constructor, so it checks for null
    /// itself; GetFileEvaluator throws for invalid paths.
    /// </summary>
    private static IFileSystemEvaluator MakeFileEvaluator(IFileSystemValidationConfiguration configuration)
    {
      if (configuration == null) { throw new ArgumentNullException(nameof(configuration)); }
      return FileSystemEvaluator.GetFileEvaluator(configuration.Path);
    }

    public override string CategoryName => "File";

    public override string ItemName => Configuration.Path;

    public override FileSystemResourceType ResourceType => FileSystemResourceType.File;
  }
}
