using System.Threading.Tasks;
using DorroRio.Printing.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Actions.Registration;
using Epic.Release.Distributed.IO;
using Epic.Release.Threading.Processes;

namespace DorroRio.Printing.Distributed.DistributedActions
{
    /// <summary>
    /// Default Auto Local Printing implementation of <see cref="IRegisterClientApplicationProvider"/>.
    /// </summary>
    public class AlpClientRegistrationProvider : RegisterClientApplicationProvider
    {
        /// <summary>
        /// Supplies the Interconnect URLs and the information used to locate the registration
        /// executable.
        /// </summary>
        private readonly IAlpClientRegistrationProviderModel _model;

        /// <summary>
        /// Initializes a new instance of the <see cref="AlpClientRegistrationProvider"/> class.
        /// </summary>
        /// <param name="model">Client registration provider model</param>
        public AlpClientRegistrationProvider(IAlpClientRegistrationProviderModel model)
        {
            ThrowExceptionForNullParams(model);

            _model = model;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AlpClientRegistrationProvider"/> class.
        /// </summary>
        /// <param name="model">Client registration provider model</param>
        /// <param name="locator">Used to locate the distributed file</param>
        /// <param name="processRunner">The process runner</param>
        internal AlpClientRegistrationProvider(IAlpClientRegistrationProviderModel model, IDistributedFileLocator locator, IProcessRunner processRunner) : base(locator, processRunner)
        {
            ThrowExceptionForNullParams(model);

            _model = model;
        }

        private void ThrowExceptionForNullParams(IAlpClientRegistrationProviderModel model)
        {
            if (model == null)
            {
                throw new System.ArgumentNullException(nameof(model));
            }
        }

        /// <summary>
        /// Always returns true because auto local printing does not support
        /// looking up local client id
        /// </summary>
        /// <param name="loggingMessage"></param>
        /// <returns></returns>
        public override bool ShouldRegistrationTokenBeRetrieved(out string loggingMessage)
        {
            // With no local client id to look up, a registration token is always requested.
            loggingMessage = string.Empty;
            return true;
        }

        /// <summary>
        /// This will start the client registration executable with SignalR URL and OAuth2 URL passed in as input
        /// </summary>
        /// <returns></returns>
        public override async Task<RegistrationResult> TryRegisterClientWithoutTokenAsync()
        {
            base.OnVerbose("Setting up Auto Local Printing registration process without a registration token");

            // Only the SignalR and OAuth2 URLs are passed; no -K token flag is added.
            string args = GetUrlArguments();

            return await RegisterClientWithArguments(args);
        }

        /// <summary>
        /// This will start the client registration executable with Access token, SignalR URL and OAuth2 URL passed as input
        /// </summary>
        /// <param name="registrationToken">Registration token used to authenticate the registration process</param>
        /// <returns></returns>
        public override async Task<RegistrationResult> TryRegisterClientWithTokenAsync(string registrationToken)
        {
            base.OnVerbose("Setting up Auto Local Printing registration process with a registration token");

            // Add the access token to the arguments with a flag
            string args = GetUrlArguments() + " -K " + CommandLineArgument.Quote(registrationToken);

            return await RegisterClientWithArguments(args);
        }

        internal string GetUrlArguments()
        {
            // Each URL is quoted separately so spaces or quotes in it stay within one argument.
            return "-S " + CommandLineArgument.Quote(_model.InterconnectSignalRUrl) + " -R " + CommandLineArgument.Quote(_model.InterconnectOAuth2Url);
        }

        /// <summary>
        /// Get the path to the registration executable
        /// </summary>
        /// <returns>The path for the registration executable based on the drive letter selected</returns>
        protected override string GetRegistrationPath()
        {
            // The path is found from the model's locator info rather than taken from a configured
            // path.
            return LocateExecutablePath(_model);
        }

        /// <summary>
        /// Specifies the text to use when an unexpected error occurs. This makes it possible to provide
        /// more specific error messaging for clients that are using <see cref="RegisterClientApplicationProvider"/>.
        /// </summary>
        /// <param name="innerException">The inner exception where the error occurred.</param>
        /// <param name="target">The object processing the error.</param>      
        public override ErrorData GetUnexpectedErrorMessage(System.Exception innerException, object target)
        {
            return Knowledgebase.GetAutoLocalPrintingClientRegistrationUnexpectedError(innerException, this);
        }
    }
}
