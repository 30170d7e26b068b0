using System.Text.RegularExpressions;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.IO;
using Microsoft.Win32;


namespace Epic.Release.Distributed.ActionData.IO;

/// <summary>
/// Input data for IO operation
/// </summary>
public class DeleteFilesData :
    IDistributedActionData,
    IDistributedFileInfo
{
    /// <inheritdoc />
    public string DirectoryPath { get; set; }

    /// <inheritdoc />
    public bool DefaultToSameDriveAsAgent { get; set; }

    /// <inheritdoc />
    public RegistryHive RegistryHive
    {
        // When unset, this holds the enum's default value rather than a chosen hive. Set it
        // together with the key path and value name when the directory comes from the registry.
        get;
        set;
    }

    /// <inheritdoc />
    public RegistryView RegistryView
    {
        // When unset, this is RegistryView.Default, which follows the bitness of the running
        // process.
        get;
        set;
    }

    /// <inheritdoc />
    public string RegistryKeyPath { get; set; }

    /// <inheritdoc />
    public string RegistryKeyValueName { get; set; }

    /// <inheritdoc />
    public string RelativeFilePath { get; set; }

    /// <summary>
    /// Whether or not to delete files from subdirectories.
    /// </summary>
    public bool IncludeSubdirectories { get; set; }

    /// <summary>
    /// wildcard pattern for bulk deletion of files
    /// </summary>
    public string FileNameMatchPattern { get; set; }

    /// <summary>
    /// Regular expression match capable pattern for bulk deletion of files.
    /// </summary>
    public Regex FileNameRegexPattern { get; set; }

    /// <summary>
    /// The configured behavior to execute when a file does not delete.
    /// </summary>
    public FileNotDeletedBehavior FileNotDeletedBehavior { get; set; }

    /// <summary>
    /// Continue processing on missing registy.
    /// </summary>
    public bool ContinueOnMissingRegistry { get; set; }
} 
