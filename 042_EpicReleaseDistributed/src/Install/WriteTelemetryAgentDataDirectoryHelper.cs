/*
 * Writes the telemetry agent's data directory into the API registry key, placing the path on the
 * same drive root as the agent's install path. The install path comes from the Path registry
 * value. Any failure in reading it, opening the keys or writing is reported as an error and
 * rethrown, wrapped in a new exception.
 */
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Registry;
using System;
using System.IO;

namespace Epic.Release.Distributed.Install;

public class WriteTelemetryAgentDataDirectoryHelper : AutomationObservableBase, IWriteTelemetryAgentDataDirectoryHelper
{
    private const string DataDirectoryPathWithoutDrive = "ProgramData\\Epic\\SystemPulseCollector\\TelemetryLogs";
    private readonly IRegistryModule _registryModule;

    public WriteTelemetryAgentDataDirectoryHelper(IRegistryModule registryModule)
    {
        _registryModule = registryModule ?? throw new ArgumentNullException(nameof(registryModule));
    }

    public void WriteTelemetryAgentDataDirectoryToRegistry()
    {
        try
        {
            // Both keys are disposed when the try block ends, the API key first because it is
            // declared last.
            using var mainRegistryKey = _registryModule.OpenBaseKey();
            using var apiRegistryKey = _registryModule.OpenApiKeyReadWrite(mainRegistryKey);

            apiRegistryKey.SetValue("TelemetryAgentDataDirectory", BuildDataDirectoryPath());
        }
        catch (Exception ex)
        {
            var exception = new Exception("Failed to write Telemetry Agent Data Directory to registry.", ex);
            OnError(new ErrorData(exception, null, ErrorDataType.Internal, this));
            throw exception;
        }
    }

    private string BuildDataDirectoryPath()
    {
        var agentInstallDrive = GetAgentInstallDrive();

        // Example: an install path of C:\Program Files\App\agent.exe has root C:\, giving
        // C:\ProgramData\Epic\SystemPulseCollector\TelemetryLogs.
        return Path.Combine(agentInstallDrive, DataDirectoryPathWithoutDrive);
    }

    private string GetAgentInstallDrive()
    {
        try
        {
            var installPath = _registryModule.ReadValue<string>(InstallConstants.InstallPathRegNode);
            var installFileInfo = new FileInfo(installPath);

            // Only the root of the path's parent directory is used. A null path, or a bare root
            // whose Directory is null, throws and lands in the catch below.
            return installFileInfo.Directory.Root.Name;
        }
        catch (Exception ex)
        {
            throw new Exception("Unable to get current install directory.", ex);
        }
    }
}
