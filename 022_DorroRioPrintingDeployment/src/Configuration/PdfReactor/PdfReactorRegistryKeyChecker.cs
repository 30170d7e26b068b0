/*
 * Reports whether the UsePDFreactorWebService value under the print service's key, read in the
 * 64-bit HKLM view, is the string 1. PdfReactorConfigurationUpdater and PdfReactorServiceUpdater
 * both use this result to decide whether the version 10 PDFreactor service is restarted, kept or
 * stopped.
 */
using Epic.Release.Diagnostics;
using Epic.Release.Windows;
using Microsoft.Win32;
using System;

namespace DorroRio.Printing.Deployment.Configuration.PdfReactor
{
    internal class PdfReactorRegistryKeyChecker : AutomationObservableBase, IPdfReactorRegistryKeyChecker
    {
        /// <summary>
        /// The path names WOW6432Node itself and is opened in the 64-bit view, so it reads the
        /// 32-bit registry area explicitly.
        /// </summary>
        private const string PathForRegistryKey = @"SOFTWARE\WOW6432Node\Epic Systems Corporation\Epic Print Service";
        private const string NameOfRegistryKeyValue = "UsePDFreactorWebService";
        internal const string ExpectedValueOfRegistryKeyValue = "1";

        private readonly RegistryKeyFactory _registryKeyFactory;

        public PdfReactorRegistryKeyChecker() : this(new RegistryKeyFactory())
        { }

        internal PdfReactorRegistryKeyChecker(
            RegistryKeyFactory registryKeyFactory)
        {
            _registryKeyFactory = registryKeyFactory ?? throw new ArgumentNullException(nameof(registryKeyFactory));
        }

        /// <summary>
        /// Returns true only when the value exists, is of kind String and equals 1 exactly. A DWORD
        /// 1, a string " 1" or any error gives false.
        /// </summary>
        public bool HasRegistryKeyBeenSetProperly()
        {
            var epicPrintServiceRegistryLocation = new RegistryKeyLocation
            {
                Hive = RegistryHive.LocalMachine,
                View = RegistryView.Registry64,
                Path = PathForRegistryKey
            };

            try
            {
                using (var programRegistryKey = _registryKeyFactory.OpenKeyReadOnly(epicPrintServiceRegistryLocation))
                {
                    // A null key from the factory falls through to false instead of throwing.
                    var usePdfReactorValue = programRegistryKey != null ?
                        programRegistryKey.GetValue(NameOfRegistryKeyValue) : null;
                    if (usePdfReactorValue == null
                        || programRegistryKey?.GetValueKind(NameOfRegistryKeyValue) != RegistryValueKind.String)
                    {
                        return false;
                    }

                    var usePdfReactor = usePdfReactorValue as string;
                    if (!string.Equals(ExpectedValueOfRegistryKeyValue, usePdfReactor))
                    {
                        return false;
                    }

                    return true;
                }
            }
            //This is for extreme cases where the registry key does not exist or cannot be opened for any reason.
            catch (Exception ex)
            {
                // Errors are logged only at verbose level, not as errors, and are treated as the
                // flag not being set.
                OnVerbose($"Unexpected error when opening registry key to determine if PDFreactor service should be stopped: {ex}.");
                return false;
            }
        }
    }
}
