/*
 * An installable package that enables a set of Windows features through an IWindowsFeatureHelper.
 * Status is computed with a WindowsFeatureCheck and translated by
 * FeatureResultToInstallationStatusConvertor. Installation resolves the requested identifiers into
 * features, logs their names, and asks the helper to install them with a log file under the
 * program data directory. Install failures are reported through OnError and are not rethrown.
 * Uninstalling is not supported.
 */
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Feature;
using System.Collections.Generic;
using System.Linq;
using Epic.Release.IO;
using Epic.Release.Text;
using Epic.Release.Distributed.Registry;
using System;

namespace Epic.Release.Distributed.Deployment
{
    public class WindowsFeaturesPackage : InstallablePackageBase
    {
        readonly IReadOnlyCollection<string> _features;
        private readonly IWindowsFeatureHelper _windowsFeatureHelper;
        private readonly IRegistryModule _registryModule;

        /// <summary>
        /// The public constructor uses a default WindowsFeatureHelper and the registry module of
        /// the current client context. The internal overload takes both as parameters.
        /// </summary>
        public WindowsFeaturesPackage(IReadOnlyCollection<string> features)
            :this(features, new WindowsFeatureHelper(), ClientContextFactory.GetClientContext().RegistryModule)
        {
        }

        /// <summary>
        /// All three arguments are required. An empty feature list is accepted, but it makes
        /// HasInstallData and HasUninstallData false.
        /// </summary>
        internal WindowsFeaturesPackage(IReadOnlyCollection<string> features, IWindowsFeatureHelper windowsFeatureHelper, IRegistryModule registryModule)
        {
            _features = features ?? throw new System.ArgumentNullException(nameof(features));
            _windowsFeatureHelper = windowsFeatureHelper ?? throw new System.ArgumentNullException(nameof(windowsFeatureHelper));
            _registryModule = registryModule ?? throw new System.ArgumentNullException(nameof(registryModule));
        }

        public override bool HasInstallData
        {
            get
            {
                // True exactly when at least one feature identifier was supplied.
                return _features.Count > 0;
            }
        }
        
        public override bool HasUninstallData
        {
            get 
            {
                // Based on the feature count, like HasInstallData, even though UninstallInternal
                // throws.
                return _features.Count > 0;
            }
        }
        
        protected override string GetStringRepresentation()
        {
            return "Windows Features";
        }

        /// <summary>
        /// A new check object is created on each call and subscribed to only for the duration of
        /// the check.
        /// </summary>
        protected override InstallationStatus GetStatus()
        {
            IFeatureCheck check = new WindowsFeatureCheck(_features, _windowsFeatureHelper);
            
            using (SubscribeTo(check))
            {
                var result = check.CheckFeature();
                return FeatureResultToInstallationStatusConvertor.ConvertToInstallationStatus(result);
            }
        }
        
        protected override void InstallInternal(bool whatIf, bool isRepair)
        {
            try
            {
                // The helper is subscribed to only while features are resolved and installed.
                using (SubscribeTo(_windowsFeatureHelper))
                {
                    var installWindowsFeatures = _windowsFeatureHelper.GetWindowsFeatures(_features);                    
                    // An empty or null resolution is thrown as an exception so that it goes
                    // through the catch block below and is reported like any other install
                    // failure.
                    if (installWindowsFeatures == null || installWindowsFeatures.Count() == 0)
                    {
                        throw new Exception("No results returned from GetWindowsFeatures. Nothing to install.");
                    }

                    var installFeatures = installWindowsFeatures.Select(feature => feature.Name).ToList();
                    OnDebug($"Features to be installed: {StringFormatter.FormatCommaDelimited(installFeatures)}");

                    // Each run gets a new GUID-named log file, for example
                    // <ProgramData>\Log\Install\<guid>.log, so runs never share a log. The path is
                    // computed even in what-if mode.
                    string logPath = FileSystemOperations.CombinePath(GetLogDirectory(_registryModule.ProgramDataDirectory.FullName), $"{Guid.NewGuid()}.log");

                    // In what-if mode, features are still resolved and logged, but nothing is
                    // installed.
                    if (!whatIf)
                    {
                        bool restartRequired;
                        _windowsFeatureHelper.InstallWindowsFeatures(installFeatures, logPath, out restartRequired);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is reported as error data and written at debug level, and the
                // method then returns normally, so callers see no exception from a failed install.
                OnError(new WindowsFeaturePackageInstallErrorData(ex));
                OnDebug(ex);
            }
        }
        
        protected override void UninstallInternal(bool whatIf)
        {
            // This package type cannot be uninstalled, so any uninstall request fails here.
            throw new System.NotSupportedException("Uninstalling Windows Features is not supported");
        }


        /// <summary>
        ///     Returns the log directory 
        /// </summary>
        private string GetLogDirectory(string programDataPath)
        {
            // Returns <programDataPath>\Log\Install. For "C:\ProgramData" that gives
            // "C:\ProgramData\Log\Install".
            return FileSystemOperations.CombinePath(programDataPath, "Log", "Install");         
        }
    }
}
