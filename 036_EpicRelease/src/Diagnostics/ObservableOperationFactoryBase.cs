using System;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// A factory of an operation that needs no configuration (a specification naming it carries none).
    /// </summary>
    public abstract class ObservableOperationFactoryBase : IObservableOperationFactory
    {
        public abstract IObservableOperation Create();

        IObservableOperation IObservableOperationFactory.Create(object configuration) => Create();
    }

    /// <summary>
    /// A factory of operations built from a configuration.
    /// </summary>
    public abstract class ObservableOperationFactoryBase<TConfiguration> : IObservableOperationFactory
    {
        protected abstract IObservableOperation Create(TConfiguration configuration);

        /// <summary>
        /// A configuration of another type throws InvalidCastException.
        /// </summary>
        IObservableOperation IObservableOperationFactory.Create(object configuration)
        {
            return Create((TConfiguration)configuration);
        }
    }

    /// <summary>
    /// A factory of operations with a result, built from a configuration.
    /// </summary>
    public abstract class ObservableOperationFactoryBase<TConfiguration, TResult>
    {
        protected abstract IObservableOperation<TResult> Create(TConfiguration configuration);
    }

    /// <summary>
    /// Builds an operation from its configuration.
    /// </summary>
    public abstract class ObservableOperationBuilderBase<TConfiguration> : Epic.Release.Data.SerializedBuilderBase<TConfiguration, IObservableOperation>
    {
    }
}
