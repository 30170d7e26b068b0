/*
 * Answers whether a file or directory exists, wrapping a FileInfo or DirectoryInfo. Both factory
 * methods reject paths that fail IsWindowsPathValid before creating the wrapped object, and the
 * internal constructor accepts any non-null FileSystemInfo.
 */
namespace Epic.Release.Validation.IO
{
  using Release.IO;
  using System;
  using System.IO;

  internal class FileSystemEvaluator : IFileSystemEvaluator
  {
    private readonly FileSystemInfo _fileSystemInfo;

    public static FileSystemEvaluator GetFileEvaluator(string path)
    {
      if(!FileSystemOperations.IsWindowsPathValid(path))
      {
        throw new ArgumentException("The file path is invalid.", nameof(path));
      }

      return new FileSystemEvaluator(new FileInfo(path));
    }

    public static FileSystemEvaluator GetDirectoryEvaluator(string path)
    {
      if (!FileSystemOperations.IsWindowsPathValid(path))
      {
        throw new ArgumentException("The directory path is invalid.", nameof(path));
      }

      return new FileSystemEvaluator(new DirectoryInfo(path));
    }

    internal FileSystemEvaluator(FileSystemInfo fileSystemInfo)
    {
      if (fileSystemInfo == null) { throw new ArgumentNullException(nameof(fileSystemInfo)); }
      _fileSystemInfo = fileSystemInfo;
    }

    public bool ResourceExists()
    {
      // FileSystemInfo caches its state; without Refresh, repeated calls could keep returning the
      // answer from the first read.
      _fileSystemInfo.Refresh();
      return _fileSystemInfo.Exists;
    }
  }
}
