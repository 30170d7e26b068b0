using Epic.Release.Xml;
using System;

namespace Epic.EnterpriseServices.Deployment.ConfigurationDocuments
{
    /// <summary>
    /// Represents the "diagnostics.config" file in a deployment's "System" directory.
    /// </summary>
    internal class DiagnosticsConfigurationDocument
        : XmlConfigurationDocument, IDiagnosticsConfigurationDocument
    {
        /// <summary>
        /// Initialize a new instance of the <see cref="DiagnosticsConfigurationDocument"/> class based on the
        /// specified configuration document file.
        /// </summary>
        /// <param name="fileName">
        /// The file name of the XML configuration document.
        /// </param>
        public DiagnosticsConfigurationDocument(string fileName) : base(fileName) { }

        /// <summary>
        /// Retrieves the path to the directory where trace files are located.
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> containing the directory path or an empty string if no trace files
        /// directory is specified.
        /// </returns>
        public string ReadTraceFilesDirectory()
        {
            // Get the directory where the trace files are located.
            string traceFileDirectory = this.GetElementAttribute("configuration/epic.enterpriseservices.diagnostics/traceFiles", "directory");

            // If we do not have a directory then return a blank string.
            if (string.IsNullOrEmpty(traceFileDirectory))
            {
                // A missing element, a missing attribute and an empty value all give an empty
                // string, never null, so callers need test only for empty. A non-empty value has
                // environment variables such as %ProgramData% expanded before it is returned.
                return string.Empty;
            }

            // If we do have a directory then return it after expanding any environment variables in it.
            return Environment.ExpandEnvironmentVariables(traceFileDirectory);
        }
    }
}
