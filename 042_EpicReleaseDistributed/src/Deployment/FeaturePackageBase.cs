using System;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Feature;

namespace Epic.Release.Distributed.Deployment
{
    /// <summary>
    /// This is the base class for the feature deployment packages like exe and msi.
    /// If you want to use these packages, the packages need to implement the <see cref="IFeatureData"/> and
    /// return an object in the <see cref="IFeatureData.FeatureCheckConfiguration"/> from this interface then the feature can be deployed
    /// if it is available.
    /// </summary>
    /// <remarks>If a package does not implement <see cref="IFeatureData"/> the behaviour is unknown and you'll need to implement your own status</remarks>
    public abstract class FeaturePackageBase : InstallablePackageBase
    {
        /// <summary>
        /// The configuration for this package
        /// </summary>
        private readonly IFeaturePackageConfiguration _configuration;

        /// <summary>
        /// The feature Evaluator to check the feature
        /// </summary>
        private readonly IFeatureEvaluator _featureEvaluator;

        /// <summary>
        /// Initializes a new instance of the <see cref="FeaturePackageBase"/> class.
        /// </summary>
        /// <param name="configuration">The configuration</param>
        public FeaturePackageBase(IFeaturePackageConfiguration configuration)
            :this(configuration, new FeatureEvaluator())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FeaturePackageBase"/> class.
        /// </summary>
        /// <param name="configuration">The configuration</param>
        /// <param name="featureEvaluator">The feature evaluator to check the status of this installer</param>
        internal FeaturePackageBase(IFeaturePackageConfiguration configuration, IFeatureEvaluator featureEvaluator)
        {
            // Both dependencies are required, and a null value fails construction immediately.
            _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            _featureEvaluator = featureEvaluator ?? throw new ArgumentNullException(nameof(featureEvaluator));
        }

        /// <inheritdoc/>
        public override Boolean HasInstallData => _configuration.FeatureCheckConfiguration != null;

        /// <inheritdoc/>
        public override Boolean HasUninstallData => _configuration.FeatureCheckConfiguration != null;

        /// <inheritdoc/>
        protected override InstallationStatus GetStatus()
        {
            // The evaluator's events are forwarded only during the check.
            using (SubscribeTo(_featureEvaluator))
            {
                // The check configuration is passed even when it is null. HasInstallData and
                // HasUninstallData report false in that case, so callers can tell that no status
                // check is configured.
                var featureResult = _featureEvaluator.Evaluate(_configuration.FeatureCheckConfiguration);
                // The raw result is logged before conversion, so a surprising status can be traced
                // back to the evaluator's answer.
                OnDebug($"Feature check returned - {featureResult}");
                return FeatureResultToInstallationStatusConvertor.ConvertToInstallationStatus(featureResult);
            }
        }
    }
}
