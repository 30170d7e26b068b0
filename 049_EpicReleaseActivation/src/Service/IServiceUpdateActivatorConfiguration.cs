using Epic.Release.Service;

namespace Epic.Release.Activation.Service
{
    /// <summary>
    /// Represents the configuration for an <see cref="ServiceUpdateActivatorBase"/> component: the service it updates.
    /// </summary>
    public interface IServiceUpdateActivatorConfiguration : IServiceUpdateConfiguration
    {
    }
}
