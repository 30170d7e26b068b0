using System.Threading.Tasks;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// An operation that reports its work as messages while ExecuteAsync runs.
    /// </summary>
    public interface IAsyncObservableOperation : IAutomationObservable
    {
        Task ExecuteAsync();
    }

    /// <summary>
    /// An asynchronous operation with a result, whatever its type.
    /// </summary>
    public interface IAsyncObservableOperationWithResult : IAutomationObservable
    {
        Task<object> ExecuteAsync();
    }

    public interface IAsyncObservableOperationWithResult<T> : IAsyncObservableOperationWithResult
    {
        new Task<T> ExecuteAsync();
    }
}
