// Stand-in for the Web Deploy engine (Microsoft.Web.Deployment, a host program's library): called members only. A
// "package" source is a web package zip; syncing it to a "contentPath" writes its files into that directory (Web Deploy's
// own manifest entries archive.xml, parameters.xml and systemInfo.xml are not content), deletes destination files the
// package lacks unless DoNotDelete, and changes nothing under WhatIf. Each change is traced at Info level.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Microsoft.Web.Deployment
{
    public enum DeploymentWellKnownProvider
    {
        Package,
        ContentPath
    }

    public class DeploymentTraceEventArgs : EventArgs
    {
        public DeploymentTraceEventArgs(TraceLevel eventLevel, string message)
        {
            EventLevel = eventLevel;
            Message = message;
        }

        public TraceLevel EventLevel { get; }

        public string Message { get; }
    }

    public class DeploymentBaseOptions
    {
        public TraceLevel TraceLevel { get; set; }

        public event EventHandler<DeploymentTraceEventArgs> Trace;

        internal void OnTrace(TraceLevel level, string message)
        {
            if (level <= TraceLevel)
            {
                Trace?.Invoke(this, new DeploymentTraceEventArgs(level, message));
            }
        }
    }

    public class DeploymentProviderOptions
    {
        public DeploymentProviderOptions(DeploymentWellKnownProvider provider)
        {
            Provider = provider;
        }

        public DeploymentWellKnownProvider Provider { get; }

        public string Path { get; set; }
    }

    public class DeploymentSyncOptions
    {
        public bool WhatIf { get; set; }

        public bool DoNotDelete { get; set; }
    }

    public static class DeploymentManager
    {
        public static DeploymentObject CreateObject(DeploymentProviderOptions providerOptions, DeploymentBaseOptions baseOptions)
        {
            if (providerOptions.Provider != DeploymentWellKnownProvider.Package)
            {
                throw new NotSupportedException("Only a package source is supported: " + providerOptions.Provider);
            }
            if (!File.Exists(providerOptions.Path))
            {
                throw new FileNotFoundException("Package not found", providerOptions.Path);
            }
            return new DeploymentObject(providerOptions.Path);
        }
    }

    public sealed class DeploymentObject : IDisposable
    {
        private static readonly string[] ManifestEntries = { "archive.xml", "parameters.xml", "systemInfo.xml" };
        private readonly ZipArchive _package;

        internal DeploymentObject(string packagePath)
        {
            _package = ZipFile.OpenRead(packagePath);
        }

        public void SyncTo(DeploymentProviderOptions destinationOptions, DeploymentBaseOptions baseOptions, DeploymentSyncOptions syncOptions)
        {
            if (destinationOptions.Provider != DeploymentWellKnownProvider.ContentPath)
            {
                throw new NotSupportedException("Only a contentPath destination is supported: " + destinationOptions.Provider);
            }

            var root = Path.GetFullPath(destinationOptions.Path);
            var written = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var entry in _package.Entries.Where(e => e.Name.Length > 0 && !ManifestEntries.Contains(e.FullName, StringComparer.OrdinalIgnoreCase)))
            {
                var target = Path.GetFullPath(Path.Combine(root, entry.FullName));
                if (!target.StartsWith(root.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                {
                    baseOptions.OnTrace(TraceLevel.Error, "Entry " + entry.FullName + " lies outside " + root);
                    continue;
                }
                written.Add(target);
                baseOptions.OnTrace(TraceLevel.Info, (File.Exists(target) ? "Updating file (" : "Adding file (") + target + ").");
                if (!syncOptions.WhatIf)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    entry.ExtractToFile(target, true);
                }
            }

            if (!syncOptions.DoNotDelete && Directory.Exists(root))
            {
                foreach (var file in Directory.GetFiles(root, "*", SearchOption.AllDirectories).Where(f => !written.Contains(f)))
                {
                    baseOptions.OnTrace(TraceLevel.Info, "Deleting file (" + file + ").");
                    if (!syncOptions.WhatIf)
                    {
                        File.Delete(file);
                    }
                }
            }
        }

        public void Dispose()
        {
            _package.Dispose();
        }
    }
}
