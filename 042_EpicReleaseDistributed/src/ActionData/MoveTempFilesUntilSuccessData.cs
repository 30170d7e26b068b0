using System;

namespace Epic.Release.Distributed.ActionData;

/// <summary>
/// Distributed action data that describes moving temp files up until success occurs or a max of attempts is reached.
/// </summary>
/// <inheritdoc />
[Serializable]
public class MoveTempFilesUntilSuccessData : IDistributedActionData
{
    /// <summary>
    /// Full registry key that points to the directory path which will have temp files moved to it.
    /// </summary>
    public string DirectoryPathRegistryKey { get; set; }

    /// <summary>
    /// Registry value name for the full directory path.
    /// </summary>
    public string DirectoryPathValueName { get; set; }

    /// <summary>
    /// Subpath that looked up directory should have appended to it to target where temp files needed for this job need to go.  Format of \subpath\subpath\subpath.
    /// </summary>
    public string SubDirectoryPath { get; set; }

    /// <summary>
    /// Number of times, at a max, that the move of temp files should be attempted
    /// </summary>
    public int RetryAttempts { get; set; }

    /// <summary>
    /// Number of seconds that should elapse between move attempts.
    /// </summary>
    public int FrequencyInSeconds { get; set; }

    /// <summary>
    /// Flag whether or not 64/32 bit registry should be used if available.
    /// </summary>
    public bool Use64BitRegistryIfAvailable { get; set; }
}
