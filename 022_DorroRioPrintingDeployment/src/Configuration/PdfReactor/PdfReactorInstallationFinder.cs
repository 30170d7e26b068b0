/*
 * Discovers PDFreactor installations from the 64-bit view of the machine's Uninstall registry key.
 * Each subkey whose name starts with PdfReactorUninstallRegistryKeyBase counts as one
 * installation, and its DisplayVersion and InstallLocation values are read. The private iterator
 * reads lazily, and both public methods enumerate it inside try blocks, so registry or parse
 * failures are reported through OnError and become an empty result or false.
 */
using Epic.Release.Diagnostics;
using Epic.Release.Windows;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorroRio.Printing.Deployment.Configuration.PdfReactor
{
    public class PdfReactorInstallationFinder : AutomationObservableBase, IPdfReactorInstallationFinder
    {
        internal const string PdfReactorUninstallRegistryKeyBase = "8715-4286-6823-5898";
        internal const string UninstallRegistryPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        internal const string DisplayVersionRegistryName = "DisplayVersion";
        internal const string InstallLocationRegistryName = "InstallLocation";
        private readonly RegistryKeyFactory _registryKeyFactory;

        public PdfReactorInstallationFinder()
            : this(new RegistryKeyFactory())
        { }

        internal PdfReactorInstallationFinder(RegistryKeyFactory registryKeyFactory)
        {
            _registryKeyFactory = registryKeyFactory ?? throw new ArgumentNullException(nameof(registryKeyFactory));
        }

        public IReadOnlyCollection<IPdfReactorInstallationInfo> GetInstalledPdfReactors()
        {
            try
            {
                // ToArray runs the lazy iterator inside the try block; returning the sequence
                // unenumerated would let registry exceptions escape to the caller. One bad subkey
                // empties the whole result, not just its own entry.
                return GetInstalledPdfReactorsInternal().ToArray();
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetFailedToFindPdfReactorInstallationError(ex, this));
                OnDebug(ex);
            }

            return new PdfReactorInstallationInfo[] { };
        }

        public bool TryGetPdfReactorInstallationInfoForMajorVersion(int majorVersion, out IPdfReactorInstallationInfo foundPdfReactorInstallationInfo)
        {
            try
            {
                // Returns the first installation, in subkey order, whose version has the requested
                // major number. It gives false with null when none matches or when enumeration
                // throws.
                foundPdfReactorInstallationInfo = GetInstalledPdfReactorsInternal().FirstOrDefault(info => info.DisplayVersion.Major == majorVersion);
                return foundPdfReactorInstallationInfo != null;
            }
            catch (Exception ex)
            {
                OnError(Knowledgebase.GetFailedToFindPdfReactorInstallationError(ex, this));
                OnDebug(ex);
            }

            foundPdfReactorInstallationInfo = null;
            return false;
        }

        private IEnumerable<IPdfReactorInstallationInfo> GetInstalledPdfReactorsInternal()
        {
            var uninstallRegistryLocation = new RegistryKeyLocation
            {
                Hive = RegistryHive.LocalMachine,
                Path = UninstallRegistryPath,
                View = RegistryView.Registry64
            };
            using (var uninstallRegistryKey = _registryKeyFactory.OpenKeyReadOnly(uninstallRegistryLocation))
            {
                // The parent key stays open while the caller is still enumerating. It is disposed
                // when enumeration finishes or stops early.
                foreach (var subKey in uninstallRegistryKey.GetSubKeyNames().Where(subKey => subKey.StartsWith(PdfReactorUninstallRegistryKeyBase)))
                {
                    using (var pdfReactorUninstallKey = uninstallRegistryKey.OpenSubKeyReadOnly(subKey))
                    {
                        // If a subkey lacks either value, GetValue returns null and ToString
                        // throws. An empty or unparsable value makes the
                        // PdfReactorInstallationInfo constructor throw. Either case ends the
                        // enumeration.
                        yield return new PdfReactorInstallationInfo(
                            pdfReactorUninstallKey.GetValue(DisplayVersionRegistryName).ToString(),
                            pdfReactorUninstallKey.GetValue(InstallLocationRegistryName).ToString());
                    }
                }
            }
        }
    }
}
