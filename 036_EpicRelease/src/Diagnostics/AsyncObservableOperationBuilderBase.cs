using Epic.Release.Data;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// Builds an asynchronous operation from its input.
    /// </summary>
    public abstract class AsyncObservableOperationBuilderBase<TInput> : SerializedBuilderBase<TInput, IAsyncObservableOperation>
    {
    }

    /// <summary>
    /// Builds an asynchronous operation with a result from its input.
    /// </summary>
    public abstract class AsyncObservableOperationBuilderBase<TInput, TResult> : SerializedBuilderBase<TInput, IAsyncObservableOperationWithResult<TResult>>
    {
    }
}
