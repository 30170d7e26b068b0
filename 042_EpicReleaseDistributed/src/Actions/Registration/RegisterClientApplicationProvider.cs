using System;
using System.IO;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.IO;
using Epic.Release.Threading.Processes;

namespace Epic.Release.Distributed.Actions.Registration
{
    /// <summary>
    /// Base of the providers that register a client by running the application's own registration
    /// executable: finds the executable and runs it with the arguments the provider builds.
    /// </summary>
    public abstract class RegisterClientApplicationProvider : AutomationObservableBase, IRegisterClientApplicationProvider
    {
        private readonly IDistributedFileLocator _locator;
        private readonly IProcessRunner _processRunner;

        protected RegisterClientApplicationProvider() : this(new DistributedFileLocator(), new ProcessRunner())
        {
        }

        protected RegisterClientApplicationProvider(IDistributedFileLocator locator, IProcessRunner processRunner)
        {
            _locator = locator ?? throw new ArgumentNullException(nameof(locator));
            _processRunner = processRunner ?? throw new ArgumentNullException(nameof(processRunner));
        }

        /// <inheritdoc />
        public virtual bool SupportsTokenlessRegistration => true;

        /// <inheritdoc />
        public virtual bool ShouldRegistrationTokenBeRetrieved(out string loggingMessage)
        {
            loggingMessage = string.Empty;
            return true;
        }

        /// <inheritdoc />
        public abstract Task<RegistrationResult> TryRegisterClientWithTokenAsync(string registrationToken);

        /// <summary>
        /// Runs the registration executable without arguments.
        /// </summary>
        public virtual Task<RegistrationResult> TryRegisterClientWithoutTokenAsync()
        {
            return RegisterClientWithArguments(string.Empty);
        }

        /// <inheritdoc />
        public abstract ErrorData GetUnexpectedErrorMessage(Exception innerException, object target);

        /// <summary>
        /// Gets the full path of the registration executable.
        /// </summary>
        protected abstract string GetRegistrationPath();

        /// <summary>
        /// Runs the registration executable with the given arguments. Exit code 0 is a registration;
        /// a missing executable, another exit code or a failure to run it is reported as the
        /// provider's unexpected error.
        /// </summary>
        protected async Task<RegistrationResult> RegisterClientWithArguments(string arguments)
        {
            try
            {
                string path = GetRegistrationPath();
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                {
                    throw new FileNotFoundException("The client registration executable was not found.", path);
                }

                using (SubscribeTo(_processRunner))
                {
                    await _processRunner.RunAsync(new ProcessRunnerInput(path) { CommandArgs = arguments });
                }

                OnVerbose("The client registration executable registered the client.");
                return RegistrationResult.RegistrationOk;
            }
            catch (Exception ex)
            {
                OnDebug(ex);
                OnError(GetUnexpectedErrorMessage(ex, this));
                return RegistrationResult.RegistrationFailedNoRetry;
            }
        }

        /// <summary>
        /// Finds the registration executable under the root directory the locator info names,
        /// falling back to the agent's drive where that drive is missing and the info asks for it.
        /// </summary>
        protected string LocateExecutablePath(IRegisterClientLocatorInfo locatorInfo)
        {
            if (locatorInfo == null)
            {
                throw new ArgumentNullException(nameof(locatorInfo));
            }

            using (SubscribeTo(_locator))
            {
                return _locator.ResolvePath(new DistributedFileInfo
                {
                    DirectoryPath = locatorInfo.RootDirectory,
                    RelativeFilePath = locatorInfo.RegisterClientExecutableName,
                    DefaultToSameDriveAsAgent = locatorInfo.DefaultToSameDriveAsAgent
                });
            }
        }
    }
}
