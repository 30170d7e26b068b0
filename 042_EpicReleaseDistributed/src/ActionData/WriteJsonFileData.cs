using System;

namespace Epic.Release.Distributed.ActionData;

/// <summary>
/// ** DEPRECATED **
///
/// Write json file distributed action data.  Writes a json string to a file in a directory looked up from the registry.
/// </summary>
/// <inheritdoc />
[Serializable]
[Obsolete("Use IO.WriteFileData which can handle multiple file formats. This class can be deleted when all customers are off of Epic May 2020.")]
public class WriteJsonFileData : DistributedActionDataBase, IDistributedActionData
{
    /// <summary>
    /// Registry key for the directory that the file is written to
    /// </summary>
    public string RegistryKeyPath { get; set; }

    /// <summary>
    /// Registry value for the directory that the file is written to
    /// </summary>
    public string RegistryValueName { get; set; }

    /// <summary>
    /// A subpath that is appended to the directory looked up from the registry.
    /// </summary>
    public string SubPath { get; set; }

    /// <summary>
    /// The json content to write.
    /// </summary>
    public string JsonString { get; set; }

    /// <summary>
    /// Whether the 64-bit or 32-bit registry should be followed on 64-bit systems
    /// </summary>
    public bool Use64BitRegistryIfAvailable { get; set; }
}
