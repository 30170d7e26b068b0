/*
 * Builds a trace log directory from a template, adding EnvironmentName and Version placeholder
 * folders when the template has neither, then fills the placeholders from the package's aggregate
 * info.
 */
using System;
using Epic.Release.IO;

namespace Epic.Release.Deployment.Package {
    public class TraceLogDirectoryHelper : ITraceLogDirectoryHelper {
        public string FormatTraceLogDirectoryPath(string traceXDirectory, DeploymentPackage package) {
            if (string.IsNullOrEmpty(traceXDirectory)) {
                throw new ArgumentNullException(nameof(traceXDirectory));
            }

            if (package == null) {
                throw new ArgumentNullException(nameof(package));
            }

            var modifiedTraceXDirectory = traceXDirectory;

            // If either placeholder is already present, the template is used as written; for
            // example 'C:\Logs\{Version}' gets no EnvironmentName folder.
            if (!modifiedTraceXDirectory.Contains(@"{EnvironmentName}") && !modifiedTraceXDirectory.Contains(@"{Version}")) {
                modifiedTraceXDirectory = FileSystemOperations.CombinePath(modifiedTraceXDirectory, @"{EnvironmentName}", @"{Version}");
            }

            return package.AggregatePackageInfo.FormatString(modifiedTraceXDirectory);
        }
    }
}
