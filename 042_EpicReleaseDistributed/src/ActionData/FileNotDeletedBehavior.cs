using Epic.Generation;
using System;

namespace Epic.Release.Distributed.ActionData
{
    [GenerateWorkflow(IsUsedAsInputProperty = true, DoNotIncludeWorkflowActivity = true)]
    [GeneratePowerShell(Description = StringConstants.FileNotDeletedBehavior, ForceNamespace = "Epic.Release.Distributed.ActionData")]
    [Serializable]
    public enum FileNotDeletedBehavior : short
    {
        Ignore = 1,

        Verbose = 2,

        Warn = 3,

        Error = 4
    }
}
