using Epic.Release.Diagnostics;

namespace Epic.Release.Deployment.Actions
{
    /// <summary>
    ///     The set service state factory.
    /// </summary>
    public class SetServiceStateFactory : ObservableOperationFactoryBase<SetServiceStateModel>
    {
        /// <summary>
        /// Creates the operation.
        /// </summary>
        /// <param name="configuration">
        /// The model.
        /// </param>
        /// <returns>
        /// The <see cref="IObservableOperation"/>.
        /// </returns>
        protected override IObservableOperation Create(SetServiceStateModel configuration) => new SetServiceState(configuration);
    }
}
