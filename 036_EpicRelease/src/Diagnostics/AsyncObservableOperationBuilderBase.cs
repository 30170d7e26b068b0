namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// Builds an asynchronous operation from its input.
    /// </summary>
    public abstract class AsyncObservableOperationBuilderBase<TInput>
    {
        public abstract IAsyncObservableOperation Build(TInput input);
    }

    /// <summary>
    /// Builds an asynchronous operation with a result from its input.
    /// </summary>
    public abstract class AsyncObservableOperationBuilderBase<TInput, TResult>
    {
        public abstract IAsyncObservableOperationWithResult<TResult> Build(TInput input);
    }
}
