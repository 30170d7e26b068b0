/*
 * Keeps one HmacCorrelation per call in the current WCF operation's incoming message properties
 * under a fixed key. When no operation context exists, setting and clearing do nothing and reading
 * returns null.
 */
using System.ServiceModel;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.Behaviors
{
    public class IncomingCallContextProvider : IIncomingCallContextProvider
    {
        private const string PropertyKey = "Epic.SystemPulse.IncomingHmac";
        public void SetInCallContext(HmacCorrelation hmacCorrelation)
        {
            if (OperationContext.Current != null)
            {
                OperationContext.Current.IncomingMessageProperties[PropertyKey] = hmacCorrelation;
            }
        }

        public HmacCorrelation GetFromCallContext()
        {
            if (OperationContext.Current?.IncomingMessageProperties.ContainsKey(PropertyKey) == true)
            {
                // The as cast returns null if something other than an HmacCorrelation was stored
                // under the key.
                return OperationContext.Current.IncomingMessageProperties[PropertyKey] as HmacCorrelation;
            }
            return null;
        }

        public void ClearCallContext()
        {
            if (OperationContext.Current?.IncomingMessageProperties.ContainsKey(PropertyKey) == true)
            {
                OperationContext.Current.IncomingMessageProperties.Remove(PropertyKey);
            }
        }
    }
}
