using System;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionWorkers;
using Epic.Release.IO;

namespace Epic.Release.Distributed.ActionData.Locators;

/// <summary>
/// The worker action of the <see cref="ProgramFilesLocator"/>.
/// Resolves the ProgramFiles path based on provided input.
/// </summary>
public class ProgramFilesAction : ObservableOperationBase<string>
{
    /// <summary>
    /// Constructor for the <see cref="ProgramFilesAction"/> class.
    /// </summary>
    /// <param name="data">Input data to be used for resolution</param>
    public ProgramFilesAction(ProgramFilesInput data)
    {
        Data = data ?? throw new ArgumentNullException(nameof(data));
    }

    /// <summary>
    /// Container for the input data
    /// </summary>
    public ProgramFilesInput Data { get; }

    /// <summary>
    /// Execute a locate request for the <see cref="ProgramFilesLocator"/>
    /// </summary>
    /// <returns></returns>
    public override string Execute()
    {
        if (!string.IsNullOrEmpty(Data.ApplicationDrive))
        {
            var applicationDrive = FileSystemOperations
                .FormatAsDrivePath(Data.ApplicationDrive);
            if (InstallHelper.IsDriveValidForInstall(applicationDrive))
            {
                // The x86 folder is used only when a 32-bit path is requested on a 64-bit OS. A
                // 32-bit OS has only Program Files.
                var programFilesPath = (Data.Is32BitPath && Environment.Is64BitOperatingSystem)
                    ? "Program Files (x86)"
                    : "Program Files";
                return FileSystemOperations
                    .CombinePath(applicationDrive, programFilesPath, Data.RelativePath);
            }

            // An invalid drive with no fallback throws. With fallback enabled, control drops
            // through to the default directory below.
            if (!Data.DefaultToDistributedInstallDrive)
            {
                throw new InvalidOperationException($"The specified application drive '{Data.ApplicationDrive}' is not available.");
            }
        }

        // This is reached for a null or empty drive, or for an invalid drive when fallback is
        // enabled.
        return GetDistributedDriveBasedProgramFilesPath();
    }

    private string GetDistributedDriveBasedProgramFilesPath()
    {
        var downloadHelper = ClientContextFactory.GetClientContext().DownloadHelper;
        // Here Is32BitPath goes to the download helper without the 64-bit OS check made above.
        var programFilesPath = Data.Is32BitPath
            ? downloadHelper.GetDefault32BitProgramFilesDirectory()
            : downloadHelper.GetDefault64BitProgramFilesDirectory();
        return FileSystemOperations
            .CombinePath(programFilesPath, Data.RelativePath);
    }
}
