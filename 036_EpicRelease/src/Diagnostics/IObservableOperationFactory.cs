namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// Creates an operation from a configuration of the factory's configuration type.
    /// </summary>
    public interface IObservableOperationFactory
    {
        IObservableOperation Create(object configuration);
    }
}
