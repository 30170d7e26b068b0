/*
 * Holds the XML-mapped settings of one configuration section: an executable path, two templates,
 * four directories, three output formats and a delete option. XmlSerializer calls the constructor
 * before applying the elements it finds, so the defaults set there are what any missing element
 * leaves behind. The nested enums fix the exact spellings used in the XML. Equals and GetHashCode
 * give value equality, with paths compared case-insensitively and enums compared exactly.
 */
using System;
using System.Xml.Serialization;
using Epic.Release.Data;
using Epic.Release.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    [XmlRoot("epic.claims.3M", IsNullable = false)]
    [Serializable]
    public class Claims3mXmlConfig : InterconnectXmlConfigBase
    {
        [XmlElement("pathToExecutable")]
        public string PathToExecutable;

        [XmlElement("inputTemplate")]
        public string InputTemplate;

        /// <summary>
        /// The field is named OutputTemplate but reads and writes the uploadTemplate element, so
        /// renaming either side stops existing files from mapping to it.
        /// </summary>
        [XmlElement("uploadTemplate")]
        public string OutputTemplate;

        [XmlElement("epicIODirectory")]
        public string EpicIODirectory;

        [XmlElement("reportDirectory")]
        public string ReportDirectory;

        [XmlElement("errorDirectory")]
        public string ErrorDirectory;

        [XmlElement("editLogDirectory")]
        public string EditLogDirectory;

        /// <summary>
        /// These fields are enums, so element text other than html, csv or txt makes
        /// deserialization throw instead of falling back to the constructor default.
        /// </summary>
        [XmlElement("reportFormat")]
        public OutputFormat ReportFormat;

        [XmlElement("errorFormat")]
        public OutputFormat ErrorFormat;

        [XmlElement("editLogFormat")]
        public OutputFormat EditLogFormat;

        /// <summary>
        /// Written to XML as DoNotDelete or DeleteUnlessError through the XmlEnum names below, not
        /// the member names.
        /// </summary>
        [XmlElement("DeleteMode")]
        public OutputFileDeleteOption DeleteMode;

        public Claims3mXmlConfig()
        {
            // Initialize paths to string.Empty to allow null checks in DeployV to not be erroneously true
            PathToExecutable = string.Empty;
            InputTemplate = string.Empty;
            EpicIODirectory = string.Empty;
            OutputTemplate = string.Empty;
            ReportDirectory = string.Empty;
            ErrorDirectory = string.Empty;
            EditLogDirectory = string.Empty;

            // Initialize report formats for 3m reporting
            ReportFormat = OutputFormat.html;
            ErrorFormat = OutputFormat.html;
            EditLogFormat = OutputFormat.html;

            // Set delete mode to do not delete report/error/editlog files as default
            DeleteMode = OutputFileDeleteOption.Yes;
        }

        [XmlIgnore]
        public override string ConfigFile => ConfigurationConstants.ConfigFileNames.Claims3m;

        public override bool Equals(object other)
        {
            if (other == null)
                return false;

            if (GetType() != other.GetType())
            {
                return false;
            }

            Claims3mXmlConfig o = (Claims3mXmlConfig)other;

            // Paths compare ignoring case, so C:\Data\In and c:\data\in match, while the four enum
            // fields must match exactly.
            if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, PathToExecutable, o.PathToExecutable, true) ||
                !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, InputTemplate, o.InputTemplate, true) ||
                !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, OutputTemplate, o.OutputTemplate, true) ||
                !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, EpicIODirectory, o.EpicIODirectory, true) ||
                !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, ReportDirectory, o.ReportDirectory, true) ||
                !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, ErrorDirectory, o.ErrorDirectory, true) ||
                !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, EditLogDirectory, o.EditLogDirectory, true) ||
                ReportFormat != o.ReportFormat ||
                ErrorFormat != o.ErrorFormat ||
                EditLogFormat != o.EditLogFormat ||
                DeleteMode != o.DeleteMode
                )
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            // Every field that Equals checks is hashed here, with the same case-insensitive
            // comparer for the strings, so objects that are equal produce equal hashes.
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, PathToExecutable),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, InputTemplate),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, OutputTemplate),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, EpicIODirectory),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, ReportDirectory),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, ErrorDirectory),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, EditLogDirectory),
                ReportFormat.GetHashCode(),
                ErrorFormat.GetHashCode(),
                EditLogFormat.GetHashCode(),
                DeleteMode.GetHashCode());
        }

        [Serializable]
        private enum FileType
        {
            /// <summary>
            /// (0) 
            /// </summary>
            report,
            /// <summary>
            /// (1) 
            /// </summary>
            error,
            /// <summary>
            /// (2) 
            /// </summary>
            editLog,
            /// <summary>
            /// (3) 
            /// </summary>
            input,
            /// <summary>
            /// (4) 
            /// </summary>
            output
        };

        /// <summary>
        /// Yes has the value 0 and is the constructor's default, serialized as DoNotDelete;
        /// DeleteUnlessError has the value 1 and is serialized under the same name.
        /// </summary>
        [Serializable]
        public enum OutputFileDeleteOption
        {
            /// <summary>
            /// Do not delete the report/error/editlog files. Default value.
            /// </summary>
            [XmlEnum("DoNotDelete")]
            Yes = 0,

            [XmlEnum("DeleteUnlessError")]
            DeleteUnlessError = 1
        };

        /// <summary>
        /// The members get the values html = 0, csv = 1 and txt = 2 from their declaration order;
        /// the XmlEnum names repeat the member names, so the XML text is lowercase and must match
        /// that case exactly to load.
        /// </summary>
        [Serializable]
        public enum OutputFormat
        {
            [XmlEnum("html")]      html,
            [XmlEnum("csv")]       csv,
            [XmlEnum("txt")]       txt
        };
    }
}
