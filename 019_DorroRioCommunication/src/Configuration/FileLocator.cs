/*
 * Finds a configuration file by checking an ordered list of candidate paths. The list is the given
 * path itself when it has a directory part, then the base directory, then its "config" subfolder,
 * then an optional folder named by an environment variable the caller supplies, then a folder from
 * a fixed environment variable. Each check is recorded as a FileSearchResult. The overloads with
 * an out list turn on deep search, which checks every candidate and then returns the first hit.
 * The other overloads stop at the first hit. An empty string means no candidate existed.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DorroRio.Communication.Configuration
{
    internal class FileLocator
    {
        private const string DefaultConfigEnvironmentVariable = "%EPICCONFIGDIRECTORY%";
        private string _executableDirectory;

        /// <summary>
        /// Uses the running application's base directory as the search root. The other constructor
        /// lets a caller supply any root directory.
        /// </summary>
        public FileLocator()
        {
            _executableDirectory = Security.ApplicationInfo.Current.BaseDirectory;
        }

        public FileLocator(string directory)
        {
            _executableDirectory = directory;
        }

        public string Locate(string filename)
        {
            List<FileSearchResult> results;
            return Locate(filename, null, false, out results);
        }

        public string Locate(string filename, out List<FileSearchResult> fileSearchResults)
        {
            return Locate(filename, null, true, out fileSearchResults);
        }

        public string Locate(string filename, string environmentVariableName)
        {
            List<FileSearchResult> results;
            return Locate(filename, environmentVariableName, false, out results);
        }

        public string Locate(string filename, string environmentVariableName, out List<FileSearchResult> fileSearchResults)
        {
            return Locate(filename, environmentVariableName, true, out fileSearchResults);
        }

        /// <summary>
        /// All public overloads call this method. The results list is created before any check, so
        /// the out list is never null, even when nothing matches.
        /// </summary>
        private string Locate(string filename, string environmentVariableName, bool deepSearch, out List<FileSearchResult> fileSearchResults)
        {
            List<FileSearchResult> results = (fileSearchResults = new List<FileSearchResult>());
            // Only the first candidate is ever added here, so a later check is skipped only when
            // it equals that one. Example: a relative "config\app.xml" first checks
            // base\config\app.xml and then base\app.xml. The third check would be
            // base\config\app.xml again, so it is skipped as a duplicate.
            List<string> fullPaths = new List<string>();

            // If the file name argument is also a full path, then check that location first
            // Otherwise combine the passed in file name argument with the appplication's base path.
            string filenameFullPath = Path.GetFileName(filename);
            string fullpath;
            // GetFileName strips the directory part, so the two differ only when the caller passed
            // something like "sub\a.xml" or a rooted path. A bare "a.xml" skips this block.
            if (filenameFullPath != filename)
            {
                if (Path.IsPathRooted(filename))
                {
                    fullpath = Path.GetFullPath(filename);
                    results.Add(new FileSearchResult(fullpath, File.Exists(fullpath)));
                }
                else
                {
                    fullpath = Path.Combine(_executableDirectory, filename);
                    results.Add(new FileSearchResult(fullpath, File.Exists(fullpath)));
                }

                fullPaths.Add(fullpath);

                // At this point the list holds exactly one entry, so index 0 is the check just
                // made.
                if (!deepSearch && results[0].WasFound)
                {
                    return fullpath;
                }
            }

            // first, check the executing assemblies folders root folder
            fullpath = Path.Combine(_executableDirectory, filenameFullPath);
            if (!(fullPaths.Contains(fullpath)))
            {
                results.Add(new FileSearchResult(fullpath, File.Exists(fullpath)));
                if (!deepSearch && results[results.Count - 1].WasFound)
                {
                    return fullpath;
                }
            }

            // then, check the executing assemblies folders config subfolder
            fullpath = Path.Combine(Path.Combine(_executableDirectory, "config"), filenameFullPath);
            if (!fullPaths.Contains(fullpath))
            {
                results.Add(new FileSearchResult(fullpath, File.Exists(fullpath)));
                if (!deepSearch && results[results.Count - 1].WasFound)
                {
                    return fullpath;
                }
            }

            if (!string.IsNullOrEmpty(environmentVariableName))
            {
                // Adding any missing percent signs lets callers pass either "MYDIR" or "%MYDIR%".
                // Both become "%MYDIR%" for ExpandEnvironmentVariables.
                if (!environmentVariableName.StartsWith("%"))
                {
                    environmentVariableName = "%" + environmentVariableName;
                }

                if (!environmentVariableName.EndsWith("%"))
                {
                    environmentVariableName = environmentVariableName + "%";
                }

                // next, check the environment variable specified folders
                fullpath = Path.Combine(Environment.ExpandEnvironmentVariables(environmentVariableName), filenameFullPath);
                if (!fullPaths.Contains(fullpath))
                {
                    results.Add(new FileSearchResult(fullpath, File.Exists(fullpath)));
                    if (!deepSearch && results[results.Count - 1].WasFound)
                    {
                        return fullpath;
                    }
                }
            }

            // then, see if a known environment variable exists for the non-ppg config folder
            fullpath = Environment.ExpandEnvironmentVariables(DefaultConfigEnvironmentVariable);
            // ExpandEnvironmentVariables returns an undefined variable unchanged. If the result
            // still equals the literal, the variable is not set and this folder is skipped.
            if (!fullpath.Equals(DefaultConfigEnvironmentVariable))
            {
                fullpath = Path.Combine(fullpath, filenameFullPath);
                if (!fullPaths.Contains(fullpath))
                {
                    results.Add(new FileSearchResult(fullpath, File.Exists(fullpath)));
                    if (!deepSearch && results[results.Count - 1].WasFound)
                    {
                        return fullpath;
                    }
                }
            }
            
            // if we still haven't found it, return the first search that was marked as found
            for (int i = 0; i < results.Count; i++)
            {
                // This loop is reached in deep search or when no check found the file. Results are
                // in search order, so the existing file with the highest priority wins.
                if (results[i].WasFound)
                {
                    return results[i].File;
                }
            }

            return string.Empty;
        }
    }
}
