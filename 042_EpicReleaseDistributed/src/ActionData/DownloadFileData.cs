using System;
using System.Collections.Generic;
using System.Linq;
using Epic.Release.Distributed.ActionData.Conditions;
using Epic.Release.Security;

namespace Epic.Release.Distributed.ActionData;

/// <summary>
/// Download file distributed action data.  Downloads a file directly from a file source.
/// </summary>
/// <inheritdoc />
[Serializable]
public class DownloadFileData : DistributedActionDataBase, IDownloadFileData
{
    /// <summary>
    /// The full httpPath to the downloaded File
    /// </summary>
    public string FileName { get; set; }

    /// <summary>
    /// The checksum of the package
    /// </summary>
    public string FileHash { get; set; }

    /// <summary>
    /// The size in bytes of the full package
    /// </summary>
    public long FileSize { get; set; }

    /// <summary>
    /// The algorithm type used to generate <see cref="FileHash"/>
    /// </summary>
    public HashAlgorithmType FileHashAlgorithm { get; set; }

    /// <summary>
    /// Condition that decides if this distributed action should run or not
    /// <para/>Relative condition: <see langword="true"/>.
    /// <para/>Absolute condition: <see langword="null"/>.
    /// </summary>
    public ConditionData ConditionData { get; set; }

    /// <summary>
    /// Condition that decides if this distributed action waits to run or not
    /// <para/>Absolute condition: <see langword="null"/>.
    /// </summary>
    public ConditionData DelayConditionData { get; set; }

    /// <summary>
    /// Paths and hashes of other thirdparty installers referenced to this distributed action
    ///
    /// </summary>
    public List<ThirdPartyFilePathActionInfo> SecondaryPackages { get; set; }
}
