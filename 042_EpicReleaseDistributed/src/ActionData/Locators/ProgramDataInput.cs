using System;

namespace Epic.Release.Distributed.ActionData.Locators;

/// <summary>
/// Input for the <see cref="ProgramDataLocator"/>.
/// </summary>
[Serializable]
public class ProgramDataInput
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
    /// The relative path of the program data path.  Should only be specified when looking for the program data path.
    /// </summary>
    public string RelativePath { get; set; }
}
