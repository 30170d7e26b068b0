namespace Epic.Release.Communication.OperationalDatabase
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// An INI file read from disk: each [section] is one entry, its key the section name and its value the
    /// section's key=value pairs. Lines starting with ';' or '#' are comments.
    /// </summary>
    public class IniFile : IEnumerable<KeyValuePair<string, IDictionary<string, string>>>
    {
        private readonly List<KeyValuePair<string, IDictionary<string, string>>> _sections =
            new List<KeyValuePair<string, IDictionary<string, string>>>();

        /// <summary>
        /// Reads the INI file at the given path.
        /// </summary>
        /// <param name="path">The path of the INI file.</param>
        public IniFile(string path)
        {
            Path = path;
            IDictionary<string, string> current = null;
            foreach (string rawLine in File.ReadAllLines(path))
            {
                string line = rawLine.Trim();
                if (line.Length == 0 || line[0] == ';' || line[0] == '#')
                {
                    continue;
                }

                if (line[0] == '[' && line[line.Length - 1] == ']')
                {
                    current = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    _sections.Add(new KeyValuePair<string, IDictionary<string, string>>(line.Substring(1, line.Length - 2).Trim(), current));
                    continue;
                }

                int separator = line.IndexOf('=');
                if (current == null || separator < 0)
                {
                    throw new FormatException($"Line \"{rawLine}\" of {path} is not within a section or is not key=value.");
                }

                current[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
            }
        }

        /// <summary>
        /// The path the file was read from.
        /// </summary>
        public string Path { get; }

        /// <inheritdoc />
        public IEnumerator<KeyValuePair<string, IDictionary<string, string>>> GetEnumerator()
        {
            return _sections.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
