/*
 * Lets the generic observable-operation factory build WebConnectivityCheck operations from their
 * input.
 */
using Epic.Release.Diagnostics;

namespace Epic.Release.Deployment.Package
{
    /// <inheritdoc />
    public class WebConnectivityCheckFactory : ObservableOperationFactoryBase<WebConnectivityCheckInput>
    {
        /// <inheritdoc />
        protected override IObservableOperation Create(WebConnectivityCheckInput configuration)
        {
            // The input is passed through unchanged; the WebConnectivityCheck constructor rejects
            // null.
            return new WebConnectivityCheck(configuration);
        }
    }
}
