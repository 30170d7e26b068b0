using System;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionWorkers;
using Epic.Release.Distributed.Registry;
using Epic.Release.IO;

namespace Epic.Release.Distributed.ActionData.Locators;

/// <summary>
/// The worker action of the <see cref="ProgramDataLocator"/>.
/// Resolves the ProgramData path based on provided input.
/// </summary>
public class ProgramDataAction : ObservableOperationBase<string>
{
    private readonly IRegistryModule _registryModule;

    /// <summary>
    /// Constructor for the <see cref="ProgramDataAction"/> class.
    /// </summary>
    /// <param name="data">Input data to be used for resolution</param>
    /// <param name="registryModule">Registry module to use.  Required to get drive Program Data path.</param>
    public ProgramDataAction(ProgramDataInput data, IRegistryModule registryModule)
    {
        Data = data ?? throw new ArgumentNullException(nameof(data));
        _registryModule = registryModule ?? throw new ArgumentNullException(nameof(registryModule));
    }

    /// <summary>
    /// Container for the input data
    /// </summary>
    public ProgramDataInput Data { get; }

    /// <summary>
    /// Execute a locate request for the <see cref="ProgramDataLocator"/>
    /// </summary>
    /// <returns></returns>
    public override string Execute()
    {
        // A null or empty drive goes straight to the agent's program data directory. A
        // whitespace-only drive does not, and is formatted as if it were a drive.
        if (!string.IsNullOrEmpty(Data.ApplicationDrive))
        {
            var applicationDrive = FileSystemOperations
                .FormatAsDrivePath(Data.ApplicationDrive);
            var drivevalid = InstallHelper.IsDriveValidForInstall(applicationDrive);

            if (drivevalid)
            {
                OnVerbose($"Program data file path resolved in application {Data.ApplicationDrive} drive");
                // The formatted drive is joined with the literal ProgramData folder and
                // RelativePath.
                return FileSystemOperations.CombinePath(applicationDrive,
                    "ProgramData", Data.RelativePath);
            }

            if (Data.DefaultToDistributedInstallDrive)
            {
                OnVerbose(
                    $"Specified application {Data.ApplicationDrive} drive could not be resolved. Falling back to distributed drive based program data path");
                return GetDistributedDriveBasedProgramDataPath();
            }

            // Unlike ProgramFilesAction, this reports the failure through OnError and returns an
            // empty string instead of throwing. Callers must treat an empty result as unresolved.
            OnError(new ErrorData(
                new InvalidOperationException($"The specified application drive '{Data.ApplicationDrive}' is not available."),
                string.Empty,
                ErrorDataType.EvaluationError));
            return string.Empty;
        }

        OnVerbose($"No application drive specified. Retrieving distributed drive based program data path");
        return GetDistributedDriveBasedProgramDataPath();
    }

    private string GetDistributedDriveBasedProgramDataPath()
    {
        // The root is the registry module's ProgramDataDirectory, not the application drive.
        // RelativePath is appended the same way as above.
        return FileSystemOperations.CombinePath(_registryModule.ProgramDataDirectory.FullName, Data.RelativePath);
    }
}
