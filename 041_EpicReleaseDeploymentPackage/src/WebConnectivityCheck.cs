using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Deployment.Package
{
    /// <summary>
    /// Performs a connectivity check for web applications to ensure they will be reachable.
    /// </summary>
    public class WebConnectivityCheck : ObservableOperationBase
    {
        private readonly WebConnectivityCheckInput _configuration;

        /// <summary>
        /// Creates an instance of <see cref="WebConnectivityCheck"/>
        /// </summary>
        /// <param name="configuration">The input required to perform the web check.</param>
        public WebConnectivityCheck(WebConnectivityCheckInput configuration)
        {
            // A null input is rejected here, so Execute never runs without one.
            _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
        }

        /// <inheritdoc />
        public override void Execute()
        {
            var executor = new WebConnectivityCheckExecutor();
            // The executor's messages reach this operation's observers only while the subscription
            // is open. It closes when the check finishes.
            using (SubscribeTo(executor))
            {
                executor.ExecuteCheck(_configuration);
            }
        }
    }
}
