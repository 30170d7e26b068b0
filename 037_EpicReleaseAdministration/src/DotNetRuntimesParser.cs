/*
 * Parses --list-runtimes output, expecting one runtime per line in the form "name version [path]".
 * Each matching line becomes one entry. Lines that do not match, or whose version fails
 * Version.TryParse, are skipped.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Epic.Release.Administration
{
    internal class DotNetRuntimesParser : IDotNetRuntimesParser
    {
        /// <summary>
        /// The pattern is a run of non-space characters as the name, one space, a non-space
        /// version, one space, then bracketed text. It is not anchored. For example, "Name 1.2.3
        /// [folder]" gives Name "Name" and Version 1.2.3.
        /// </summary>
        private const string RuntimeFrameworkPattern = "(?'runtime'\\S+) (?'version'\\S+) \\[(.*?)]";
        private const string RuntimeGroupName = "runtime";
        private const string VersionGroupName = "version";

        /// <inheritdoc />
        public IReadOnlyCollection<DotNetRuntimeFramework> Parse(string output)
        {
            if (string.IsNullOrWhiteSpace(output))
            {
                return Array.Empty<DotNetRuntimeFramework>();
            }

            // Splitting uses Environment.NewLine with empty entries removed, so blank lines never
            // reach the regex.
            string[] lines = output.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            var results = new List<DotNetRuntimeFramework>();
            foreach (string line in lines)
            {
                // Each match is capped at one second; a timeout raises RegexMatchTimeoutException,
                // which this method does not catch.
                Match match = Regex.Match(line, RuntimeFrameworkPattern, RegexOptions.IgnoreCase | RegexOptions.Compiled, TimeSpan.FromSeconds(1));
                // A version with a prerelease suffix such as "-preview" fails Version.TryParse, so
                // that runtime is left out.
                if (!match.Success || !Version.TryParse(match.Groups[VersionGroupName].Value.Trim(), out var version))
                {
                    continue;
                }

                var runtimeFramework = new DotNetRuntimeFramework
                {
                    Name = match.Groups[RuntimeGroupName].Value.Trim(),
                    Version = version
                };

                results.Add(runtimeFramework);
            }

            return results;
        }
    }
}
