using System;
using System.IO;

namespace DorroRio.Communication.Configuration
{
internal static partial class PathResolver
{
/// <summary>
/// A unicode character representing a path separator
/// </summary>
public static string DirectorySeparator
{
get
{
// A one-character string made from Path.DirectorySeparatorChar; it is "\" on Windows.
return DirSeparator;
}
}

/// <summary>
/// Resolves the directory specified by the windows registry. There are two ways that a directory could be specified there:
/// <para>*Explicitly. Path will look like "C:\config\epiccfg.x".</para>
/// <para>*Environment variable. Path will look like "#EPICCONFIGDIRECTORY#\epiccfg.x". This just defines a variable, so we look to see if the variable exists and replaces it when found).</para>
/// </summary>
/// <param name="path">Path in registry. This method should only be called after already succesfully opening the registry key. Therefore, we op->
///     made as simple as possible to avoid breaking it.</param>
/// <returns>Resolved path</returns>
public static string ResolveDirectoryPath(string path)
{
// With no default directory, a relative path stays relative until GetFullPath resolves it against
// the current directory.
return ResolveDirectoryPath(path, string.Empty);
}

/// <summary>
/// Resolves the directory specified by the windows registry. There are two ways that a directory could be specified there:
/// <para>*Explicitly. Path will look like "C:\config\epiccfg.x".</para>
/// <para>*Environment variable. Path will look like "#EPICCONFIGDIRECTORY#\epiccfg.x".</para>
/// <para>*Relative. Path will look like ".\config\epiccfg.x".</para>
/// </summary>
/// <param name="path">Path in registry. This method should only be called after already succesfully opening the registry key. Therefore, we op->
///     made as simple as possible to avoid breaking it.</param>
/// <param name="defaultDirectory">The directory to use if we need to resolve the path, and the path is relative. If a default directory is used and not a full path, the
/// default directory will be appended to the beginning of the path.</param>
/// <returns>Resolved path</returns>
public static string ResolveDirectoryPath(string path, string defaultDirectory)
{
// Only both-empty short-circuits. An empty or null path with a default directory resolves to
// the full default directory.
if (string.IsNullOrEmpty(path) && string.IsNullOrEmpty(defaultDirectory))
return string.Empty;

path = path ?? string.Empty;
defaultDirectory = defaultDirectory ?? string.Empty;

// Expansion runs only when a "%" is present; undefined variables remain as literal text.
if (defaultDirectory.IndexOf("%", StringComparison.Ordinal) != -1)
defaultDirectory = Environment.ExpandEnvironmentVariables(defaultDirectory);

if (path.IndexOf("%", StringComparison.Ordinal) != -1)
path = Environment.ExpandEnvironmentVariables(path);

// Tested after expansion, so "%EPICCONFIGDIRECTORY%\x" that expands to an absolute path is not
// re-based. Example: "config" with default "C:\App" gives "C:\App\config".
if (!Path.IsPathRooted(path))
path = Path.Combine(defaultDirectory, path);

// Avoids GetFullPath, which throws ArgumentException on an empty string.
if (String.IsNullOrEmpty(path))
return String.Empty;

// Normalises ".." and "." segments and makes any still-relative path absolute against the current
// directory.
return Path.GetFullPath(path);
}

/// <summary>
/// Resolves the entire file path and name for a string. The string passed in should be an exact path and file name if the file is explicit for a specific
/// location; OR the beginning of the path may be a registry entry replacement name "EPIC_DIR", OR a defined environment variable specified in the
/// registry (i.e. EPICCONFIGDIRECTORY, EPICDATADIRECTORY, etc.).
/// </summary>
/// <param name="location"></param>
/// <returns>Full path to the file location.</returns>
public static string ResolveFileLocation(string location)
{
// An empty default directory means relative locations resolve against the current directory.
return ResolveFileLocation(location, string.Empty);
}

/// <summary>
/// Resolves the entire file path and name for a string. The string passed in should be an exact path and file name if the file is explicit for a specific
/// location; OR the beginning of the path may be a registry entry replacement name "EPIC_DIR", OR a defined environment variable specified in the
/// registry (i.e. EPICCONFIGDIRECTORY, EPICDATADIRECTORY, etc.).
/// </summary>
/// <param name="location"></param>
/// <param name="defaultDirectory">The directory to use if we need to resolve the path, and the path is relative. If a default directory is used and not a full path, the
/// default directory will be appended to the beginning of the path.</param>
/// <returns>Full path to the file location.</returns>
public static string ResolveFileLocation(string location, string defaultDirectory)
{
if (string.IsNullOrEmpty(location))
return string.Empty;

// Only the directory part is resolved, then the file name is reattached. Example: "config\a.xml"
// with default "C:\App" gives "C:\App\config\a.xml". A bare "a.xml" with an empty default comes
// back as "a.xml".
string filename = Path.GetFileName(location);
string path = Path.GetDirectoryName(location);

path = ResolveDirectoryPath(path, defaultDirectory);

location = Path.Combine(path, filename);

return location;
}
}
}
