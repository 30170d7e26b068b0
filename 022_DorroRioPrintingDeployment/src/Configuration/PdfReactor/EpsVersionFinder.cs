/*
 * Finds installed major versions by reading the 64-bit HKLM view at PathForOtherVersions and
 * parsing each subkey name with VersionHelper. A subkey counts only if its name parses and
 * DoesSubfolderHaveEPS finds a marker value in it. Counted versions at or above Epic2017 set the
 * two flags by range and compete for lowest; lower ones are only listed. Registry failures are
 * caught, reported through OnVerbose, and end as an empty result or a skipped subkey.
 */
using System.Security;
using Epic.Release.Diagnostics;
using Epic.Release.Versioning;
using Epic.Release.Windows;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorroRio.Printing.Deployment.Configuration.PdfReactor
{
    /// <summary>
    /// Contains logic for finding EPS versions on the DNA rendering nodes.
    /// </summary>
    internal class EpsVersionFinder : AutomationObservableBase, IEpsVersionFinder
    {
        /// <summary>
        /// On 64-bit Windows, reading this WOW6432Node path through RegistryView.Registry64 names
        /// the 32-bit registry area directly, so the result does not depend on this process's
        /// bitness.
        /// </summary>
        private const string PathForOtherVersions = @"SOFTWARE\WOW6432Node\Epic Systems Corporation\Epic";
        /// <summary>
        /// Value names whose presence inside a version subkey makes DoesSubfolderHaveEPS count it.
        /// </summary>
        internal const string ProductCodePath = "Product Code EPS";
        internal const string ProductVersion = "Product Version EPS";

        /// <summary>
        /// These constants are the range ends for the UsesPdfReactorVersion8 flag.
        /// EarliestVersionThatUsesNewPdfReactor equals the literal EpicNovember2019 used for the
        /// other flag.
        /// </summary>
        private const MajorVersion LatestVersionThatUsesOldPdfReactor = MajorVersion.EpicAugust2019;
        private const MajorVersion EarliestVersionThatUsesOldPdfReactor = MajorVersion.Epic2017;
        internal const MajorVersion EarliestVersionThatUsesNewPdfReactor = MajorVersion.EpicNovember2019;
        private readonly RegistryKeyFactory _registryKeyFactory;
        private readonly MajorVersionRange _rangeOfVersionsUsingOlderPdfReactor;

        public EpsVersionFinder()
            : this(new RegistryKeyFactory())
        {
        }

        internal EpsVersionFinder(RegistryKeyFactory registryKeyFactory)
        {
            if (registryKeyFactory == null)
            {
                throw new ArgumentNullException(nameof(registryKeyFactory));
            }

            this._registryKeyFactory = registryKeyFactory;
            _rangeOfVersionsUsingOlderPdfReactor = new MajorVersionRange(EarliestVersionThatUsesOldPdfReactor, LatestVersionThatUsesOldPdfReactor);
        }

        /// <summary>
        /// Looks for all EPS versions and checks if they use any version of PDFReactor which requires a JVM heap of about 1 GB (instead of just 256 MB for the newer version of PDFReactor).
        /// </summary>
        /// <returns>Information about what versions of EPS were found.</returns>
        public EpsVersionInformation FindEpsVersions()
        {
            var epsVersionsLocation = new RegistryKeyLocation
            {
                Hive = RegistryHive.LocalMachine,
                View = RegistryView.Registry64,
                Path = PathForOtherVersions
            };

            // Any exception while opening or listing is reported and leaves epsFolders null, as
            // does a null key from the factory.
            IReadOnlyCollection<string> epsFolders = null;
            try
            {
                using (var registryKey = _registryKeyFactory.OpenKeyReadOnly(epsVersionsLocation))
                {
                    epsFolders = registryKey?.GetSubKeyNames();
                }
            }
            catch (Exception exc)
            {
                OnVerbose($"Unexpected error when looking at the registry for EPS versions: {exc}.");
            }
            
            if (epsFolders == null)
            {
                // Int32.MaxValue cast to MajorVersion is the sentinel for no lowest version;
                // callers must test for it.
                return new EpsVersionInformation { EpsMajorVersions = Array.Empty<MajorVersion>(), UsesPdfReactorVersion10 = false, UsesPdfReactorVersion8 = false, LowestMajorVersionForPdfReactor = (MajorVersion)Int32.MaxValue };
            }
            MajorVersion lowestVersion = (MajorVersion)Int32.MaxValue;
            var epsVersions = new List<MajorVersion>();
            bool isUsingVersion8 = false;
            bool isUsingVersion10 = false;
            foreach (var folder in epsFolders)
            {
                MajorVersion folderVersion = default(MajorVersion);
                
                // Short-circuit evaluation means the second registry read runs only for names that
                // parse. Trace: marked subkeys parsing to a version below Epic2017 and to
                // EpicNovember2019 give both in EpsMajorVersions, with UsesPdfReactorVersion10
                // true, UsesPdfReactorVersion8 false and lowest EpicNovember2019.
                if (VersionHelper.TryGetFromMajorFolderVersion(folder, out folderVersion) && DoesSubfolderHaveEPS(folder) )
                {
                    
                    epsVersions.Add(folderVersion);
                    // Versions below Epic2017 stay in the list but set no flag and never become
                    // lowest.
                    if (!VersionHelper.IsLessThan(folderVersion, MajorVersion.Epic2017))
                    {
                        // The range is checked first, so the else-if sees only versions outside
                        // it. One below EpicNovember2019 sets neither flag but can still be
                        // lowest.
                        if (_rangeOfVersionsUsingOlderPdfReactor.Contains(folderVersion))
                        {
                            isUsingVersion8 = true;
                        }
                        else if (VersionHelper.IsGreaterThanOrEqualTo(folderVersion, MajorVersion.EpicNovember2019))
                        {
                            isUsingVersion10 = true;
                        }
                        if (VersionHelper.IsLessThan(folderVersion, lowestVersion))
                        {
                            lowestVersion = folderVersion;
                        }
                    }
                }
            }

            var epsVersionInfo = new EpsVersionInformation
            {
                UsesPdfReactorVersion10 = isUsingVersion10,
                UsesPdfReactorVersion8 = isUsingVersion8,
                EpsMajorVersions = epsVersions,
                LowestMajorVersionForPdfReactor = lowestVersion
            };
            return epsVersionInfo;
        }

        /// <summary>
        /// Reopens the parent key, opens the named subkey, and returns true when its value names
        /// include ProductCodePath or ProductVersion; Contains matches them ordinally and
        /// case-sensitively.
        /// </summary>
        private bool DoesSubfolderHaveEPS(string subKeyName)
        {
            var epsVersionsLocation = new RegistryKeyLocation
            {
                Hive = RegistryHive.LocalMachine,
                View = RegistryView.Registry64,
                Path = PathForOtherVersions
            };

            IReadOnlyCollection<string> epsFolders = null;
            try
            {
                using (var registryKey = _registryKeyFactory.OpenKeyReadOnly(epsVersionsLocation))
                {
                    using (var subKey = registryKey?.OpenSubKeyReadOnly(subKeyName))
                    {
                        epsFolders = subKey?.GetValueNames();
                    }
                }

            }
            catch (Exception exc)
            {
                // A failure for one subkey returns false, so only that subkey is skipped.
                OnVerbose($@"Unexpected error attempting to access registry key at {PathForOtherVersions}\{subKeyName}.", exc);
                return false;
            }
            // A null subkey, or one without values, is not counted.
            if (epsFolders == null || epsFolders.Count<1)
            {
                return false;
            }
            if (epsFolders.Contains(ProductCodePath) || epsFolders.Contains(ProductVersion))
            {
                return true;
            }
            return false;
        }
    }
}
