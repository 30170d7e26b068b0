using System;

namespace Epic.Release.Distributed.ActionData.Locators;

/// <summary>
/// Input for the <see cref="ProgramFilesLocator"/>.
/// </summary>
[Serializable]
public class ProgramFilesInput
{
    /// <summary>
    /// The drive letter for the application that will be checked.
    /// </summary>
    public string ApplicationDrive { get; set; }

    /// <summary>
    /// Whether or not the default distributed install drive should be used if the drive with path is not valid
    /// </summary>
    public bool DefaultToDistributedInstallDrive { get; set; }

    /// <summary>
    /// Whether the 32-bit program files should be used instead of the 64-bit one.  Only effective on a 64-bit system.
    /// </summary>
    public bool Is32BitPath { get; set; }

    /// <summary>
    /// The relative path of the program files path.  Should only be specified when looking for the program files path.
    /// </summary>
    public string RelativePath { get; set; }
}
