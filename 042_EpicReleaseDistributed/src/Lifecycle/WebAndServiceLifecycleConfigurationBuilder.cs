/*
 * Pairs the web and service configuration with WebAndServiceLifecycleManagerBuilder when a
 * configuration entry is built.
 */
namespace Epic.Release.Distributed.Lifecycle
{
    public class WebAndServiceLifecycleConfigurationBuilder
        : LifecycleManagerConfigurationBuilder<IWebAndServiceManagerConfiguration, WebAndServiceLifecycleManagerBuilder>
    {
    }
}
