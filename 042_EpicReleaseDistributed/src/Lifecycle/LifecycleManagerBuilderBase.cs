/*
 * Adapts a typed builder to the untyped ILifecycleManagerBuilder. The explicit Build casts its
 * object argument, and a mismatched type throws InvalidCastException.
 */
namespace Epic.Release.Distributed.Lifecycle
{
    public abstract class LifecycleManagerBuilderBase<TConfiguration> : ILifecycleManagerBuilder
    {
        public abstract ILifecycleManager Build( TConfiguration configuration );

        ILifecycleManager ILifecycleManagerBuilder.Build( object configuration )
        {
            return Build( (TConfiguration)configuration );
        }
    }
}
