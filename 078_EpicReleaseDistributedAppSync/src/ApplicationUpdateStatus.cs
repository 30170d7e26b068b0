/*
 * Update states that the agent records per application; CheckStatus maps stored names or numbers
 * onto them.
 */
using System.ComponentModel;

namespace Epic.Release.Distributed.AppSync
{
    public enum ApplicationUpdateStatus
    {
        [Description("None")]
        None = 0,
        [Description("Waiting for Application Shutdown")]
        WaitingForApplicationShutdown = 1,
        [Description("Update in Progress")]
        UpdateInProgress = 2
    }
}
