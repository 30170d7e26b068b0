namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// An operation that reports its work as messages while Execute runs.
    /// </summary>
    public interface IObservableOperation : IAutomationObservable
    {
        void Execute();
    }

    /// <summary>
    /// An operation with a result. Covariant, so an operation of a reference result is also one of
    /// object.
    /// </summary>
    public interface IObservableOperation<out T> : IAutomationObservable
    {
        T Execute();
    }
}
