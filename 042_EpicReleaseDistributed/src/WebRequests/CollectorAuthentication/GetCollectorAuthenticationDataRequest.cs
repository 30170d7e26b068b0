/*
 * A request to the collector auth endpoint whose only parameter is the loadAllMappings flag. True
 * asks for all collector authentication data and false asks only for updates, as ToString also
 * reports.
 */
namespace Epic.Release.Distributed.WebRequests.CollectorAuthentication
{
    public class GetCollectorAuthenticationDataRequest : WebRequestBase
    {
        private readonly bool _loadAllMappings;
        public const string ActionName = "getcollectorauthdata";

        public GetCollectorAuthenticationDataRequest(bool loadAllMappings) : base(ActionName)
        {
            _loadAllMappings = loadAllMappings;
        }

        public override string Endpoint => "api/distributed/v1/collectorAuth";

        /// <summary>
        /// bool.ToString is lower-cased, so the parameter is sent as "true" or "false".
        /// </summary>
        public override string GetRequestParameterString()
        {
            return _loadAllMappings.ToString().ToLower();
        }

        public override string ToString()
        {
            return $"Get {(_loadAllMappings ? "all" : "updates to")} collector authentication data.";
        }
    }
}
