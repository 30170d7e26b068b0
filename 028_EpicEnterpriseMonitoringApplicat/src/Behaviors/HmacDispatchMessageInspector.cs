/*
 * Runs on every incoming SOAP request, reads the ClientId and HMAC headers, and stores them as an
 * HmacCorrelation through the call context provider, so later stages of the same call can read
 * them without touching the message. The stored value is cleared again just before the reply is
 * sent, so the provider holds it only for the span of one call.
 */
using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.Behaviors
{
    public class HmacDispatchMessageInspector : IDispatchMessageInspector
    {
        private readonly IIncomingCallContextProvider _callContextProvider;

        public HmacDispatchMessageInspector(IIncomingCallContextProvider callContextProvider)
        {
            _callContextProvider = callContextProvider ?? throw new ArgumentNullException(nameof(callContextProvider));
        }

        public object AfterReceiveRequest(
            ref Message request,
            System.ServiceModel.IClientChannel channel,
            System.ServiceModel.InstanceContext instanceContext)
        {
            MessageHeaders headers = request.Headers;
            // A missing ClientId header leaves 0, and a missing or null HMAC leaves null; both
            // cases still produce a stored correlation.
            int clientId = 0;
            byte[] clientHMAC = null;
            try
            {
                // Pull ClientId from header
                var indexOfClientIdNode = headers.FindHeader(
                                                    "ClientId",
                                                    "urn:fenvelia-com:EnterpriseMonitoring.2025-12.Services");

                if (indexOfClientIdNode >= 0)
                {
                    clientId = headers.GetHeader<int>(indexOfClientIdNode);
                }

                // Pull HMAC from header
                var indexOfHmacNode = headers.FindHeader(
                                                "HMAC",
                                                "urn:fenvelia-com:EnterpriseMonitoring.2025-12.Services");

                if (indexOfHmacNode >= 0)
                {
                    // SOAP is base-64 encoded, so convert it back to raw here.
                    var base64EncodedHmac = headers.GetHeader<byte[]>(indexOfHmacNode);

                    if (base64EncodedHmac != null)
                    {
                        // Copies the header bytes into a new array of the same length, so the
                        // stored signature does not share the array returned by GetHeader.
                        clientHMAC = new byte[base64EncodedHmac.Length];
                        Buffer.BlockCopy(base64EncodedHmac, 0, clientHMAC, 0, base64EncodedHmac.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failed to extract headers, unable to continue.
                throw new InvalidOperationException("Failed to extract HMAC headers.", ex);
            }

            // Any failure while reading either header throws above, so a correlation is stored
            // only when both lookups completed.
            var hmacCorrelation = new HmacCorrelation(clientId, clientHMAC);
            _callContextProvider.SetInCallContext(hmacCorrelation);

            return null;
        }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            _callContextProvider.ClearCallContext();
        }
    }
}
