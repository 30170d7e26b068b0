namespace Epic.Release.Diagnostics
{
    public abstract class ObservableOperationBase : AutomationObservableBase, IObservableOperation
    {
        public abstract void Execute();
    }

    public abstract class ObservableOperationBase<T> : AutomationObservableBase, IObservableOperation<T>
    {
        public abstract T Execute();
    }
}
