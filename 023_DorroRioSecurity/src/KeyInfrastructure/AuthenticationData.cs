namespace DorroRio.Security.KeyInfrastructure
{    
    /// <summary>
    /// Object containing signature info for authentication data using the latest key pair and previous key pair
    /// </summary>
    public class AuthenticationData
    {
        /// <summary>
        /// All three values are fixed at construction and never change.
        /// </summary>
        private readonly string _machineGuid;
        private readonly string _base64EncodedSignature;
        private readonly string _prevBase64EncodedSignature;

        /// <summary>
        /// Constructs an <see cref="AuthenticationData"/>
        /// </summary>
        /// <param name="distributedGuid">The Distributed GUID</param>
        /// <param name="base64EncodedSignature">The Base-64 encoded signature</param>
        /// <param name="prevBase64EncodedSignature">The Base-64 encoded signature by previous private key</param>
        public AuthenticationData(string distributedGuid, string base64EncodedSignature, string prevBase64EncodedSignature)
        {
            // The distributedGuid argument is exposed as MachineGuid. GetAuthenticationData passes
            // an empty string, not null, as the previous signature when no previous key exists.
            _machineGuid = distributedGuid;
            _base64EncodedSignature = base64EncodedSignature;
            _prevBase64EncodedSignature = prevBase64EncodedSignature;
        }

        /// <summary>
        /// The Distributed GUID associated with this <see cref="AuthenticationData"/>
        /// </summary>
        public string MachineGuid { get { return _machineGuid; } }

        /// <summary>
        /// The Base-64 encoded signature by latest private key
        /// </summary>
        public string Base64EncodedSignature { get { return _base64EncodedSignature; } }

        /// <summary>
        /// The Base-64 encoded signature by previous private key
        /// </summary>
        public string PrevBase64EncodedSignature { get { return _prevBase64EncodedSignature; } }
    }
}
