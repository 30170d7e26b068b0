/*
 * Holds the path to check and whether a missing resource counts only as a warning. The path is
 * fixed at construction after passing IsWindowsPathValid, and the flag defaults to false.
 */
namespace Epic.Release.Validation.IO
{
  using Release.IO;
  using System;

  public class FileSystemValidationConfiguration : IFileSystemValidationConfiguration
  {
    public FileSystemValidationConfiguration(string path)
    {
      if (!FileSystemOperations.IsWindowsPathValid(path))
      {
        throw new ArgumentException("The path is invalid.", nameof(path));
      }

      Path = path;
    }

    public string Path { get; }
    public bool TreatAbsentResourceAsWarning { get; set; }
  }
}
