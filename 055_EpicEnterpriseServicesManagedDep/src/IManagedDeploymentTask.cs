using System.Collections.Generic;

namespace Epic.EnterpriseServices.ManagedDeployment
{
    using ManagedDeployment = Epic.EnterpriseServices.ManagedDeployment;  // to avoid conflict with namespace Epic.EnterpriseServices.ManagedDeployment

    /// <summary>
    /// Interconnect implementation of the IInstanceDeploymentTask
    /// </summary>
    public interface IManagedDeploymentTask
    {
        /// <summary>
        /// Property used to retrieve all messages produced during the task.
        /// </summary>
        List<ManagedDeployment.DeploymentTaskMessage> TaskMessages { get; }
    }
}
