/*
 * Uninstall pre-step for a host without the console installed. It runs the validation executable,
 * then the ETL actions, and then possibly the end-install actions. Validation ends the action
 * early when it returns no success status code, asks to skip the remaining actions, or already
 * carries a status. Otherwise RunEtlActionsAsync runs. Its result is returned as-is when its
 * Status is null; any non-null Status leads on to RunEndInstallActionsAsync, whose result replaces
 * it. Both helpers are built from the job unless they are injected through the four-argument
 * constructor.
 */
using System;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;

namespace Epic.Reporting.Analytical.Warehouse.Distributed
{
    /// <summary>
    /// Action defining actions necessary to uninstall Caboodle without Caboodle Console installed on the host.
    /// </summary>
    public class EtlUninstallPreStepAction : AsyncObservableOperationBase<IDistributedOperationResult>
    {
        /// <summary>
        /// Only ValidationExeInfo is read directly; the whole input is handed to the ETL and
        /// end-install helper calls.
        /// </summary>
        private readonly IEtlUninstallPreStepActionInput _input;
        private readonly IRunValidationExeHelper _validationExeHelper;
        private readonly IUninstallPreStepActionHelper _actionHelper;
        private readonly ILocalExeFileInfoProviderFactory _localExeFileInfoProviderFactory;

        /// <summary>
        /// See <see cref="EtlUninstallPreStepAction"/>.
        /// </summary>
        public EtlUninstallPreStepAction(
            IEtlUninstallPreStepActionInput input,
            DistributedActionJob job)
            : this(input,
                new LocalExeFileInfoProviderFactory(),
                job)
        {
        }

        /// <summary>
        /// See <see cref="EtlUninstallPreStepAction"/>.
        /// </summary>
        public EtlUninstallPreStepAction(
            IEtlUninstallPreStepActionInput input,
            ILocalExeFileInfoProviderFactory localExeFileInfoProviderFactory,
            DistributedActionJob job)
            : this(input,
                new RunValidationExeHelper(job?.ImpersonationCredential),
                new UninstallPreStepActionHelper(job),
                localExeFileInfoProviderFactory)
        {
        }

        /// <summary>
        /// See <see cref="EtlUninstallPreStepAction"/>.
        /// </summary>
        public EtlUninstallPreStepAction(
            IEtlUninstallPreStepActionInput input,
            IRunValidationExeHelper validationExeHelper,
            IUninstallPreStepActionHelper actionHelper,
            ILocalExeFileInfoProviderFactory localExeFileInfoProviderFactory)
        {
            // Each dependency is required; a null argument throws ArgumentNullException.
            _input = input ?? throw new ArgumentNullException(nameof(input));
            _validationExeHelper = validationExeHelper ?? throw new ArgumentNullException(nameof(validationExeHelper));
            _actionHelper = actionHelper ?? throw new ArgumentNullException(nameof(actionHelper));
            _localExeFileInfoProviderFactory = localExeFileInfoProviderFactory ?? throw new ArgumentNullException(nameof(localExeFileInfoProviderFactory));
        }

        /// <inheritdoc />
        public override async Task<IDistributedOperationResult> ExecuteAsync()
        {
            // The subscription is disposed when this block ends, so validation helper events are
            // observed only while validation runs.
            using (SubscribeTo(_validationExeHelper))
            {
                // Example: a result with SuccessStatusCode 0, ShouldSkipOtherActions false and
                // ActionStatus null continues to the ETL actions.
                CaboodleExeResult validationResult =
                    await _validationExeHelper.RunValidationExeAsync(
                        _localExeFileInfoProviderFactory.Build(_input.ValidationExeInfo));

                // do nothing if validation failed
                if (validationResult.SuccessStatusCode == null)
                {
                    // The returned result has no Status set.
                    return new DistributedOperationResult();
                }

                // stop action if we either should skip other actions or have a needed result
                if (validationResult.ShouldSkipOtherActions ||
                    validationResult.ActionStatus != null)
                {
                    // A skip request without an ActionStatus returns a null Status; unlike the
                    // console variant, nothing is logged here.
                    return new DistributedOperationResult
                    {
                        Status = validationResult.ActionStatus
                    };
                }
            }

            using (SubscribeTo(_actionHelper))
            {
                IDistributedOperationResult etlResult = await _actionHelper.RunEtlActionsAsync(_input);

                // Example: an ETL result with a null Status is returned directly and the
                // end-install actions never run; any non-null Status discards that result in
                // favour of the end-install result.
                if (etlResult.Status == null)
                {
                    return etlResult;
                }
                
                return await _actionHelper.RunEndInstallActionsAsync(_input);
            }
        }
    }
}
