using System;
using System.Net;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Security;
using Epic.Release.Threading.Processes;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// Runs processes through another runner while impersonating the account the credential provider gives (its
    /// network credentials, as the action workers impersonate); a null credential runs them as the current account.
    /// </summary>
    internal class ImpersonatedProcessRunner : AutomationObservableBase, IProcessRunner
    {
        private readonly Func<NetworkCredential> _credentialProvider;
        private readonly IProcessRunner _processRunner;

        public ImpersonatedProcessRunner(Func<NetworkCredential> credentialProvider, IProcessRunner processRunner)
        {
            _credentialProvider = credentialProvider ?? throw new ArgumentNullException(nameof(credentialProvider));
            _processRunner = processRunner ?? throw new ArgumentNullException(nameof(processRunner));
        }

        public async Task<IProcessOutput> RunAsync(IProcessRunnerInput input)
        {
            using (SubscribeTo(_processRunner))
            using (Impersonate())
            {
                return await _processRunner.RunAsync(input).ConfigureAwait(false);
            }
        }

        public IProcessOutput Run(IProcessRunnerInput input)
        {
            using (SubscribeTo(_processRunner))
            using (Impersonate())
            {
                return _processRunner.Run(input);
            }
        }

        private IImpersonator Impersonate()
        {
            var credential = _credentialProvider();
            if (credential == null)
            {
                return null;
            }

            var domain = credential.ToDomainAndSam(out var samAccountName);
            return new Impersonator(domain, samAccountName, credential.Password, LogonType.NewCredentials, LogonProvider.Default);
        }
    }
}
