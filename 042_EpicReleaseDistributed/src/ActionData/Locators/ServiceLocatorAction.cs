using System;
using System.IO;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Service;

namespace Epic.Release.Distributed.ActionData.Locators;

/// <summary>
/// The folder of a Windows service's executable (its registered binary path, without quotes or arguments), joined
/// with the input's relative path. An unknown service reports an error and gives an empty string.
/// </summary>
public class ServiceLocatorAction : ObservableOperationBase<string>
{
    private readonly IExtendedServiceController _service;

    public ServiceLocatorAction(ServiceLocatorInput data, IExtendedServiceController service)
    {
        Data = data ?? throw new ArgumentNullException(nameof(data));
        _service = service ?? throw new ArgumentNullException(nameof(service));
    }

    public ServiceLocatorInput Data { get; }

    public override string Execute()
    {
        string binaryPath = _service.BinaryPath;
        if (string.IsNullOrWhiteSpace(binaryPath))
        {
            OnError(new ErrorData(new InvalidOperationException($"The service '{Data.ServiceName}' is not installed."),
                string.Empty, ErrorDataType.EvaluationError));
            return string.Empty;
        }

        binaryPath = binaryPath.Trim();
        string executable = binaryPath.StartsWith("\"")
            ? binaryPath.Substring(1, binaryPath.IndexOf('"', 1) > 0 ? binaryPath.IndexOf('"', 1) - 1 : binaryPath.Length - 1)
            : binaryPath.Split(' ')[0];
        string directory = Path.GetDirectoryName(Environment.ExpandEnvironmentVariables(executable));
        OnVerbose($"Service {Data.ServiceName} runs from {directory}");
        return FileSystemOperations.CombinePath(directory, Data.RelativePath);
    }
}
