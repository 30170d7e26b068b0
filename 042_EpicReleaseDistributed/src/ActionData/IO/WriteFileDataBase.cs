using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.IO;
using Microsoft.Win32;

namespace Epic.Release.Distributed.ActionData.IO;

/// <summary>
/// Input common to writing file operations.
/// </summary>
public class WriteFileDataBase :
    IDistributedActionData,
    IDistributedFileInfo
{
    /// <inheritdoc />
    public string DirectoryPath { get; set; }

    /// <inheritdoc />
    public bool DefaultToSameDriveAsAgent { get; set; }

    /// <inheritdoc />
    public RegistryHive RegistryHive { get; set; }

    /// <inheritdoc />
    public RegistryView RegistryView { get; set; }

    /// <inheritdoc />
    public string RegistryKeyPath { get; set; }

    /// <inheritdoc />
    public string RegistryKeyValueName { get; set; }

    /// <inheritdoc />
    public string RelativeFilePath { get; set; }

    /// <summary>
    /// Continue processing on missing registy.
    /// </summary>
    public bool ContinueOnMissingRegistry { get; set; }
}
