using System;
using Epic.Release.Distributed.ClientApi;

namespace Epic.Release.Distributed.ActionData;

/// <summary>
/// Container class to relate client applications to processes that will be executed
/// </summary>
[Serializable]
public class MonitoredProcess
{
    /// <summary>
    /// Basic constructor
    /// </summary>
    public MonitoredProcess()
    { }

    /// <summary>
    /// Secondary constructor
    /// </summary>
    /// <param name="application"></param>
    /// <param name="processName"></param>
    public MonitoredProcess(
        Application application, string processName)
        : this(application, processName, null)
    { }

    /// <summary>
    /// Secondary constructor
    /// </summary>
    /// <param name="application"></param>
    /// <param name="processName"></param>
    /// <param name="version"></param>
    public MonitoredProcess(
        Application application, string processName, Version version)
    {
        // An integer cast to Application that matches no defined member is rejected. This includes
        // combined values that have no name of their own.
        if (!Enum.IsDefined(typeof(Application), application))
        {
            throw new ArgumentException("Enum value is not defined", nameof(application));
        }

        // Null, empty and whitespace-only names are all rejected. Each case throws
        // ArgumentNullException.
        if (string.IsNullOrWhiteSpace(processName))
        {
            throw new ArgumentNullException(nameof(processName));
        }

        Application = application;
        ProcessName = processName;
        // A null version ties the process to every version of the application. The parameterless
        // constructor skips all of these checks.
        Version = version;
    }

    /// <summary>
    /// Main actor in terms of what is actively running on the client.
    /// </summary>
    public Application Application { get; set; }

    /// <summary>
    /// Name of proceess that gets executed by a supporting process started by the main app.  May be empty
    /// if the main process is what actually gets executed by the client application.
    /// </summary>
    public string ProcessName { get; set; }

    /// <summary>
    /// Used for partial shutdowns of client applications.
    /// If specified, will indicate that the MonitoredProcess is only associated with this version.
    /// If blank, the MonitoredProcess is associated with all versions, and thus should be shown down.
    /// </summary>
    public Version Version { get; set; }
}
