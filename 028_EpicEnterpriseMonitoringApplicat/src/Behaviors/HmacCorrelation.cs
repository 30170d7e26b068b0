/*
 * Immutable pair of a client ID and the signature bytes read from one incoming request's headers.
 */
namespace Epic.EnterpriseMonitoring.ApplicationLogic.Behaviors
{
    public class HmacCorrelation
    {
        public int ClientId { get; }
        public byte[] Signature { get; }

        public HmacCorrelation(int clientId, byte[] signature)
        {
            ClientId = clientId;
            Signature = signature;
        }
    }
}
