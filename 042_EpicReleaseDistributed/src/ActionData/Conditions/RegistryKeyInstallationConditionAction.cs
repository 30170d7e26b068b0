using System;
using System.Linq;
using Epic.Release.Diagnostics;
using Epic.Release.Versioning;

namespace Epic.Release.Distributed.ActionData.Conditions
{
    public class RegistryKeyInstallationConditionAction : ObservableOperationBase<bool>
    {
        public RegistryKeyInstallationConditionAction(RegistryKeyInstallationConditionInput data)
        {
            Data = data ?? throw new ArgumentNullException(nameof(data));
        }

        public RegistryKeyInstallationConditionInput Data { get; }

        public override bool Execute()
        {
            OnVerbose("Validating if application is installed.");
            try
            {
                OnDebug($"Checking registry path {Data.InstallVersionRegKeyPath} and key {Data.InstallVersionRegValueName}.");
                OnDebug(Data.Use64BitRegistryIfAvailable ? "Using 64-bit registry if available" : "Defaulting to 32-bit registry");
                
                var key = Utils.ReadRegistryValue<string>(Data.InstallVersionRegKeyPath, Data.InstallVersionRegValueName, Data.Use64BitRegistryIfAvailable); 
                if (!string.IsNullOrWhiteSpace(key))
                {
                    var foundVersion = new PackageVersion(new Version(RemoveBuildNumber(key)));
                    if (foundVersion == Data.ExpectedVersion)
                    {
                        OnVerbose($"The application is installed with version {foundVersion}");
                        return true;
                    }
                    OnDebug($"Expected version {Data.ExpectedVersion}, found version {foundVersion}");
                    return false;
                }

                OnDebug("No version found");
            }
            catch
            {
                OnVerbose("The expected registry key for installation was not found");
            }

            return false;
        }

        internal static string RemoveBuildNumber(string versionString)
        {
            while (versionString.Where(c => c == '.').Count() > 2)
                versionString = versionString.Substring(0, versionString.LastIndexOf("."));
            return versionString;
        }
    }
}
