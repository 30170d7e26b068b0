/*
 * Finds the highest version among the MSIPackVersion-*.txt marker files in an instance directory
 * and returns it, or null when none yields a version with a nonzero major or minor part.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    public class InstanceVersionRetriever
    {
        public InstanceVersionRetriever(string instancePath)
        {
            if (string.IsNullOrEmpty(instancePath))
            {
                throw new ArgumentNullException("instancePath");
            }

            _instancePath = instancePath;
        }

        /// <summary>
        /// For example MSIPackVersion-10.2.3.txt yields 10.2.3; names whose suffix does not parse
        /// are skipped, and a best result such as 0.0.7 still returns null.
        /// </summary>
        public Version Run()
        {
            Version version = new Version(0, 0, 0);

            foreach (string file in GetMsiVersionFileNames())
            {
                string versionPortion = Path.GetFileNameWithoutExtension(file).Substring(@"MSIPackVersion-".Length);

                Version fileVersion;
                if (Version.TryParse(versionPortion, out fileVersion) && fileVersion > version)
                {
                    version = fileVersion;
                }
            }

            return version.Major == 0 && version.Minor == 0 ? null : version;
        }

        /// <summary>
        /// Run strips the MSIPackVersion- prefix from each returned name, so every entry must start
        /// with it.
        /// </summary>
        internal virtual IEnumerable<string> GetMsiVersionFileNames()
        {
            return Directory.EnumerateFiles(_instancePath, "MSIPackVersion-*.txt");
        }

        private readonly string _instancePath;
    }
}
