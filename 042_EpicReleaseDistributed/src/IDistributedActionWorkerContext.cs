using System.Threading.Tasks;
using Epic.Release.Distributed.Lifecycle;

namespace Epic.Release.Distributed
{
    public interface IDistributedActionWorkerContext
    {
        Task<ILifecycleSubsystemConfiguration> GetLifecycleSubsystemConfigurationAsync();
    }
}
