/*
 * Checks that a Horizon Client of at least version 4.4.0 is installed by reading a "Version" value
 * from the 32-bit view of HKEY_LOCAL_MACHINE. Execute opens that base key once and passes it to
 * TestHorizonInstalledVersion for each brand in turn. Omnissa is checked first, unless the
 * configuration requires the VMware client. VMware is checked if Omnissa gave no usable result.
 * Results go out only through the base class's OnDebug, OnVerbose, OnWarning and OnError calls.
 * Any exception in Execute's try block becomes a registry error.
 */
using System;
using Epic.Release.Diagnostics;
using Epic.Release.Windows;
using Microsoft.Win32;

namespace DorroRio.PoolManager.Shared.Distributed.Actions
{
    /// <summary>
    ///     Represents a check that Horizon Client is installed.
    /// </summary>
    public class TestHorizonView : ObservableOperationBase
    {
        /// <summary>
        /// Both fields are set once in the constructor and are never null afterwards; the factory
        /// is the seam unit tests use to supply a fake registry.
        /// </summary>
        private readonly RegistryKeyFactory _registryKeyFactory;
        private readonly TestHorizonViewConfiguration _configuration;

        // VMware Horizon
        private const string VMwareHorizonBrandName = "VMware";
        /// <summary>
        /// These subkey paths are relative to the HKEY_LOCAL_MACHINE key opened in Execute.
        /// </summary>
        private const string VMwareHorizonRegistryKey = @"SOFTWARE\VMware, Inc.\VMware VDM\Client";

        // Omnissa Horizon
        private const string OmnissaHorizonBrandName = "Omnissa";
        private const string OmnissaHorizonRegistryKey = @"SOFTWARE\Omnissa\Horizon\Client";
        
        /// <summary>
        /// Both brands share the same floor, compared as System.Version: "4.3.9" is below it, while
        /// "4.10.0" is above it even though it sorts lower as text.
        /// </summary>
        private static Version MinimumVMwareHorizonVersion = new Version("4.4.0");
        private static Version MinimumOmnissaHorizonVersion = new Version("4.4.0");

        /// <summary>
        ///     Default constructor.
        /// </summary>
        [Obsolete("Required for backwards compatibility")]
        public TestHorizonView() : this(
            new RegistryKeyFactory(),
            new TestHorizonViewConfiguration {IsVMwareVersionOfHorizonRequired = true})
        {
        }

        /// <summary>
        ///     Constructor to initialize the configuration.
        /// </summary>
        public TestHorizonView(TestHorizonViewConfiguration configuration) : this(
            new RegistryKeyFactory(),
            configuration)
        {
        }

        /// <summary>
        ///     Hook for unit tests.
        /// </summary>
        internal TestHorizonView(RegistryKeyFactory registryKeyFactory, TestHorizonViewConfiguration configuration)
        {
            // A null argument fails here at construction; otherwise Execute's catch would later
            // report it as a registry error.
            _registryKeyFactory = registryKeyFactory ??
                                  throw new ArgumentNullException(nameof(registryKeyFactory));
            _configuration = configuration ??
                             throw new ArgumentNullException(nameof(configuration));
        }

        /// <inheritdoc />
        public override void Execute()
        {
            try
            {
                // Reading the 32-bit view means that on 64-bit Windows these keys resolve under
                // WOW6432Node.
                var view = RegistryView.Registry32;
                using (var localKey = _registryKeyFactory.OpenBaseKey(RegistryHive.LocalMachine, view))
                {
                    var isInstalled = false;
                    // When VMware is required, Omnissa is never checked.
                    if (_configuration.IsVMwareVersionOfHorizonRequired == false)
                    {
                        isInstalled = TestHorizonInstalledVersion(localKey, OmnissaHorizonBrandName,
                            OmnissaHorizonRegistryKey, MinimumOmnissaHorizonVersion);
                    }

                    // This is also reached when Omnissa was found but is below the minimum: its
                    // warning has already been raised, and VMware is then tried.
                    if (isInstalled == false)
                    {
                        isInstalled = TestHorizonInstalledVersion(localKey, VMwareHorizonBrandName,
                            VMwareHorizonRegistryKey, MinimumVMwareHorizonVersion);
                    }

                    // An absent key, an empty Version and a too-old version all end in this error,
                    // the last one after its warning.
                    if (isInstalled == false)
                    {
                        OnError(Knowledgebase.GetHorizonViewNotInstalledError(this));
                    }
                }
            }
            catch (Exception ex)
            {
                // A Version string that new Version cannot parse, such as "4" or "4.x", lands here
                // as a registry error rather than a version warning.
                OnError(Knowledgebase.GetHorizonRegistryError(ex, this));
            }
        }

        /// <summary>
        /// Returns true only for a Version string at or above minimumVersion, and raises its own
        /// debug, warning or verbose messages, so the caller only decides what to try next.
        /// </summary>
        private bool TestHorizonInstalledVersion(IRegistryKey localKey, string horizonBrandName, string registrySubKey,
            Version minimumVersion)
        {
            // A null base key or a missing subkey both leave clientKey null, so the
            // null-conditional chain yields null and the not-found branch is taken.
            using (var clientKey = localKey?.OpenSubKeyReadOnly(registrySubKey))
            {
                var horizonVersion = clientKey?.GetValue("Version")?.ToString();
                if (string.IsNullOrEmpty(horizonVersion))
                {
                    OnDebug($"No version of {horizonBrandName} Horizon Client found at {registrySubKey}");
                    return false;
                }
                else if (new Version(horizonVersion) < minimumVersion)
                {
                    OnDebug($"Version {horizonVersion} of {horizonBrandName} Horizon Client found at {registrySubKey}.");
                    OnWarning(Knowledgebase.GetHorizonViewBelowMinimumVersionError(horizonVersion,
                        minimumVersion.ToString(), horizonBrandName, this));
                    return false;
                }
                else
                {
                    OnDebug($"Version {horizonVersion} of Horizon Client found at {registrySubKey}.");
                    OnVerbose($"Horizon {horizonVersion} is installed.");
                    return true;
                }
            }
        }
    }
}
