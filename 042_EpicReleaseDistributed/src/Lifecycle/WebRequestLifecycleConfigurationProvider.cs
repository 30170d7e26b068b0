/*
 * Fetches the lifecycle subsystem configuration by running a GetLifecycleConfiguration web
 * request, with the result typed as the concrete LifecycleSubsystemConfiguration and returned
 * through its interface. The public constructor takes its runner from the client context, and the
 * internal one accepts any runner but rejects null.
 */
using System.Threading.Tasks;
using Epic.Release.Distributed.WebRequests;

namespace Epic.Release.Distributed.Lifecycle
{
    public class WebRequestLifecycleConfigurationProvider : ILifecycleConfigurationProvider
    {
        private readonly IWebRequestRunner _webRequestRunner;

        public WebRequestLifecycleConfigurationProvider()
                : this( ClientContextFactory.GetClientContext().WebRequestRunner)
        {
        }

        internal WebRequestLifecycleConfigurationProvider( IWebRequestRunner webRequestRunner )
        {
            _webRequestRunner = webRequestRunner ?? throw new System.ArgumentNullException( nameof( webRequestRunner ) );
        }

        public async Task<ILifecycleSubsystemConfiguration> GetConfigurationAsync()
        {
            return await _webRequestRunner.ExecuteWebRequestAsync<LifecycleSubsystemConfiguration>( new GetLifecycleConfiguration() );
        }
    }
}
