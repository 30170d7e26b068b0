using Epic.EnterpriseMonitoring.ApplicationData;
using System;
using System.Security.Cryptography;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Threading;

namespace Epic.EnterpriseMonitoring.Behvaiors
{
    /// <summary>
    /// https://msdn.microsoft.com/en-us/library/aa717047(v=vs.110).aspx
    /// </summary>
    internal class ClientTokenCreator : IParameterInspector
    {
        private readonly ClientSecret _credentials;
        private readonly ThreadLocal<ClientToken> _clientToken;

        internal ClientTokenCreator(ClientSecret credentials, ThreadLocal<ClientToken> clientToken)
        {
            _credentials = credentials;
            _clientToken = clientToken;
        }
        public object BeforeCall(string operationName, object[] inputs)
        {
            // This runs per operation before the message is built, so this call's own token is filled
            // in before ClientTokenInjector, next on the same thread, serializes it into the header.
            _clientToken.Value = new ClientToken();
            FillToken(_clientToken.Value, operationName, inputs);
            return null; // Don't need to track as invocation is short-lived.
        }
        public void AfterCall(string operationName, object[] outputs, object returnValue, object correlationState)
        {
            // Do Nothing
        }
        private void FillToken(ClientToken credentials, string operationName, params object[] attributes)
        {
            var timestamp = DateTime.UtcNow;
            // The hash covers the secret, the timestamp text, the operation name and the
            // concatenated argument strings. The server must rebuild this exact string, including
            // DateTime's culture-dependent ToString format.
            var seedValue = string.Format("{0}{1}{2}{3}", _credentials.Secret, timestamp, operationName, string.Join(string.Empty, attributes));
            // The key is a plain SHA-256 digest of the seed, 32 bytes. The secret is never sent,
            // only this digest.
            var key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(seedValue));
            credentials.ClientId = _credentials.ClientId;
            credentials.Key = key;
            // The same timestamp used in the seed is sent, so the receiver can recompute the key.
            credentials.Timestamp = timestamp;
        }

    }

}
