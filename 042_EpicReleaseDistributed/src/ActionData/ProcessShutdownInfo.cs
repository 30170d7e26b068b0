using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Epic.Release.Distributed.ActionData;

/// <summary>
/// Container class for holding information about the process that needs to be shutdown on a client application.
/// </summary>
[Serializable]
public class ProcessShutdownInfo
{
    /// <summary>
    /// Creates a new instance of ProcessShutdownInfo
    /// </summary>
    public ProcessShutdownInfo()
    {
        // Start with an empty list so RequiresShutdown works on a default instance.
        SetDefaults();
    }

    /// <summary>
    /// Basic constructor
    /// </summary>
    /// <param name="monitoredProcesses"></param>
    public ProcessShutdownInfo(
        IReadOnlyList<MonitoredProcess> monitoredProcesses)
    {
        if (monitoredProcesses == null)
        {
            throw new ArgumentNullException(nameof(monitoredProcesses));
        }

        // The list is copied, so later changes to the caller's list do not alter this instance.
        ProcessesNeedingShutdown = monitoredProcesses.ToList();
    }

    /// <summary>
    /// Processes that need to be shutdown along with the applications they are associated with.
    /// </summary>
    public List<MonitoredProcess> ProcessesNeedingShutdown { get; set; }

    /// <summary>
    /// Whether the caller's server group has any processes which need to be shutdown.
    /// </summary>
    /// <returns></returns>
    public virtual bool RequiresShutdown()
    {
        // This throws if the list was set to null through the setter.
        return ProcessesNeedingShutdown.Count > 0;
    }

    private void SetDefaults()
    {
        ProcessesNeedingShutdown = new List<MonitoredProcess>(0);
    }


    /// <summary>
    /// This runs before members are filled, so a payload without ProcessesNeedingShutdown still
    /// leaves an empty list.
    /// </summary>
    [OnDeserializing]
    private void OnDeserializing(StreamingContext sc)
    {
        SetDefaults();
    }
}
