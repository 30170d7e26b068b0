using System;


namespace Epic.Release.Distributed.ActionData;

/// <summary>
/// PowerShell executable action with two additional properties
/// <see cref="CommandParameters"/> and <see cref="ModuleLocation"/>
///
/// </summary>
/// <inheritdoc />
[Serializable]
public class
    ExecutePowerShellScriptDataWithParameters : ExecutePowerShellScriptData
{
    /// <summary>
    /// Parameters to be sent to the Deployment Extension
    /// This will be added to the command passed to Powershell based on variable name
    /// </summary>
    public DistributedDeploymentExtensionParameters
        CommandParameters
    {
        // Nothing here gives this a default, so it stays null until a caller sets it, and
        // consumers must allow for that.
        get;
        set;
    }

    /// <summary>
    /// Location of Module file to use for Deployment Extension.
    /// This is set during execution.
    /// </summary>
    public string ModuleLocation { get; set; }
}
