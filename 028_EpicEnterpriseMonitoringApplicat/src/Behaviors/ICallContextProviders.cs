/*
 * Contracts for carrying HMAC data in the call context: incoming holds an HmacCorrelation and can
 * clear it, while outgoing holds a client ID and hash.
 */
using System.Security.Cryptography;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.Behaviors
{
  public interface IIncomingCallContextProvider
  {
    void SetInCallContext(HmacCorrelation hmacCorrelation);
    HmacCorrelation GetFromCallContext();
    void ClearCallContext();
  }

  public interface IInternalOutgoingContextProvider
  {
    void SetInCallContext(byte[] hash);
    byte[] GetFromCallContext();
    void SetClientIdInCallContext(int clientId);
    int GetClientIdFromCallContext();
  }
}
