/*
 * Holds shared constants for the deployment configuration code: stored strings for job owner
 * kinds, config subfolder and file names, precompiled regular expressions that check paths, e-mail
 * addresses and host names, and numbered enums for units and AM/PM. All members are constants,
 * static read-only fields or nested types, so callers can use them without setup.
 */
using System.Xml.Serialization;
using System.Text.RegularExpressions;

namespace DorroRio.Printing.Deployment.Configuration {
    public static class ConfigurationConstants {
        public static class OwnerType {
            public const string ServiceAccount = "None";
            public const string JobUser = "User";
            public const string JobDomainUser = "DomainUser";
        }

        public static class ConfigPath {
            public const string BCAClient = "bin";
            public const string BCAWeb = "";
        }

        public static class ConfigFileNames {
            public const string BCAClient = "EpicBCAClient.config.xml";
            public const string BCAConnectionStrings = "connectionStrings.config";
            public const string BCAWeb = "DRWeb.config.xml";
            public const string EPSM = "EpicAuxiliaryPrintServices.config.xml";
            public const string EPS = "EpicPrintService.config.xml";
            public const string EPS2018 = "EpicPrintServiceHost.config.xml";
            public const string EventManagerConfig = "EventManager.config.xml";
            public const string SystemPulseConfig = "SystemPulse.config.xml";
            public const string DiagnosticsConfig = "Diagnostics.config";
        }

        /// <summary>
        /// Matches a local path such as C:\Epic\Logs or a UNC path such as \\srv\share\. The path
        /// starts with a drive letter and colon, or with one backslash, followed by a backslash.
        /// Then come backslash-terminated segments and an optional last segment that contains none
        /// of the characters \ / : * ? " &lt; &gt; | or line breaks. It therefore accepts what
        /// either NetworkDriveRegex or LocalDriveRegex accepts.
        /// </summary>
        public static readonly Regex NetworkOrLocalDriveRegex = new Regex(@"^([a-z]:|\\)\\(?:[^\\/:*?""<>|\r\n]+\\)*[^\\/:*?""<>|\r\n]*$",
            RegexOptions.IgnoreCase);

        public static readonly Regex NetworkDriveRegex = new Regex(@"^\\\\(?:[^\\/:*?""<>|\r\n]+\\)*[^\\/:*?""<>|\r\n]*$",
            RegexOptions.IgnoreCase);

        public static readonly Regex LocalDriveRegex = new Regex(@"^[a-z]:\\(?:[^\\/:*?""<>|\r\n]+\\)*[^\\/:*?""<>|\r\n]*$",
          RegexOptions.IgnoreCase);

        /// <summary>
        /// Accepts letters, digits and . _ % + - before a single @, then a domain containing a dot
        /// and ending in a label of 2 to 4 letters.
        /// </summary>
        public static readonly Regex EmailRegex = new Regex(@"^[a-z0-9._%+-]+@[a-z0-9.-]+\.[a-z]{2,4}$",
           RegexOptions.IgnoreCase);

        /// <summary>
        /// Requires dot-separated labels that start and end with a letter, digit or underscore,
        /// with hyphens allowed only inside a label, so print-01 matches as a label and -print does
        /// not.
        /// </summary>
        public static readonly Regex HostnameRegex = new Regex(@"^(([A-Z0-9_]|[A-Z0-9_][A-Z0-9-_]*[A-Z0-9_])\.)*([A-Z0-9_]|[A-Z0-9_][A-Z0-9-_]*[A-Z0-9_])$",
            RegexOptions.IgnoreCase);

        /// <summary>
        /// The numbers are explicit: time units run from 1 to 6 and size units are 11 and 12, so a
        /// stored integer keeps mapping to the same member if the members are reordered.
        /// </summary>
        public enum Units {
            MilliSeconds = 1,
            Seconds = 2,
            Minutes = 3,
            Hours = 4,
            Days = 5,
            Weeks = 6,
            KB = 11,
            MB = 12
        }

        public enum AmPm
        {
            AM = 1,
            PM = 2
        }
    }
}
