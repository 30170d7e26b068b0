using System;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.Behaviors
{
    /// <summary>
    /// Reads the client ID that the dispatch inspector stored for the current request. It never
    /// throws: a missing context, an ID of 0 or a failed lookup all give -1.
    /// </summary>
    public class ClientIdHeaderReader
    {
        private readonly IIncomingCallContextProvider _incomingCallContextProvider;

        public ClientIdHeaderReader(IIncomingCallContextProvider incomingCallContextProvider)
        {
            _incomingCallContextProvider = incomingCallContextProvider ??
                                           throw new ArgumentNullException(nameof(incomingCallContextProvider));
        }

        public int GetClientIdFromHeaders()
        {
            // -1 stays the result unless a non-zero ID is found in the call context.
            int clientId = -1;
            try
            {
                HmacCorrelation hmacCorrelation = _incomingCallContextProvider.GetFromCallContext();
                if (hmacCorrelation != null &&
                    hmacCorrelation.ClientId != 0)
                {
                    clientId = hmacCorrelation.ClientId;
                }
            }
            catch (Exception ex)
            {
                // Could not read client ID for some reason.
                // Log it, but don't throw it. Both should be
                // a bad enough situation, leaving the caller
                // with -1 isn't too keen either.
                CommonALC.LogError(ex);
            }

            if (clientId == 0)
            {
                // Because we can't trust the ClientIds being read from the DB until
                // we've run the upgrade, remap client #0 to client #-1 temporarily.
                // Quality Checker ALC will then ignore client ID = -1 and assume
                // all data is actually client ID = 0 (private client).
                clientId = -1;
            }

            return clientId;
        }
    }
}
