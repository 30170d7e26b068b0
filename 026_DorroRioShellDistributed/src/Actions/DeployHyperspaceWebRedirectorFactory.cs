/*
 * Create wraps the given model in a new DeployHyperspaceWebRedirector; a null model is rejected by
 * that constructor, not here.
 */
using Epic.Release.Diagnostics;


namespace DorroRio.Shell.Distributed.Actions
{
    public class DeployHyperspaceWebRedirectorFactory: ObservableOperationFactoryBase<DeployHyperspaceWebRedirectorModel>
    {
        #region Overrides of ObservableOperationFactoryBase<DeployHyperspaceWebRedirectorModel>
        /// <inheritdoc />
        protected override IObservableOperation Create(DeployHyperspaceWebRedirectorModel configuration)
        {
            return new DeployHyperspaceWebRedirector(configuration);
        }
        #endregion
    }

}
