/*
 * Names the two kinds of resource a file system check targets and supplies helpers that reject
 * enum values outside them.
 */
namespace Epic.Release.Validation.IO
{
  using System;

  public enum FileSystemResourceType
  {
    File = 0,
    Directory = 1
  }

  internal static class FileSystemResourceTypeHelper
  {
    internal static string GetLowercaseResourceTypeName(FileSystemResourceType resourceType)
    {
      ThrowIfUndefined(resourceType);
      // For example, Directory becomes "directory"; an undefined value throws
      // ArgumentOutOfRangeException instead.
      return resourceType.ToString().ToLower();
    }

    private static void ThrowIfUndefined(FileSystemResourceType resourceType)
    {
      if (!IsDefined(resourceType))
      {
        throw new ArgumentOutOfRangeException(
          nameof(resourceType), resourceType, "The value of the resource type is undefined.");
      }
    }

    /// <summary>
    /// Only 0 (File) and 1 (Directory) pass; any other integer cast to the enum fails.
    /// </summary>
    public static bool IsDefined(FileSystemResourceType resourceType)
    {
      return Enum.IsDefined(typeof(FileSystemResourceType), resourceType);
    }
  }
}
