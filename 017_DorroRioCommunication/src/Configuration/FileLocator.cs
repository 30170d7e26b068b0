using System;
using System.Collections.Generic;
using System.IO;
using DorroRio.Communication.Security;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// Attempts to locate a specified file. Searches the executable's directory, its config folder and the directories named by environment variables.
    /// </summary>
    internal class FileLocator
    {
        private readonly string _executableDirectory;
        /// <summary>
        /// Kept with its percent signs. ExpandEnvironmentVariables returns this exact text when the
        /// variable is undefined, which is how Locate detects that case.
        /// </summary>
        private const string DefaultConfigEnvironmentVariable = "%EPICCONFIGDIRECTORY%";

        /// <summary>
        /// Initializes instance of the <see cref="FileLocator"/>.
        /// </summary>
        public FileLocator()
        {
            // The default search root for relative names and the "config" subfolder.
            _executableDirectory = ApplicationInfo.Current.BaseDirectory;
        }

        /// <summary>
        /// Initializes instance of the <see cref="FileLocator"/>.
        /// </summary>
        /// <param name="directory">Directory to start searching in.</param>
        public FileLocator(string directory)
        {
            // The directory is not checked. A null value makes Path.Combine throw
            // ArgumentNullException when Locate runs.
            _executableDirectory = directory;
        }

        /// <summary>
        /// Attempts to locate the specific file relative to the path of the file LocateFile was called from. The file could be searched for in:
        /// <para>*The current executing file's directory.</para>
        /// <para>*The current executing file's directory/config.</para>
        /// <para>*Any environment variables specified from the windows registry that apply to EPIC in general (ie - EPICDATADIRECTORY or EPICCONFIGDIRECTORY).</para>
        /// <para>*Versions of the above options in the append regardless of if we are running on a 32 or 64 bit server</para>
        /// </summary>
        /// <param name="filename">File to search for.</param>
        /// <returns>Returns an empty string if the file could not be found. Otherwise, returns full path and file name.</returns>
        public string Locate(string filename)
        {
            // Shallow search: returns as soon as one candidate exists, and the probe list is
            // thrown away.
            return Locate(filename, null, false, out _);
        }

        /// <summary>
        /// Attempts to locate the specific file relative to the path of the file LocateFile was called from. The file could be searched for in:
        /// <para>*The current executing file's directory.</para>
        /// <para>*The current executing file's directory/config.</para>
        /// <para>*Any environment variables specified from the windows registry that apply to EPIC in general (ie - EPICDATADIRECTORY or EPICCONFIGDIRECTORY).</para>
        /// <para>*Versions of the above options in the append regardless of if we are running on a 32 or 64 bit server</para>
        /// </summary>
        /// <param name="filename">File to search for.</param>
        /// <param name="fileSearchResults">If we cannot find the file, a List of FileSearchResults is catalogued to let the user know exactly what
        /// was tried in the search. Otherwise, the parameter is set to new List of FileSearchResult. It is not required to have a list returned.</param>
        /// <returns>Returns an empty string if the file could not be found. Otherwise, returns full path and file name.</returns>
        public string Locate(string filename, out List<FileSearchResult> fileSearchResults)
        {
            // Deep search probes every candidate, so the list records all attempts. The first
            // found path in search order is still returned.
            return Locate(filename, null, true, out fileSearchResults);
        }

        /// <summary>
        /// Attempts to locate the specific file relative to the path of the file LocateFile was called from. The file could be searched for in:
        /// <para>*The path specified.</para>
        /// <para>*The current executing file's directory.</para>
        /// <para>*The current executing file's directory/config.</para>
        /// <para>*Any environment variables specified from the windows registry that apply to EPIC in general (ie - EPICDATADIRECTORY or EPICCONFIGDIRECTORY).</para>
        /// <para>*Versions of the above options in the append regardless of if we are running on a 32 or 64 bit server</para>
        /// </summary>
        /// <param name="filename">File to search for.</param>
        /// <param name="environmentVariableName">Environment variable in the windows registry to look for. This could be either EPICDATADIRECTORY or EPICCONFIGDIRECTORY, as these commonly store
        /// data and config files, respectively. If you are looking for a media file, please use "EPICDATADIRECTORY!" If this variable in not specified we check the two before
        /// followed by EPICCONFIGDIRECTORY and EPICDATADIRECTORY. See the Registry Entries page of the Epic ECF Communication Core for a full list.</param>
        /// <returns>Returns an empty string if the file could not be found. Otherwise, returns full path and file name.</returns>
        public string Locate(string filename, string environmentVariableName)
        {
            return Locate(filename, environmentVariableName, false, out _);
        }

        /// <summary>
        /// Attempts to locate the specific file relative to the path of the file LocateFile was called from. The file could be searched for in:
        /// <para>*The path specified.</para>
        /// <para>*The current executing file's directory.</para>
        /// <para>*The current executing file's directory/config.</para>
        /// <para>*Any environment variables specified from the windows registry that apply to EPIC in general (ie - EPICDATADIRECTORY or EPICCONFIGDIRECTORY).</para>
        /// <para>*Versions of the above options in the append regardless of if we are running on a 32 or 64 bit server</para>
        /// </summary>
        /// <param name="filename">File to search for.</param>
        /// <param name="environmentVariableName">Environment variable in the windows registry to look for. This could be either EPICDATADIRECTORY or EPICCONFIGDIRECTORY, as these commonly store
        /// data and config files, respectively. If you are looking for a media file, please use "EPICDATADIRECTORY!" If this variable in not specified we check the two before
        /// followed by EPICCONFIGDIRECTORY and EPICDATADIRECTORY. See the Registry Entries page of the Epic ECF Communication Core for a full list.</param>
        /// <param name="fileSearchResults">If we cannot find the file, a List of FileSearchResults is catalogued to let the user know exactly what
        /// was tried in the search. Otherwise, the parameter is set to new List of FileSearchResult. It is not required to have a list returned.</param>
        /// <returns>Returns an empty string if the file could not be found. Otherwise, returns full path and file name.</returns>
        public string Locate(string filename, string environmentVariableName, out List<FileSearchResult> fileSearchResults)
        {
            return Locate(filename, environmentVariableName, true, out fileSearchResults);
        }

        /// <summary>
        /// Search order is: the explicit path if given, the base directory, base directory\config,
        /// the named variable, then %EPICCONFIGDIRECTORY%. Both modes return the first found path
        /// in this order, or "" if none exists.
        /// </summary>
        private string Locate(string filename, string environmentVariableName, bool deepSearch, out List<FileSearchResult> fileSearchResults)
        {
            // The local alias and the out parameter are the same list, so every probe is visible
            // to the caller.
            List<FileSearchResult> fileSearchResult = fileSearchResults = new List<FileSearchResult>();
            List<string> locations = new List<string>();
            string location;

            // Equals filename when no directory part was given; in that case the explicit-path
            // step is skipped.
            string nonPathFilename = Path.GetFileName(filename);

            //If the file specified included a path, just follow that
            if (nonPathFilename != filename)
            {
                // A rooted path is normalised. A relative one is joined to the base directory, not
                // the process's current directory.
                if (Path.IsPathRooted(filename))
                {
                    location = Path.GetFullPath(filename);
                    fileSearchResult.Add(new FileSearchResult(location, File.Exists(location)));
                }
                else
                {
                    location = Path.Combine(_executableDirectory, filename);
                    fileSearchResult.Add(new FileSearchResult(location, File.Exists(location)));
                }

                // locations only ever holds this explicit candidate. Later candidates equal to it
                // (compared as exact, case-sensitive strings) are not probed twice. Example:
                // "config\a.xml" yields baseDir\config\a.xml, which the config-folder step below
                // then skips.
                locations.Add(location);

                // Index 0 is always the explicit candidate when this branch runs.
                if (!deepSearch && fileSearchResult[0].WasFound)
                    return location;
            }

            location = Path.Combine(_executableDirectory, nonPathFilename);
            if (!locations.Contains(location))
            {
                fileSearchResult.Add(new FileSearchResult(location, File.Exists(location)));

                if (!deepSearch && fileSearchResult[fileSearchResult.Count - 1].WasFound)
                    return location;
            }

            //Lets search the relative directory config
            location = Path.Combine(Path.Combine(_executableDirectory, "config"), nonPathFilename);
            if (!locations.Contains(location))
            {
                fileSearchResult.Add(new FileSearchResult(location, File.Exists(location)));

                if (!deepSearch && fileSearchResult[fileSearchResult.Count - 1].WasFound)
                    return location;
            }

            //Next, lets search the specified environment variable
            if (!string.IsNullOrEmpty(environmentVariableName))
            {
                // Accepts the name with or without percent signs. "EPICDATADIRECTORY" and
                // "%EPICDATADIRECTORY%" both become "%EPICDATADIRECTORY%".
                if (!environmentVariableName.StartsWith("%", StringComparison.Ordinal))
                    environmentVariableName = "%" + environmentVariableName;
                if (!environmentVariableName.EndsWith("%", StringComparison.Ordinal))
                    environmentVariableName = environmentVariableName + "%";

                // If the variable is undefined, its text is left unchanged. The candidate is then
                // a relative path such as "%NAME%\file", which File.Exists resolves against the
                // current directory.
                location = Path.Combine(Environment.ExpandEnvironmentVariables(environmentVariableName), nonPathFilename);
                if (!locations.Contains(location))
                {
                    fileSearchResult.Add(new FileSearchResult(location, File.Exists(location)));

                    if (!deepSearch && fileSearchResult[fileSearchResult.Count - 1].WasFound)
                        return location;
                }
            }

            //Lastly, lets just search the default config folder
            location = Environment.ExpandEnvironmentVariables(DefaultConfigEnvironmentVariable);
            // Skipped entirely when EPICCONFIGDIRECTORY is undefined, detected by the text coming
            // back unchanged.
            if (location != DefaultConfigEnvironmentVariable)
            {
                location = Path.Combine(location, nonPathFilename);
                if (!locations.Contains(location))
                {
                    fileSearchResult.Add(new FileSearchResult(location, File.Exists(location)));

                    if (!deepSearch && fileSearchResult[fileSearchResult.Count - 1].WasFound)
                        return location;
                }
            }

            //If we've gotten this far and and any deep search was enabled, lets loop through our results and see if we actually found the file, and just not deep searched.
            for (int i = 0; i < fileSearchResult.Count; i++ )
            {
                if (fileSearchResult[i].WasFound)
                    return fileSearchResult[i].File;
            }

            // Not-found is reported as an empty string, never null.
            return string.Empty;
        }
    }
}
