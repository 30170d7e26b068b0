/*
 * Emits locale names read from a locale XML file, either the one given in LocaleXmlFileLocation
 * or, for MyChart, one found under a source directory built from RootDrive and EpicVersion. For
 * MyChart, a locale is only emitted if a directory of that name exists under both the source
 * config directory and the web directory. Locales from other applications pass straight through.
 * Any exception ends the record and is reported as one error record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Xml.Linq;
using Epic.Release.IO;

namespace Epic.Release.Administration.Web.Commands
{
    [Cmdlet(VerbsCommon.Get, CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]

    public class GetECSMIisLocalesCommand : Cmdlet
    {
        private const string CmdletNoun = "ECSMIisLocales";
        private const string ProgramFilesDirectoryName = "Program Files (x86)";
        private const string EpicDirectoryName = "Epic";

        /// <summary>
        /// Resolves to "Get-ECSMIisLocales".
        /// </summary>
        public const string CmdletName = VerbsCommon.Get + "-" + CmdletNoun;

        [Parameter(Mandatory = false)]
        public string LocaleXmlFileLocation { get; set; }

        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string EpicVersion { get; set; }

        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string EpicApplication { get; set; }

        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public string RootDrive { get; set; }

        protected override void ProcessRecord()
        {
            var locales = new List<string>();

            try
            {

                // Load the locale.xml file. If the user provided a file path to the locale.xml, use that.
                // Otherwise, determine the location based on the application, version, and source code location (assumes running on Dev AL)
                var localeDocument = XDocument.Load(!string.IsNullOrEmpty(LocaleXmlFileLocation) ? LocaleXmlFileLocation : BuildPath());
                // Descendants finds locale elements at any depth. The query is lazy, so a locale
                // without a name attribute throws a NullReferenceException inside the foreach,
                // after earlier locales were already written.
                var localeList = localeDocument.Root
                    .Descendants("locale")
                    .Select(locale => locale.Attribute("name").Value);

                var sourcePath = FileSystemOperations.CombinePath(BuildMyChartSourcePath(), "config");
                var webPath = FileSystemOperations.CombinePath(BuildMyChartWebPath());

                foreach (var locale in localeList)
                {
                    // This is a case-sensitive ordinal comparison, so "mychart" takes the
                    // passthrough branch.
                    if (EpicApplication == "MyChart")
                    {
                        // Both directories must exist. The web check is skipped when the config
                        // check fails.
                        if (ValidateLocale(sourcePath, locale) && ValidateLocale(webPath, locale))
                        {
                            locales.Add(locale);
                            WriteObject(locale);
                        }
                    }
                    else
                    {
                        // Default to passthrough. If Application is not supported, we'll just include whatever the locale.xml says should be included.
                        locales.Add(locale);
                        WriteObject(locale);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are written to the error stream as an error record.
                WriteError(new ErrorRecord(e, "GetLocalesFailed", ErrorCategory.NotSpecified, null));
            }
        }

        private string BuildPath()
        {
            if (EpicApplication == "MyChart")
            {
                return BuildMyChartLocalePath();
            }
            // Other applications need LocaleXmlFileLocation; with an empty path the load throws
            // and only an error record is written.
            return "";
        }

        private string BuildMyChartLocalePath()
        {
            return FileSystemOperations.CombinePath(BuildMyChartSourcePath(), "config", "Locale.xml");
        }

        private string BuildMyChartWebPath()
        {
            // A version that does not parse leaves 0, which selects "web". For example, "83" gives
            // "asp", while "84" or "100" gives "web".
            int.TryParse(EpicVersion, out int epicVersionInt);
            var webDirectoryName = epicVersionInt >= 84 ||
                                    epicVersionInt == 0
                ? "web"
                : "asp";
            return FileSystemOperations.CombinePath(BuildMyChartSourcePath(), webDirectoryName);
        }

        private string BuildMyChartSourcePath()
        {
            // Puts a dot before the last character. For example, "84" becomes "8.4", giving
            // "v8.4-Source". A one-character version such as "9" becomes ".9".
            var epicVersionFormatted = $"{EpicVersion.Substring(0, EpicVersion.Length - 1)}.{EpicVersion.Substring(EpicVersion.Length - 1)}";
            var versionSubDirectory = $"v{epicVersionFormatted}-Source";
            // The result is RootDrive, then "Program Files (x86)", "Epic", "MyChart" and the
            // version directory, joined by FileSystemOperations.CombinePath.
            return FileSystemOperations.CombinePath(
                RootDrive,
                ProgramFilesDirectoryName,
                EpicDirectoryName,
                "MyChart",
                versionSubDirectory);
        }

        private bool ValidateLocale(string expectedPath, string locale)
        {
            // The locale name is used directly as a directory name under the expected path.
            return Directory.Exists(FileSystemOperations.CombinePath(expectedPath, locale));
        }
    }
}
