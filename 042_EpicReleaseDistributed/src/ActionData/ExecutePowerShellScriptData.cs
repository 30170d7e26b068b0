using System;

namespace Epic.Release.Distributed.ActionData;

/// <summary>
/// Powershell executable action.  Executes a powershell command or script on the agent.
/// </summary>
/// <inheritdoc />
[Serializable]
public class ExecutePowerShellScriptData : DownloadFileData,
    IExecutePowerShellScriptData
{
    /// <summary>
    /// Module Id
    /// </summary>
    public int ModuleId { get; set; }

    /// <summary>
    /// Module Name
    /// </summary>
    public string ModuleName { get; set; }

    /// <summary>
    /// Command being executed
    /// </summary>
    public string Command { get; set; }

    /// <summary>
    /// Command Id
    /// </summary>
    public int CommandId { get; set; }
}
