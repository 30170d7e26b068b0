/*
 * Builds a CheckEnvironmentMajorVersionOperation for each configuration, sharing one web request
 * runner across all the operations it builds.
 */
using System;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.WebRequests;

namespace Epic.Release.Distributed.Versioning
{
    /// <summary>
    /// A factory that builds <see cref="CheckEnvironmentMajorVersionOperation"/> operations.
    /// </summary>
    public class CheckEnvironmentMajorVersionOperationFactory : AsyncObservableOperationBuilderBase<ICheckEnvironmentMajorVersionConfiguration>
    {
        private readonly IWebRequestRunner _webRequestRunner;

        /// <summary>
        /// Takes the runner from the current client context; if there is no context, the
        /// null-conditional passes null and the other constructor throws ArgumentNullException.
        /// </summary>
        public CheckEnvironmentMajorVersionOperationFactory() : this(ClientContextFactory.GetClientContext()?.WebRequestRunner) { }

        internal CheckEnvironmentMajorVersionOperationFactory(IWebRequestRunner webRequestRunner)
        {
            _webRequestRunner = webRequestRunner ?? throw new ArgumentNullException(nameof(webRequestRunner));
        }
        /// <summary>
        /// The configuration is not checked here; a null one is rejected by the operation's
        /// constructor.
        /// </summary>
        public override IAsyncObservableOperation Build(ICheckEnvironmentMajorVersionConfiguration configuration)
        {
            return new CheckEnvironmentMajorVersionOperation(configuration, _webRequestRunner);
        }
    }
}
