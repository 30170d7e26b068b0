using Epic.Release.Diagnostics;

namespace Epic.Release.Deployment.Actions
{
    /// <summary>
    ///     The xml user config factory.
    /// </summary>
    public class SetXmlFactory : ObservableOperationFactoryBase<SetXmlModel>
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
        protected override IObservableOperation Create(SetXmlModel configuration) => new SetXml(configuration);
    }
}
