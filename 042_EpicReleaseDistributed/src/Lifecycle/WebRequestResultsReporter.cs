/*
 * Sends lifecycle results through a ReportLifecycleResults web request, taking the runner from the
 * client context unless one is supplied to the internal constructor.
 */
using System.Threading.Tasks;
using Epic.Release.Distributed.WebRequests;

namespace Epic.Release.Distributed.Lifecycle
{
    public class WebRequestResultsReporter : ILifecycleResultsReporter
    {
        private readonly IWebRequestRunner _webRequestRunner;

        public WebRequestResultsReporter()
            : this( ClientContextFactory.GetClientContext().WebRequestRunner)
        {
        }

        internal WebRequestResultsReporter( IWebRequestRunner webRequestRunner )
        {
            _webRequestRunner = webRequestRunner ?? throw new System.ArgumentNullException( nameof( webRequestRunner ) );
        }

        public Task ReportResultsAsync( LifecycleResults results )
        {
            // Null results throw at once rather than inside the request, and the runner's task is
            // returned directly without being awaited.
            if ( results == null )
            {
                throw new System.ArgumentNullException( nameof( results ) );
            }

            return _webRequestRunner.ExecuteWebRequest( new ReportLifecycleResults( results ) );
        }
    }
}
