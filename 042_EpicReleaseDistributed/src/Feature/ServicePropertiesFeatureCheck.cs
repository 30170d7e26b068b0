/*
 * Checks whether an installed Windows service matches configured requirements: it must exist, and
 * it may also need a given start type and status, run under a given account with a given stored
 * password hash, and use a given binary path. CheckFeature gets a fresh service controller from
 * the factory on each call and disposes it when the call ends. A missing service fails at once.
 * Otherwise the activity, user and binary path checks all run, so every mismatch is logged, and
 * they are combined into one pass/fail result. Each of the three checks passes on its own when its
 * requirement is not configured.
 */
using Epic.Release.Service;
using System;
using System.ServiceProcess;
using Epic.Release.Security;
using Epic.Release.Text;


namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// Feature check for Windows service properties.
    /// </summary>
    public class ServicePropertiesFeatureCheck : FeatureCheckBase
    {
        /// <summary>
        /// Kept for the life of the check; its ServiceName selects the service and also appears in
        /// every log message.
        /// </summary>
        private readonly IServiceRequirements _serviceRequirements;
        private readonly ExtendedServiceControllerFactory _serviceControllerFactory;


        /// <param name="serviceRequirements">The requirements the service must meet.</param>
        /// <param name="serviceControllerFactory">Factory for creating the service controller used to retrieve information about the
        /// service.</param>
        public ServicePropertiesFeatureCheck(IServiceRequirements serviceRequirements,  ExtendedServiceControllerFactory serviceControllerFactory)
        {
            _serviceRequirements = serviceRequirements ?? throw new ArgumentNullException(nameof(serviceRequirements));
            _serviceControllerFactory = serviceControllerFactory ?? throw new ArgumentNullException(nameof(serviceControllerFactory));
        }



        /// <inheritdoc />
        public override IFeatureResult CheckFeature()
        {
            // A new controller is created on every call, so each check reads the service's state
            // at that moment rather than a cached state.
            using(var serviceController = _serviceControllerFactory.GetServiceController(_serviceRequirements.ServiceName))
            {
                // A service that does not exist fails immediately, and none of the requirement
                // groups is evaluated or logged.
                if (!serviceController.Exists)
                {
                    OnVerbose("Service " + _serviceRequirements.ServiceName + " does not exist.");
                    return new FeatureResult(false);
                }

                OnVerbose("Service " + _serviceRequirements.ServiceName + " exists.");

                // The flag starts true and is only ever set to false. The three checks below are
                // run in turn without stopping early, so the verbose output lists every mismatch,
                // not just the first.
                var matches = true;


                //Check for activity matching
                if (!CheckActivityRequirements(serviceController))
                {
                    matches = false;
                }


                //Check for user matching
                if (!CheckUserRequirements(serviceController))
                {
                    matches = false;
                }


                if (!CheckBinaryPathRequirements(serviceController))
                {
                    matches = false;
                }


                // Only pass or fail is reported; unlike the registry version checks, no compatible
                // flag or display name is set.
                return new FeatureResult(matches);
            }
        }


        /// <summary>
        /// Returns true when no activity requirements are configured. Otherwise the start type and
        /// the status must each equal the configured value exactly, and both are compared and
        /// logged even when the first already differs.
        /// </summary>
        private bool CheckActivityRequirements(IExtendedServiceController serviceController)
        {
            if (!_serviceRequirements.HasActivityRequirements)
            {
                return true;
            }

            var isMatch = true;

            //Check for start type requirement
            var startType = serviceController.StartType;
            if(startType != _serviceRequirements.ActivityRequirements.StartType)
            {
                OnVerbose($"The start type of service {_serviceRequirements.ServiceName} is {startType}, but it should be {_serviceRequirements.ActivityRequirements.StartType}.");
                isMatch = false;
            }


            //Check for status requirement
            var status = serviceController.Status;
            if (status != _serviceRequirements.ActivityRequirements.Status)
            {
                OnVerbose($"The status of service {_serviceRequirements.ServiceName} is {status}, but it should be {_serviceRequirements.ActivityRequirements.Status}.");
                isMatch = false;
            }

            return isMatch;
        }


        /// <summary>
        /// The account name is compared case-insensitively first, and a mismatch returns before any
        /// password data is read. Built-in accounts pass on the name alone. For a managed service
        /// account, no stored password is the passing case. For any other account, the stored hash
        /// must equal the configured hash exactly.
        /// </summary>
        private bool CheckUserRequirements(IExtendedServiceController serviceController)
        {
            if(!_serviceRequirements.HasUserRequirements)
            {
                return true;
            }

            //Fetch username
            var actualUsername = serviceController.Username;

            //Check for username match
            if(!string.Equals(actualUsername, _serviceRequirements.UserRequirements.Username, StringComparison.OrdinalIgnoreCase))
            {
                OnVerbose($"Service {_serviceRequirements.ServiceName} runs as user {actualUsername}, but it should run as {_serviceRequirements.UserRequirements.Username}.");
                OnDebug("Skipping password check since username does not match.");

                //If no user match, skip next check
                return false;
            }


            // Reached only when the account name matches the requirement.
            OnVerbose($"Service {_serviceRequirements.ServiceName} runs as user {actualUsername}, as expected.");

            //If the service uses a built-in account, no need to check the password
            if(ServiceUserHelper.IsBuiltInAccount(actualUsername))
            {
                // Built-in accounts pass on the name alone; their password hash is never
                // retrieved.
                OnDebug("Skipping password check because the service runs as a built-in account.");
                return true;
            }

            //Try to get the password
            string actualPasswordHash;
            // A failure to read the hash counts as a mismatch rather than failing the whole check.
            // Only the exception message is logged.
            try
            {
                actualPasswordHash = serviceController.GetPasswordHash();
            }
            catch(Exception ex)
            {
                OnVerbose($"An error occurred when retrieving the password hash for service {_serviceRequirements.ServiceName}: {ex.Message}");
                return false;
            }


            //Check for MSA account
            if (DirectoryServiceHelper.IsMsa(actualUsername))
            {
                //If running as a Managed Service Account, there should be no password hash
                if (actualPasswordHash == null)
                {
                    // For a managed service account, the configured PasswordHash is not consulted;
                    // the only passing case is that no password hash is stored.
                    OnVerbose(
                        $"No password is saved for service {_serviceRequirements.ServiceName}, as expected, since it runs under managed service account {actualUsername}.");
                    return true;
                }

                OnVerbose(
                    $"A password is saved for service {_serviceRequirements.ServiceName}, but it runs with managed service account {actualUsername}, so no password should be saved.");
                return false;
            }


            //Check whether the password hash matches the expected value
            if (!string.Equals(actualPasswordHash, _serviceRequirements.UserRequirements.PasswordHash, StringComparison.Ordinal))
            {
                // Reached when the hashes differ under an ordinal, case-sensitive comparison. Two
                // null hashes count as equal, so an unset expected hash passes only when none is
                // stored.
                OnVerbose($"Service user password hash for service {_serviceRequirements.ServiceName} does not match expected value.");
                return false;
            }


            OnVerbose($"Service user password hash for service {_serviceRequirements.ServiceName} matches expected value.");

            return true;
        }


        /// <summary>
        /// Returns true when no binary path requirement is configured. Otherwise both the expected
        /// and the actual path go through the same StringFormatter.UnqualifyDoubleQuoteValue
        /// normalization before a case-insensitive comparison.
        /// </summary>
        private bool CheckBinaryPathRequirements(IExtendedServiceController serviceController)
        {
            if (!_serviceRequirements.HasBinaryPathRequirement)
                return true;

            // A null path on either side becomes an empty string, so the normalizer is never given
            // null.
            var expectedBinaryPath = _serviceRequirements.BinaryPathRequirement == null ? string.Empty : StringFormatter.UnqualifyDoubleQuoteValue(_serviceRequirements.BinaryPathRequirement);
            var actualBinaryPath = serviceController.BinaryPath == null ? string.Empty : StringFormatter.UnqualifyDoubleQuoteValue(serviceController.BinaryPath);

            var match = string.Equals(expectedBinaryPath, actualBinaryPath, StringComparison.OrdinalIgnoreCase);
            if (!match)
            {
                OnVerbose($"The binary path of service {_serviceRequirements.ServiceName} is {actualBinaryPath}, but it should be {expectedBinaryPath}.");
            }
            return match;
        }
    }
}
