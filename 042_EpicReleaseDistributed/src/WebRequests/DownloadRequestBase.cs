using System;
using System.IO;
using System.Threading;

namespace Epic.Release.Distributed.WebRequests
{
    /// <summary>
    /// A file the agent downloads from the management server's downloads endpoint into <see cref="DestinationStream"/>.
    /// </summary>
    public abstract class DownloadRequestBase : WebRequestBase, IDownloadRequest
    {
        private readonly IClientContext _clientContext;

        internal DownloadRequestBase(string actionName, IClientContext clientContext, CancellationToken cancellationToken)
            : base(actionName)
        {
            _clientContext = clientContext ?? throw new ArgumentNullException(nameof(clientContext));
            CancellationToken = cancellationToken;
        }

        public override string Endpoint => ApiConfig.DownloadEndpoint;

        public override WebRequestType RequestType => WebRequestType.Download;

        public Stream DestinationStream { get; set; }

        public CancellationToken CancellationToken { get; }

        /// <summary>
        /// Whether this run is a forced check-in.
        /// </summary>
        protected bool InForceContext() => _clientContext.IsForce;

        /// <summary>
        /// The force flag as the only parameter: "True" or "False".
        /// </summary>
        protected string IsForceParameterSoloParameter() => InForceContext().ToString();
    }
}
