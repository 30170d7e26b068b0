/*
 * Builds a fresh client token before each outgoing operation. The token holds the client id, the
 * current UTC time, and a SHA-256 hash of the secret, that time, the operation name and the call's
 * inputs. It is left in the thread-local slot that ClientTokenInjector reads when the message is
 * sent.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Threading;
using ClientToken = Epic.EnterpriseMonitoring.ApplicationData.ClientToken;

namespace Epic.EnterpriseMonitoring.Behaviors
{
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
            // Each call fills a new token and leaves it in this thread's slot shared with
            // ClientTokenInjector, which sends it for this call.
            _clientToken.Value = new ClientToken();
            FillToken(_clientToken.Value, operationName, inputs);
            return null;
        }

        public void AfterCall(string operationName, object[] outputs, object returnValue, object correlationState)
        {
        }

        /// <summary>
        /// The same utc value is both hashed and stored as Timestamp, so the hashed text and the
        /// sent time match. Inputs are joined as text with no separator, and null inputs add
        /// nothing.
        /// </summary>
        private void FillToken(ClientToken credentials, string operationName, params object[] attributes)
        {
            DateTime utc = DateTime.UtcNow;
            string text = $"{_credentials.Secret}{utc}{operationName}{string.Join(string.Empty, attributes)}";
            byte[] key = System.Security.Cryptography.SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(text));
            credentials.ClientId = _credentials.ClientId;
            credentials.Key = key;
            credentials.Timestamp = utc;
        }
    }
}
