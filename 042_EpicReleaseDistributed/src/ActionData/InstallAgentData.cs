using System;

namespace Epic.Release.Distributed.ActionData;

/// <summary>
/// Install agent distributed action data.  Installs the agent from a downloaded file.
/// </summary>
/// <inheritdoc />
[Serializable]
public class InstallAgentData : DownloadFileData,
    IInstallAgentData
{
    /// <summary>
    /// The arguments to pass to the command line when installing
    /// </summary>
    public string CommandArgs { get; set; }
}
