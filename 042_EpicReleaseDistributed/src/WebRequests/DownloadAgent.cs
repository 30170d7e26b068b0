/*
 * Describes the download request for the "downloadagent" action, which carries no identifiers and
 * sends only the force flag supplied by the base class.
 */
using System.Threading;

namespace Epic.Release.Distributed.WebRequests
{
    public class DownloadAgent : DownloadRequestBase
    {
        public const string ActionName = "downloadagent";

        public DownloadAgent(CancellationToken cancellationToken) 
            : base(
                actionName: ActionName, 
                clientContext: ClientContextFactory.GetClientContext(),
                cancellationToken: cancellationToken)
        {
        }

        public override string GetRequestParameterString()
        {
            // IsForceParameterSoloParameter comes from the base class; this request adds nothing
            // else to the parameter string.
            return IsForceParameterSoloParameter();
        }

        public override string ToString()
        {
            return "Downloading Satellite";
        }
    }
}
