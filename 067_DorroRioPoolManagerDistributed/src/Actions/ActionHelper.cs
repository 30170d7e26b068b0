/*
 * Encrypts a password by creating a versioned COM class from its ProgID and calling its
 * GetPasswordString method, first making the class reachable from a 64-bit process where needed.
 * When plain creation is not possible, the code registers the class with a surrogate host by
 * writing AppID and DllSurrogate entries to the registry. It records in a CleanupRegistryItems
 * which entries it created, and after the call it removes only those. Every registry read and
 * write goes through the injected RegistryKeyFactory.
 */
namespace DorroRio.PoolManager.Distributed.Actions
{
    using System;
    using System.Linq;
    using System.Runtime.InteropServices;
    using Microsoft.Win32;

    using Epic.Release.Windows;

    internal class ActionHelper
    {
        private const string ClsidRegistryKeyName = "CLSID";
        /// <summary>
        /// Used both as a value name under the CLSID key and as the name of the AppID subkey under
        /// the classes root.
        /// </summary>
        private const string AppIdRegistryKeyAndValueName = "AppID";
        private const string DllSurrogateRegistryValueName = "DllSurrogate";

        /// <summary>
        /// Source of every registry key this class opens; the constructor rejects null.
        /// </summary>
        private readonly RegistryKeyFactory _registryKeyFactory;

        public ActionHelper(RegistryKeyFactory registryKeyFactory)
        {
            _registryKeyFactory = registryKeyFactory ?? throw new ArgumentNullException(nameof(registryKeyFactory));
        }

        /// <summary>
        /// Returns null when no class is registered for the built ProgID, and otherwise returns
        /// whatever GetPasswordString yields; registry cleanup runs only after that call returns.
        /// </summary>
        internal virtual string EncryptPassword(string majorVersion, string password)
        {
            // Rejects null, empty and one-character versions, because the ProgID needs the last
            // two characters.
            if (string.IsNullOrEmpty(majorVersion) || majorVersion.Length < 2)
            {
                throw new ArgumentException("An unexpected majorVersion format was given.");
            }

            // For example "2019" gives "19" and the ProgID EPoolMgrClientLauncher19.GetPassword.
            string trailingTwoMajorDigits = majorVersion.Substring(majorVersion.Length - 2);
            Type ePoolMgrClientLauncherType = Type.GetTypeFromProgID($"EPoolMgrClientLauncher{trailingTwoMajorDigits}.GetPassword");

            // GetTypeFromProgID returns null rather than throwing when the ProgID is not
            // registered.
            if (ePoolMgrClientLauncherType == null)
            {
                return null;
            }

            Tuple<dynamic, CleanupRegistryItems> instanceAndCleanupItems = GetEPoolMgrClientLauncherInstance(ePoolMgrClientLauncherType);
            // The method is resolved at run time on the COM object through dynamic, so a missing
            // method fails only when this line runs.
            string encryptedPassword = instanceAndCleanupItems.Item1.GetPasswordString(password);
            // Uses the same CLSID whose entries were added, so the formatted key names match those
            // written earlier.
            CleanupRegistryAfterUsingInstance(ePoolMgrClientLauncherType.GUID, instanceAndCleanupItems.Item2);

            return encryptedPassword;
        }

        private Tuple<dynamic, CleanupRegistryItems> GetEPoolMgrClientLauncherInstance(Type ePoolMgrClientLauncherType)
        {
            // A 64-bit process goes straight to surrogate registration instead of first trying
            // plain creation.
            if (Environment.Is64BitOperatingSystem && Environment.Is64BitProcess)
            {
                return GetEPoolMgrClientLauncherInstanceIn64BitEnvironment(ePoolMgrClientLauncherType);
            }

            // Other processes try plain creation first; it changes nothing in the registry, so all
            // the returned flags are false and cleanup does nothing.
            try
            {
                dynamic ePoolMgrClientLauncherInstance = Activator.CreateInstance(ePoolMgrClientLauncherType);
                return Tuple.Create<dynamic, CleanupRegistryItems>(ePoolMgrClientLauncherInstance, new CleanupRegistryItems());
            }
            catch (COMException)
            {
                // Falls back to surrogate registration; any failure there is swallowed so that the
                // original COMException is rethrown below.
                try
                {
                    return GetEPoolMgrClientLauncherInstanceIn64BitEnvironment(ePoolMgrClientLauncherType);
                }
                catch
                {
                }

                throw;
            }
        }

        /// <summary>
        /// The registry entries are written before activation so that COM finds the surrogate
        /// settings when it creates the object; the flags go back to the caller for cleanup.
        /// </summary>
        private Tuple<dynamic, CleanupRegistryItems> GetEPoolMgrClientLauncherInstanceIn64BitEnvironment(Type ePoolMgrClientLauncherType)
        {
            CleanupRegistryItems cleanupRegistryItems = AddComRegistryValuesToAllow64bitCompatibility(ePoolMgrClientLauncherType.GUID);
            dynamic ePoolMgrClientLauncherInstance = Activator.CreateInstance(ePoolMgrClientLauncherType);
            return Tuple.Create<dynamic, CleanupRegistryItems>(ePoolMgrClientLauncherInstance, cleanupRegistryItems);
        }

        /// <summary>
        /// Each flag is set before its matching write, based on whether the entry already existed,
        /// so cleanup leaves alone any entry that was present before the call.
        /// </summary>
        private CleanupRegistryItems AddComRegistryValuesToAllow64bitCompatibility(Guid clsid)
        {
            var cleanupRegistryItems = new CleanupRegistryItems();
            // The "B" format wraps the GUID in braces, and upper-casing gives one spelling for
            // both the key names and the Contains checks below.
            string clsidFormatted = clsid.ToString("B").ToUpperInvariant();

            using (IRegistryKey classesRootRegistryKey = _registryKeyFactory.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry32))
            {
                using (IRegistryKey clsidRegistryKey = classesRootRegistryKey.OpenSubKeyWritable($@"{ClsidRegistryKeyName}\{clsidFormatted}"))
                {
                    // Points the CLSID at an AppID with the same GUID; the value is marked for
                    // deletion only if it was absent before.
                    cleanupRegistryItems.ShouldDeleteClsid32Value = !clsidRegistryKey.GetValueNames().Contains(AppIdRegistryKeyAndValueName);
                    clsidRegistryKey.SetValue(AppIdRegistryKeyAndValueName, clsidFormatted, RegistryValueKind.String);
                }

                using (IRegistryKey appIdRegistryKey = classesRootRegistryKey.OpenSubKeyWritable(AppIdRegistryKeyAndValueName))
                {
                    // A key that did not exist is later deleted whole, so the DllSurrogate value
                    // flag is only needed when the key was already there.
                    cleanupRegistryItems.ShouldDeleteAppId32Key = !appIdRegistryKey.GetSubKeyNames().Contains(clsidFormatted);
                    using (IRegistryKey appIdSubkeyRegistryKey = appIdRegistryKey.CreateSubKey(clsidFormatted))
                    {
                        if (!cleanupRegistryItems.ShouldDeleteAppId32Key)
                        {
                            cleanupRegistryItems.ShouldDeleteAppId32Value = !appIdSubkeyRegistryKey.GetValueNames().Contains(DllSurrogateRegistryValueName);
                        }
                        // An empty DllSurrogate value tells COM to host the class in the default
                        // surrogate process, which lets a caller of the other bitness activate it.
                        appIdSubkeyRegistryKey.SetValue(DllSurrogateRegistryValueName, string.Empty, RegistryValueKind.String);
                    }
                }
            }

            // The 64-bit view also gets an AppID key with the same name, created empty only when
            // it is missing.
            using (IRegistryKey localMachineRegistryKey = _registryKeyFactory.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                using (IRegistryKey appId64RegistryKey = localMachineRegistryKey.OpenSubKeyWritable(@"SOFTWARE\Classes\AppID"))
                {
                    if (!appId64RegistryKey.GetSubKeyNames().Contains(clsidFormatted))
                    {
                        cleanupRegistryItems.ShouldDeleteLocalMachineAppIdKey = true;
                        // The using block disposes the new key at once, because only its existence
                        // matters.
                        using (appId64RegistryKey.CreateSubKey(clsidFormatted))
                        {
                        }
                    }
                }
            }

            return cleanupRegistryItems;
        }

        /// <summary>
        /// Undoes only what the flags record, opening each key fresh through the factory.
        /// </summary>
        private void CleanupRegistryAfterUsingInstance(Guid clsid, CleanupRegistryItems cleanupRegistryItems)
        {
            string clsidFormatted = clsid.ToString("B").ToUpperInvariant();

            if (cleanupRegistryItems.ShouldDeleteClsid32Value)
            {
                using (IRegistryKey classesRootRegistryKey = _registryKeyFactory.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry32))
                {
                    using (IRegistryKey clsidRegistryKey = classesRootRegistryKey.OpenSubKeyWritable($@"{ClsidRegistryKeyName}\{clsidFormatted}"))
                    {
                        clsidRegistryKey.DeleteValueIfExists(AppIdRegistryKeyAndValueName);
                    }
                }
            }

            // Deleting the whole AppID subkey removes its DllSurrogate value too, so the value
            // flag is checked only when the key is kept.
            if (cleanupRegistryItems.ShouldDeleteAppId32Key)
            {
                using (IRegistryKey classesRootRegistryKey = _registryKeyFactory.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry32))
                {
                    using (IRegistryKey appIdRegistryKey = classesRootRegistryKey.OpenSubKeyWritable(AppIdRegistryKeyAndValueName))
                    {
                        appIdRegistryKey.DeleteSubKeyIfExists(clsidFormatted);
                    }
                }
            }
            else if (cleanupRegistryItems.ShouldDeleteAppId32Value)
            {
                using (IRegistryKey classesRootRegistryKey = _registryKeyFactory.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry32))
                {
                    using (IRegistryKey appIdRegistryKey = classesRootRegistryKey.OpenSubKeyWritable(AppIdRegistryKeyAndValueName))
                    {
                        using (IRegistryKey appIdSubkeyRegistryKey = appIdRegistryKey.OpenSubKeyWritable(clsidFormatted))
                        {
                            appIdSubkeyRegistryKey.DeleteValueIfExists(DllSurrogateRegistryValueName);
                        }
                    }
                }
            }

            if (cleanupRegistryItems.ShouldDeleteLocalMachineAppIdKey)
            {
                using (IRegistryKey localMachineRegistryKey = _registryKeyFactory.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                {
                    using (IRegistryKey appId64RegistryKey = localMachineRegistryKey.OpenSubKeyWritable(@"SOFTWARE\Classes\AppID"))
                    {
                        appId64RegistryKey.DeleteSubKeyIfExists(clsidFormatted);
                    }
                }
            }
        }

        /// <summary>
        /// Every flag defaults to false, which means that entry is left alone.
        /// </summary>
        private class CleanupRegistryItems
        {
            public bool ShouldDeleteClsid32Value { get; set; }

            public bool ShouldDeleteAppId32Key { get; set; }

            public bool ShouldDeleteAppId32Value { get; set; }

            public bool ShouldDeleteLocalMachineAppIdKey { get; set; }
        }
    }
}
