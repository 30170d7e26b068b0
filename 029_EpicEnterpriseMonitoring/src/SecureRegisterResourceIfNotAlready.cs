using System;
using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring
{
    /// <summary>
    /// Class for the secure registration of a resource with Data Filer on a given machine.
    /// </summary>
    internal class SecureRegisterResourceIfNotAlready : ISecureRegisterResourceIfNotAlready
    {
        // Event log source name for registration diagnostics.
        private const string SourceLog = "SecureRegisterResource";

        // Name of the global mutex used for secure registration.
        private const string SecureRegMutexName = @"Global\Epic.SystemPulse.SecureRegistration";

        private readonly IFileWrapper _fileWrapper;
        private readonly IDataFilerRegistrationHelper _dataFilerRegistrationHelper;

        public SecureRegisterResourceIfNotAlready(IFileWrapper fileWrapper, IDataFilerRegistrationHelper dataFilerRegistrationHelper)
        {
            // Both dependencies are required; null fails at construction rather than at first use.
            this._fileWrapper = fileWrapper ?? throw new ArgumentNullException(nameof(fileWrapper));
            this._dataFilerRegistrationHelper = dataFilerRegistrationHelper ?? throw new ArgumentNullException(nameof(dataFilerRegistrationHelper));
        }

        public void RegisterIfNotAlready(string dataFilerUrl, IDataFilerService dataFilerService) { }
    }
}
