using System.IO;
using System.ServiceModel.Dispatcher;
using System.Security.Cryptography;

namespace Epic.EnterpriseMonitoring.Behaviors
{
    /// <summary>
    /// WCF parameter inspector that calls the HMAC class that creates the HMAC hash based on passed in parameters
    /// and stores it for use by another component.
    /// </summary>
    /// <remarks>
    /// The HMAC hash depends on properties of the resources being updated.
    /// It is therefore natural to compute it in a <see cref="IParameterInspector"/>,
    /// due to the necessity to have quick knowledge of the request data for efficiency of computation.
    /// </remarks>
    public class HmacParameterInspector : IParameterInspector
    {
        private readonly string _dataFilerUrl;
        private readonly IDataFilerRegistrationHelper _registrationHelper;

        /// <summary>
        /// One stateless calculator is shared by all instances and threads.
        /// </summary>
        private static readonly HmacHashCalculator s_hmacHashCalculator = new HmacHashCalculator();

        /// <summary>
        /// Initializes a new instance of the <see cref="HmacParameterInspector"/> class.
        /// </summary>
        /// <param name="dataFilerUrl">The data filer URL.</param>
        /// <param name="registrationHelper">The registration helper.</param>
        public HmacParameterInspector(string dataFilerUrl, IDataFilerRegistrationHelper registrationHelper)
        {
            _dataFilerUrl = dataFilerUrl ?? throw new System.ArgumentNullException(nameof(dataFilerUrl));
            _registrationHelper = registrationHelper ?? throw new System.ArgumentNullException(nameof(registrationHelper));
        }

        /// <inheritdoc />
        public object BeforeCall(string operationName, object[] inputs)
        {
            // The path is resolved on each call. Without hmac.key the call context is left
            // unchanged.
            var hmacKeyPath = Path.Combine(_registrationHelper.GetRegistrationDirectory(_dataFilerUrl), "hmac.key");
            if (File.Exists(hmacKeyPath))
            {
                var protectedHmacKey = File.ReadAllBytes(hmacKeyPath);
                // Machine scope with no entropy: the file must have been protected on this machine
                // that way. Otherwise Unprotect throws CryptographicException and the call fails.
                var hmacSecret = ProtectedData.Unprotect(protectedHmacKey, null, DataProtectionScope.LocalMachine);
                // The hash covers this operation's parameters; an unsupported parameter type
                // throws InvalidDataException and fails the call.
                OutgoingCallContextProvider.SetInCallContext(s_hmacHashCalculator.ComputeHmac(hmacSecret, inputs));
            }

            return null;
        }

        /// <inheritdoc />
        public void AfterCall(string operationName, object[] outputs, object returnValue, object correlationState)
        {
            // do nothing
        }
    }
}
