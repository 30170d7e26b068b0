/*
 * Carries the lifecycle enabled flag, which the processor stores encrypted under LifecycleEnabled.
 */
namespace Epic.Release.Distributed.Settings
{
    public class LifecycleSettings
    {
        public bool IsEnabled { get; set; }
    }
}
