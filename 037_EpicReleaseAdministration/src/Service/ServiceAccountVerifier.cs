/*
 * Checks each named Windows service and, when it runs under a different account than the
 * configured one, switches it to that account and restarts it if it is running and not disabled.
 * The constructor turns the account type into one credential: the caller's credential for a user
 * account, or a fixed built-in account name with an empty password. VerifyServices then walks the
 * names in order and opens a controller for each service. It hands each existing service to
 * EnsureServiceHasCorrectUser. Problems are reported through the observable error channel rather
 * than thrown, so one failing service does not stop the rest.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.ServiceProcess;
using Epic.Release.Diagnostics;
using Epic.Release.Security;
using Epic.Release.Service;

namespace Epic.Release.Administration.Service
{
    /// <summary>
    /// Ensures that a list of services are running as a specified service account.
    /// </summary>
    internal class ServiceAccountVerifier : AutomationObservableBase
    {
        /// <summary>
        /// Names are checked in list order, and an empty list makes VerifyServices do nothing.
        /// </summary>
        private readonly IReadOnlyList<string> _serviceNames;
        private readonly PSCredential _serviceAccountUserCredential;
        private readonly ExtendedServiceControllerFactory _extendedServiceControllerFactory;
        /// <summary>
        /// Builds the operator that restarts a service after its account changes. The public
        /// constructor supplies CreateServiceOperator, while the internal one lets a different
        /// factory be passed in.
        /// </summary>
        private readonly Func<string, IServiceOperator> _serviceOperatorFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceAccountVerifier"/> class.
        /// </summary>
        public ServiceAccountVerifier(IReadOnlyList<string> serviceNames, ServiceAccount serviceAccountType, PSCredential serviceAccountUserCredential) :
            this(serviceNames, serviceAccountType, serviceAccountUserCredential, new ExtendedServiceControllerFactory(), CreateServiceOperator)
        { }

        internal ServiceAccountVerifier(IReadOnlyList<string> serviceNames, ServiceAccount serviceAccountType, PSCredential serviceAccountUserCredential,
            ExtendedServiceControllerFactory extendedServiceControllerFactory, Func<string, IServiceOperator> serviceOperatorFactory)
        {
            _serviceNames = serviceNames ?? throw new ArgumentNullException(nameof(serviceNames));
            // Resolved once here, so an unsupported account type or a missing user credential
            // throws at construction instead of during verification.
            _serviceAccountUserCredential = DetermineCredentialsForServiceUser(serviceAccountType, serviceAccountUserCredential);
            _extendedServiceControllerFactory = extendedServiceControllerFactory ?? throw new ArgumentNullException(nameof(extendedServiceControllerFactory));
            _serviceOperatorFactory = serviceOperatorFactory ?? throw new ArgumentNullException(nameof(serviceOperatorFactory));
        }

        private static IServiceOperator CreateServiceOperator(string serviceName)
        {
            return new ServiceOperator(new ServiceUpdateConfiguration(serviceName), false);
        }

        private PSCredential DetermineCredentialsForServiceUser(ServiceAccount serviceAccountType, PSCredential serviceAccountUserCredential)
        {
            // Only the User type takes the caller's credential, and that credential must not be
            // null. For the built-in types any passed credential is ignored.
            if (serviceAccountType == ServiceAccount.User)
            {
                return serviceAccountUserCredential
                    ?? throw new ArgumentNullException(nameof(serviceAccountUserCredential));
            }

            string userName;
            switch (serviceAccountType)
            {
                case ServiceAccount.LocalService:
                    userName = "NT AUTHORITY\\LocalService";
                    break;
                case ServiceAccount.LocalSystem:
                    userName = "LocalSystem";
                    break;
                case ServiceAccount.NetworkService:
                    userName = "NT AUTHORITY\\NetworkService";
                    break;
                default:
                    // Reached for any value other than User and the three built-in accounts
                    // handled above.
                    throw new ArgumentException($"Service account of type {serviceAccountType} is not supported", nameof(serviceAccountType));
            }

            // The built-in accounts get an empty password, and their name is what
            // EnsureServiceHasCorrectUser compares against.
            return CredentialHelper.PlainToPSCred(userName, string.Empty);
        }

        public void VerifyServices()
        {
            foreach (var serviceName in _serviceNames)
            {
                try
                {
                    OnDebug($"Checking that service {serviceName} exists");

                    // The controller is disposed at the end of each iteration, including when the
                    // service is missing and the loop continues.
                    using (var service = _extendedServiceControllerFactory.GetServiceController(serviceName))
                    {
                        if (!service.Exists)
                        {
                            // A missing service is reported and skipped, and no account change is
                            // attempted for it.
                            OnError(new ServiceAccountVerifierServiceNotFound(serviceName, this));
                            continue;
                        }

                        OnVerbose($"Service {serviceName} exists");

                        EnsureServiceHasCorrectUser(service);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception for this service, including one from the update or the
                    // restart, becomes an error record, and the loop moves on to the next name.
                    OnError(new ServiceAccountVerifierError(serviceName, ex, this));
                    OnDebug(ex);
                }
            }
        }

        private void EnsureServiceHasCorrectUser(IExtendedServiceController serviceController)
        {
            OnDebug($"Checking that service {serviceController.ServiceName} is running as {_serviceAccountUserCredential.UserName}");
            // The match is ordinal and ignores case, so a configured "LocalSystem" equals a
            // reported "localsystem" and leads to no update or restart.
            if (string.Equals(serviceController.Username, _serviceAccountUserCredential.UserName, StringComparison.OrdinalIgnoreCase))
            {
                OnVerbose($"Service {serviceController.ServiceName} is running as {serviceController.Username}");
                return;
            }

            OnDebug($"Updating service {serviceController.ServiceName} to run as {_serviceAccountUserCredential.UserName}");
            // The credential is turned into a plain user name and password just before the update
            // call.
            string username = CredentialHelper.PSCredToPlain(_serviceAccountUserCredential, out string password);
            serviceController.UpdateServiceAccount(username, password);

            OnVerbose($"Updated service {serviceController.ServiceName} to run as {_serviceAccountUserCredential.UserName}");

            // The account change is already applied at this point, so a disabled service only
            // skips the restart.
            if (serviceController.StartType == ServiceStartMode.Disabled)
            {
                return; //Return early if no service restart is needed
            }

            // These are disposed in reverse order, the subscription first and then the operator,
            // both after the restart attempt.
            using (var serviceOperator = _serviceOperatorFactory(serviceController.ServiceName))
            using (SubscribeTo(serviceOperator))
            {
                // A stopped service stays stopped. Only a running one is restarted, so that it
                // runs under the new account.
                serviceOperator.RestartServiceIfRunning();
            }
        }
    }
}
