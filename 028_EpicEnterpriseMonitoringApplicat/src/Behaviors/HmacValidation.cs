using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.DataAccessLayer;
using Epic.EnterpriseMonitoring.DataAccessLayer.DataCache;
using System;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.Behaviors
{
    /// <summary>
    /// This class is required to implement the methods in IParameterInspector in order to properly work with this design.
    /// </summary>
    public class HmacValidation : IParameterInspector
    {
        private MiscTableDAC _miscTableDAC;
        private ClientsDAC _clientsDAC;
        private HmacHashCalculator _hmacHashCalculator;                
        private IIncomingCallContextProvider _callContextProvider;
        private readonly Action<Exception> _errorLogger;

        public HmacValidation(
            MiscTableDAC miscTableDAC,
            ClientsDAC clientsDAC,
            HmacHashCalculator hmacHashCalculator,
            IIncomingCallContextProvider callContextProvider,
            Action<Exception> errorLogger)
        {
            _miscTableDAC = miscTableDAC ?? throw new ArgumentNullException(nameof(miscTableDAC));
            _clientsDAC = clientsDAC ?? throw new ArgumentNullException(nameof(clientsDAC));
            _hmacHashCalculator = hmacHashCalculator ?? throw new ArgumentNullException(nameof(hmacHashCalculator));
            _callContextProvider = callContextProvider ?? throw new ArgumentNullException(nameof(callContextProvider));
            _errorLogger = errorLogger ?? throw new ArgumentNullException(nameof(errorLogger));
        }

        public void AfterCall(string operationName, object[] outputs, 
                              object returnValue, object correlationState)
        {
        }

        public object BeforeCall(string operationName, object[] inputs)
        {
            // Client ID and HMAC are both found in custom
            // header nodes pre-parsed before the call ever
            // enters parameter scope. Retrieve those here.
            var callContext = _callContextProvider.GetFromCallContext();
            
            // We need to handle the case where there is
            // no HMAC from the upload agent. That will
            // happen when a pre-Winter 2020 agent runs.
            // Because RUM does not use HMACs in its
            // requests, if all the inputs are empty we
            // know we have a non-datastream call coming
            // in, so skip the HMAC check in that case. 
            var allInputsEmpty = true;
            foreach (var input in inputs)
            {
                if (!String.IsNullOrEmpty(input?.ToString()))
                {
                    allInputsEmpty = false;
                    break;
                }
            }

            if (allInputsEmpty)
            {
                return null;
            }

            var onlySecureFilingEnabled = OnlySecureFilingCache.Instance.Get(_miscTableDAC, _errorLogger);

            int clientId = 0;
            byte[] clientHMAC = null;

            if (callContext != null)
            {
                clientId = callContext.ClientId;
                clientHMAC = callContext.Signature;
            }

            if (clientHMAC == null ||
                clientHMAC.Length == 0)
            {
                if (onlySecureFilingEnabled)
                {
                    LogAndThrowUnauthorized("Could not find appropriate headers", inputs);
                }

                // In non-enforced move, just let the request
                // through without application of HMAC checks.
                return null;
            }

            ClientDS.ClientsRow client = ClientCache.Instance.GetClient(_clientsDAC, clientId);
            if (client == null)
            {
                // Can't look up client data to build a key.
                // Invalid client id?
                LogAndThrowUnauthorized("Could not find client for request", inputs);
            }

            if (client.MarkedForDelete)
            {
                LogAndThrowUnauthorized("Client is marked for deletion", inputs);
            }

            byte[] sharedKey = client.HmacKey;
            byte[] computedHmac = _hmacHashCalculator.ComputeHmac(sharedKey, inputs);
            // Every byte is compared whatever the earlier ones held, so the time taken does not
            // tell how much of the HMAC matched.
            int difference = computedHmac.Length ^ clientHMAC.Length;
            for (int i = 0; i < computedHmac.Length && i < clientHMAC.Length; i++)
            {
                difference |= computedHmac[i] ^ clientHMAC[i];
            }
            if (difference != 0)
            {
                LogAndThrowUnauthorized("Message integrity check failed", inputs);
            }

            return null;
        }

        private void LogAndThrowUnauthorized(string message, object[] inputs)
        {
            var allInputs = String.Join(", ", inputs.Select(i => i?.ToString() ?? "null"));

            var wfe = new FaultException(message + ". Input data: " + allInputs);
            _errorLogger(wfe);

            throw new WebFaultException(HttpStatusCode.Unauthorized);
        }
    }
}
