using System.ComponentModel;
using Epic.Generation;

namespace Epic.Release.Distributed
{
    [GenerateWorkflow(GenerateEnum = false, ForceNamespace = "Epic.Release.Distributed")]
    [GeneratePowerShell(Description = StringConstants.RunType, ForceNamespace = "Epic.Release.Distributed")]
    public enum RunType : int
    {
        [Description("Scheduled Task")]
        ScheduledTask = 0,

        [Description("Service")]
        Service,

        [Description("Console")]
        Console
    }
}
