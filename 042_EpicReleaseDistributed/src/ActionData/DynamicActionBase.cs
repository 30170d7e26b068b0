using System;
using Epic.Release.Data;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.ActionData
{
    /// <summary>
    /// Monitoring component to evaluate a JSON configuration
    /// </summary>
    [Serializable]
    public class DynamicData
    {
        /// <summary>
        /// Specification to be executed
        /// </summary>
        public SerializedBuilderSpecification Data { get; set; }
    }

    /// <summary>
    /// Dynamic monitoring component
    /// </summary>
    /// <typeparam name="TFactory">The type of builder used to build the nested observer</typeparam>
    /// <typeparam name="TConfiguration">The data type of the configuration used to build the nested observer</typeparam>
    /// <typeparam name="TResult">The return type of the nested observer</typeparam>
    public abstract class DynamicActionBase<TFactory, TConfiguration, TResult> 
        where TFactory : ObservableOperationFactoryBase<TConfiguration, TResult>
    {
        /// <summary>
        /// Convert an instance of a configuration into the data format required by the dynamic executor
        /// </summary>
        /// <param name="configuration">Configuration instance to evaluate</param>
        /// <returns>Data required by the dynamic executor</returns>
        public DynamicData ToData(TConfiguration configuration)
        {
            // For a non-nullable value type TConfiguration this check never fires.
            if (configuration == null)
            {
                throw new ArgumentNullException("configuration");
            }

            // Records IObservableOperation<TResult>. DynamicEvaluator<TData> runs it only when
            // TData matches TResult.
            return new DynamicData { Data = new JsonSpecificationSerializer<TConfiguration, TFactory, IObservableOperation<TResult>>().GetSpecification(configuration) };
        }
    }

    /// <summary>
    /// Monitoring component to evaluate a statically defined configuration
    /// </summary>
    public class DynamicEvaluator<TData> : ObservableOperationBase<TData>
    {
        private readonly DynamicData _data;

        /// <summary>
        /// Create a new evaluator
        /// </summary>
        /// <param name="data">Configuration to be evaluated</param>
        public DynamicEvaluator(DynamicData data)
        {
            _data = data ?? throw new ArgumentNullException("data");
        }

        /// <summary>
        /// Evaluates a configuration
        /// </summary>
        /// <returns>Returns the result of the nested operation as defined by the evaluator's data</returns>
        public override TData Execute()
        {
            try
            {
                // Deserializes with an empty context, so the specification cannot depend on
                // context supplied at call time.
                var contextProvider = new EmptyContextProvider();
                var serializer = new JsonSpecificationDeserializer<IAutomationObservable>(contextProvider);
                var observable = serializer.Deserialize(_data.Data);
                // A type mismatch returns default without an error. For TData int that is 0.
                if (observable is IObservableOperation<TData> execution)
                {
                    // Relays the nested operation's messages to this evaluator's observers while
                    // Execute runs.
                    using (SubscribeTo(execution))
                    {
                        return execution.Execute();
                    }
                }
                else
                {
                    return default(TData);
                }
            }
            catch (Exception e)
            {
                // Every failure, including one thrown by the nested Execute, is logged at debug
                // with its message only and then rethrown to the caller.
                OnDebug(e.Message);
                throw;
            }
        }
    }
}
