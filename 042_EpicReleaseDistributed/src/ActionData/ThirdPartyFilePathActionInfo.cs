using System;

namespace Epic.Release.Distributed.ActionData;

/// <summary>
///     Data Structure that holds and thirdparty package files path and its SHA-1 hash referenced in a
///     distributed action that is part of a parent msi.
/// </summary>
[Serializable]
public class ThirdPartyFilePathActionInfo
{
    /// <summary>
    ///     Referenced action id
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    ///     Referenced file path relative to the agent installer directory
    /// </summary>
    public string FilePath { get; set; }

    /// <summary>
    ///     Referenced file hash
    /// </summary>
    public string FileHash { get; set; }

    /// <summary>
    ///     Referenced file size in bytes.
    /// </summary>
    public long FileSize { get; set; }
}
