/*
 * Downloads a feature package unless the feature is already installed. Before it hands control to
 * the base download run, the worker evaluates the data's feature-check configuration and converts
 * that result into an installation status. When the status is Installed, it returns the overall
 * result at once and skips the download. Otherwise the base class performs the download, using the
 * request this class builds from the feature id and job id.
 */
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.Deployment;
using Epic.Release.Distributed.Feature;
using Epic.Release.Distributed.WebRequests;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// An <see cref="EcsmDownloadWorkerBase{T}"/> implementation which executes a download of a
    /// feature package according to its job configuration.
    /// </summary>
    public class DownloadFeaturePackageWorker : EcsmDownloadWorkerBase<DownloadFeaturePackageData>
    {

        /// <summary>
        /// This evaluator is consulted before any download starts. The public constructor creates a
        /// new FeatureEvaluator, and the internal constructor accepts any non-null evaluator.
        /// </summary>
        private readonly IFeatureEvaluator _featureEvaluator;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="job">The <see cref="DistributedActionJob" /> invoking this action.</param>
        /// <param name="distributedActionWorkerContext">The <see cref="IDistributedActionWorkerContext" />.</param>
        public DownloadFeaturePackageWorker(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext)
            : this(job, distributedActionWorkerContext, new FeatureEvaluator())
        {
        }

        internal DownloadFeaturePackageWorker(DistributedActionJob job, IDistributedActionWorkerContext distributedActionWorkerContext, IFeatureEvaluator featureEvaluator)
            : base(job, distributedActionWorkerContext)
        {
            _featureEvaluator = featureEvaluator ?? throw new ArgumentNullException(nameof(featureEvaluator));
        }

        /// <inheritdoc />
        protected override IDownloadRequest GetDownloadRequest(CancellationToken cancellationToken)
        {
            // The cancellation token passed in by the base class is carried into the request.
            return new DownloadFeaturePackage(Data.FeatureId, Job.Id, cancellationToken);
        }

        /// <inheritdoc />
        protected override async Task<DistributedResult> RunInternalAsync(CancellationToken cancellationToken)
        {
            // The subscription relays the evaluator's messages through this worker. It covers only
            // the evaluation and is disposed before the base download begins.
            using (SubscribeTo(_featureEvaluator))
            {
                IFeatureResult featureResult = _featureEvaluator.Evaluate(Data.FeatureCheckConfiguration);

                var returnedInstallationStatus = FeatureResultToInstallationStatusConvertor.ConvertToInstallationStatus(featureResult);

                OnVerbose($"Feature installer returned status {returnedInstallationStatus}");

                // Only Installed causes a skip. Every other status falls through to the download.
                if (returnedInstallationStatus == Epic.Release.Deployment.InstallationStatus.Installed)
                {
                    OnVerbose($"Feature is installed. Skipping package download.");
                    // The early return gives the base overall result, which reflects the messages
                    // raised so far, and no download takes place.
                    return GetOverallResult();
                }
            }

            return await base.RunInternalAsync(cancellationToken);
        }
    }
}
