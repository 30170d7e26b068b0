using System.Threading.Tasks;

namespace Epic.Release.Diagnostics
{
    public abstract class AsyncObservableOperationBase : AutomationObservableBase, IAsyncObservableOperation
    {
        public abstract Task ExecuteAsync();
    }

    public abstract class AsyncObservableOperationBase<TResult> : AutomationObservableBase, IAsyncObservableOperationWithResult<TResult>
    {
        public abstract Task<TResult> ExecuteAsync();

        async Task<object> IAsyncObservableOperationWithResult.ExecuteAsync()
        {
            return await ExecuteAsync();
        }
    }
}
