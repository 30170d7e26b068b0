/*
 * Operation wrapper that builds an EnableProxyExecutor over IIS operations, using a
 * ServerManagerAdapter factory, and runs it.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Web
{
    public class EnableProxy : ObservableOperationBase
    {
        private readonly EnableProxyExecutorInput _configuration;

        public EnableProxy(EnableProxyExecutorInput configuration)
        {
            _configuration = configuration ?? throw new ArgumentNullException("configuration");
        }

        public override void Execute()
        {
            var executor = new EnableProxyExecutor(new IisOperations(() => new ServerManagerAdapter()));
            // The subscription passes the executor's messages to this operation's observers only
            // while Execute runs.
            using (SubscribeTo(executor))
            {
                executor.Execute(_configuration);
            }
        }
    }
}
