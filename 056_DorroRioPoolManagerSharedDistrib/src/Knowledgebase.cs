namespace DorroRio.PoolManager.Shared.Distributed
{
    using System;
    using Epic.Release.Diagnostics;

    /// <summary>
    /// The errors of the pool manager prerequisite tests and registry set-up. A missing or too old client is known
    /// knowledge; a registry that could not be read or written is a diagnostics-log error carrying its exception.
    /// </summary>
    public static class Knowledgebase
    {
        internal static ErrorData GetCitrixNotInstalledError(object target)
        {
            Exception exception = new Exception("The Citrix ICA client is not installed.");
            return KnowledgebaseProviderBase.CreateErrorData(exception, "44620", "CitrixNotInstalled", ErrorDataType.HardcodedKnowledge, target);
        }

        internal static ErrorData GetCitrixRegistryError(Exception innerException, object target)
        {
            Exception exception = new Exception("Unable to read the registry to check for the Citrix ICA client.", innerException);
            return KnowledgebaseProviderBase.CreateErrorData(exception, "44621", "CitrixRegistryError", ErrorDataType.DiagnosticsLog, target);
        }

        internal static ErrorData GetCitrixOrVmWareNotInstalledError(object target)
        {
            Exception exception = new Exception("Neither the Citrix ICA client nor the VMware Horizon Client is installed.");
            return KnowledgebaseProviderBase.CreateErrorData(exception, "44622", "CitrixOrVmWareNotInstalled", ErrorDataType.HardcodedKnowledge, target);
        }

        internal static ErrorData GetCitrixOrVmWareRegistryError(Exception innerException, object target)
        {
            Exception exception = new Exception("Unable to read the registry to check for the Citrix ICA client or the VMware Horizon Client.", innerException);
            return KnowledgebaseProviderBase.CreateErrorData(exception, "44623", "CitrixOrVmWareRegistryError", ErrorDataType.DiagnosticsLog, target);
        }

        /// <summary>
        /// Raised by every operation that writes the pool manager or Citrix configuration to the registry.
        /// </summary>
        public static ErrorData GetConfigRegistryError(Exception innerException, object target)
        {
            Exception exception = new Exception("Unable to write the configuration to the registry.", innerException);
            return KnowledgebaseProviderBase.CreateErrorData(exception, "44624", "ConfigRegistryError", ErrorDataType.DiagnosticsLog, target);
        }

        internal static ErrorData GetHorizonViewNotInstalledError(object target)
        {
            Exception exception = new Exception("Horizon Client is not installed at a supported version.");
            return KnowledgebaseProviderBase.CreateErrorData(exception, "44625", "HorizonViewNotInstalled", ErrorDataType.HardcodedKnowledge, target);
        }

        internal static ErrorData GetHorizonRegistryError(Exception innerException, object target)
        {
            Exception exception = new Exception("Unable to read the registry to check for Horizon Client.", innerException);
            return KnowledgebaseProviderBase.CreateErrorData(exception, "44626", "HorizonRegistryError", ErrorDataType.DiagnosticsLog, target);
        }

        internal static ErrorData GetHorizonViewBelowMinimumVersionError(string installedVersion, string minimumVersion, string brandName, object target)
        {
            Exception exception = new Exception($"Version {installedVersion} of {brandName} Horizon Client is installed, but version {minimumVersion} or higher is required.");
            return KnowledgebaseProviderBase.CreateErrorData(exception, "44627", "HorizonViewBelowMinimumVersion", ErrorDataType.HardcodedKnowledge, target);
        }

        internal static ErrorData GetWorkspaceAppNotInstalledError(object target)
        {
            Exception exception = new Exception("Citrix Workspace App is not installed.");
            return KnowledgebaseProviderBase.CreateErrorData(exception, "44628", "WorkspaceAppNotInstalled", ErrorDataType.HardcodedKnowledge, target);
        }

        internal static ErrorData GetWorkspaceAppBelowMinimumVersionError(string installedVersion, object target)
        {
            Exception exception = new Exception($"Version {installedVersion} of Citrix Workspace App is installed, but version {Actions.PrerequisiteHelper.WorkspaceAppMinimumVersion} or higher is required.");
            return KnowledgebaseProviderBase.CreateErrorData(exception, "44629", "WorkspaceAppBelowMinimumVersion", ErrorDataType.HardcodedKnowledge, target);
        }

        internal static ErrorData GetWorkspaceAppRegistryError(Exception innerException, object target)
        {
            Exception exception = new Exception("Unable to read the registry to check for Citrix Workspace App.", innerException);
            return KnowledgebaseProviderBase.CreateErrorData(exception, "44630", "WorkspaceAppRegistryError", ErrorDataType.DiagnosticsLog, target);
        }
    }
}
