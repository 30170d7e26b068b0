using System.Threading.Tasks;
using DorroRio.Printing.Deployment;
using DorroRio.Printing.Deployment.Configuration;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Actions.Registration;
using Epic.Release.Distributed.IO;
using Epic.Release.Threading.Processes;

namespace DorroRio.Printing.Distributed.DistributedActions
{
    /// <summary>
    /// Default BCA and EWS implementation of <see cref="IRegisterClientApplicationProvider"/>.
    /// </summary>
    public class BcaClientRegistrationProvider : RegisterClientApplicationProvider
    {
        /// <summary>
        /// Supplies the Interconnect base URL and an explicit path to the registration executable.
        /// </summary>
        private readonly IBcaClientRegistrationProviderModel _model;

        /// <inheritdoc />
        public override bool SupportsTokenlessRegistration => false;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="BcaClientRegistrationProvider"/>.
        /// </summary>
        /// <param name="model">The client registration provider model.</param>
        public BcaClientRegistrationProvider(IBcaClientRegistrationProviderModel model)
        {
            ThrowExceptionForNullParams(model);

            _model = model;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BcaClientRegistrationProvider"/> class.
        /// </summary>
        /// <param name="model">Client registration provider model</param>
        /// <param name="locator">Used to locate the distributed file</param>
        /// <param name="processRunner">The process runner</param>
        internal BcaClientRegistrationProvider(IBcaClientRegistrationProviderModel model, IDistributedFileLocator locator, IProcessRunner processRunner) : base(locator, processRunner)
        {
            ThrowExceptionForNullParams(model);

            _model = model;
        }

        private void ThrowExceptionForNullParams(IBcaClientRegistrationProviderModel model)
        {
            if (model == null)
            {
                throw new System.ArgumentNullException(nameof(model));
            }
        }

        /// <summary>
        /// This is used for decide on whether to get registration token of previously registered clients
        /// </summary>
        /// <param name="loggingMessage">Logging message in case when registration is disabled</param>
        /// <returns><c>True</c> if BCA client is not already registered</returns>
        public override bool ShouldRegistrationTokenBeRetrieved(out string loggingMessage)
        {
            // An existing dynamic client id for this base URL means the client is already
            // registered, so no token is fetched. The id itself is discarded.
            if (BcaEncryptionHelper.TryGetDynamicClientId(_model.InterconnectBaseUrl, out var _))
            {
                loggingMessage = "Client is already registered. No action is required.";
                return false;
            }

            loggingMessage = string.Empty;
            return true;
        }
        
        /// <summary>
        /// Gets the path of registration executable.
        /// </summary>
        /// <returns>The path for the registration executable based on the drive letter selected</returns>
        protected override string GetRegistrationPath()
        {
            // Used exactly as configured; no search is done.
            return _model.RegisterClientPath;
        }

        /// <summary>
        /// This method will initiates the client registration executable with Access token as input.
        /// </summary>
        /// <param name="registrationToken">Registration token of the BCA client</param>
        /// <returns></returns>
        public override async Task<RegistrationResult> TryRegisterClientWithTokenAsync(string registrationToken)
        {
            // Only the token is passed. Tokenless registration is turned off for this provider.
            return await RegisterClientWithArguments("-K " + CommandLineArgument.Quote(registrationToken));
        }

        /// <inheritdoc />
        public override ErrorData GetUnexpectedErrorMessage(System.Exception innerException, object target)
        {
            return Knowledgebase.GetBcaClientRegistrationUnexpectedError(innerException, this);
        }
    }
}
