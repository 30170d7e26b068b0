using System;
using System.Collections.Generic;
using Epic.Release.Administration.Web;
using Microsoft.Web.Administration;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// A feature check that examines the IIS application host configuration file for a collection of configuration
    /// requirements that indicate whether the feature is presently installed.
    /// </summary>
    /// <seealso cref="IFeatureCheck" />
    public class IisApplicationHostSettingFeatureCheck : FeatureCheckBase
    {
        private readonly IReadOnlyCollection<IIisConfigurationVerifier> _configurationVerifiers;

        public IisApplicationHostSettingFeatureCheck(params IIisConfigurationVerifier[] configurationVerifiers)
        {
            if (configurationVerifiers == null)
            {
                throw new ArgumentNullException(nameof(configurationVerifiers));
            }

            // An empty list would pass every check, so it is rejected.
            if (configurationVerifiers.Length == 0)
            {
                throw new ArgumentOutOfRangeException(nameof(configurationVerifiers),
                    "The configuration verifier collection may not be empty.");
            }

            _configurationVerifiers = configurationVerifiers;
        }

        /// <summary>
        /// Checks whether the feature is installed. Detection is performed in a feature-specific manner.
        /// </summary>
        /// <returns>A <see cref="IFeatureResult" /> value indicating whether the feature is installed.</returns>
        public override IFeatureResult CheckFeature()
        {
            try
            {
                using (var serverManager = new ServerManager())
                {
                    var configuration = serverManager.GetApplicationHostConfiguration();
                    // Verifiers run in order, and the first failure ends the check. This check
                    // never sets IsCompatible.
                    foreach (var configurationVerifier in _configurationVerifiers)
                    {
                        using (SubscribeTo(configurationVerifier))
                        {
                            if (!configurationVerifier.Verify(configuration))
                            {
                                return new FeatureResult(false);
                            }
                        }
                    }
                }

                // Reaching here means every verifier passed.
                return new FeatureResult(true);
            }
            catch (Exception e)
            {
                // Any exception, including IIS being absent, is logged only at verbose level and
                // reported as not installed.
                OnVerbose(
                    $"An error occurred while trying to check for an IIS configuration. This probably means the feature (or IIS) is not installed. Error message: {e.Message}");
                OnDebug(e);
                return new FeatureResult(false);
            }
        }
    }
}
