using System;
using System.Diagnostics.CodeAnalysis;

namespace Epic.Release.Distributed.SystemInformation
{
    /// <summary>
    /// A plain data holder. Every version part and the install date are nullable, so a missing
    /// value stays distinct from zero or DateTime.MinValue.
    /// </summary>
    public class InstalledApplicationData
    {
        /// <summary>
        /// Gets or sets the application name.
        /// </summary>
        public string ApplicationName { get; set; }

        /// <summary>
        /// Gets or sets the application version major.
        /// </summary>
        public int? ApplicationMajorVersion { get; set; }

        /// <summary>
        /// Gets or sets the application version minor.
        /// </summary>
        public int? ApplicationMinorVersion { get; set; }

        /// <summary>
        /// Gets or sets the application version build.
        /// </summary>
        public int? ApplicationBuildVersion { get; set; }

        /// <summary>
        /// Gets or sets the application version revision.
        /// </summary>
        public int? ApplicationRevisionVersion { get; set; }

        /// <summary>
        /// Gets or sets the application install date.
        /// </summary>
        public DateTime? ApplicationInstallDate { get; set; }
    }
}
