/*
 * Uninstall pre-step for a host that has the console installed. It runs the validation executable,
 * then the ETL and console actions, and then possibly the end-install actions. Validation ends the
 * action early when it returns no success status code, asks to skip the remaining actions, or
 * already carries a status. Otherwise RunEtlConsoleActionsAsync runs. Its result is returned as-is
 * when its Status is null; any non-null Status leads on to RunEndInstallActionsAsync, whose result
 * replaces it. Both helpers are built from the job unless they are injected through the
 * four-argument constructor.
 */
using System;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;

namespace Epic.Reporting.Analytical.Warehouse.Distributed
{
    /// <summary>
    /// Action defining actions necessary to uninstall Caboodle with Caboodle Console installed on the host.
    /// </summary>
    public class EtlConsoleUninstallPreStepAction : AsyncObservableOperationBase<IDistributedOperationResult>
    {
        /// <summary>
        /// Carries the validation, ETL, console and IIS settings; only ValidationExeInfo is read
        /// directly, and the whole input is handed to both helper calls.
        /// </summary>
        private readonly IEtlConsoleUninstallPreStepActionInput _input;
        private readonly IRunValidationExeHelper _validationExeHelper;
        private readonly IUninstallPreStepActionHelper _actionHelper;
        private readonly ILocalExeFileInfoProviderFactory _localExeFileInfoProviderFactory;

        /// <summary>
        /// See <see cref="EtlConsoleUninstallPreStepAction"/>.
        /// </summary>
        public EtlConsoleUninstallPreStepAction(
            IEtlConsoleUninstallPreStepActionInput input,
            DistributedActionJob job)
            : this(input,
                new LocalExeFileInfoProviderFactory(),
                job)
        {
        }

        /// <summary>
        /// See <see cref="EtlConsoleUninstallPreStepAction"/>.
        /// </summary>
        public EtlConsoleUninstallPreStepAction(
            IEtlConsoleUninstallPreStepActionInput input,
            ILocalExeFileInfoProviderFactory localExeFileInfoProviderFactory,
            DistributedActionJob job)
            : this(input,
                new RunValidationExeHelper(job?.ImpersonationCredential),
                new UninstallPreStepActionHelper(job),
                localExeFileInfoProviderFactory)
        {
        }

        /// <summary>
        /// See <see cref="EtlConsoleUninstallPreStepAction"/>.
        /// </summary>
        public EtlConsoleUninstallPreStepAction(
            IEtlConsoleUninstallPreStepActionInput input,
            IRunValidationExeHelper validationExeHelper,
            IUninstallPreStepActionHelper actionHelper,
            ILocalExeFileInfoProviderFactory localExeFileInfoProviderFactory)
        {
            // A null dependency throws ArgumentNullException here, so ExecuteAsync can use every
            // field without checks.
            _input = input ?? throw new ArgumentNullException(nameof(input));
            _validationExeHelper = validationExeHelper ?? throw new ArgumentNullException(nameof(validationExeHelper));
            _actionHelper = actionHelper ?? throw new ArgumentNullException(nameof(actionHelper));
            _localExeFileInfoProviderFactory = localExeFileInfoProviderFactory ?? throw new ArgumentNullException(nameof(localExeFileInfoProviderFactory));
        }

        /// <inheritdoc />
        public override async Task<IDistributedOperationResult> ExecuteAsync()
        {
            // Events from the validation helper are observed only inside this block, because the
            // subscription is disposed when the block is left.
            using (SubscribeTo(_validationExeHelper))
            {
                // Example: a result with SuccessStatusCode 0, ShouldSkipOtherActions false and
                // ActionStatus null passes both checks below and goes on to the ETL and console
                // actions.
                CaboodleExeResult validationResult =
                    await _validationExeHelper.RunValidationExeAsync(
                        _localExeFileInfoProviderFactory.Build(_input.ValidationExeInfo));

                // do nothing if validation failed
                if (validationResult.SuccessStatusCode == null)
                {
                    // The returned result carries no Status.
                    return new DistributedOperationResult();
                }

                // stop action if we either should skip other actions or have a needed result
                if (validationResult.ShouldSkipOtherActions ||
                    validationResult.ActionStatus != null)
                {
                    // The debug message is written only for a skip request; a result that ends the
                    // action only because ActionStatus is set logs nothing.
                    if (validationResult.ShouldSkipOtherActions)
                    {
                        OnDebug("Validation indicated that the deployment either doesn't exist or it is already undeployed.");
                    }
                    // When the action is skipped and no ActionStatus was given, the returned
                    // Status is null.
                    return new DistributedOperationResult
                    {
                        Status = validationResult.ActionStatus
                    };
                }
            }

            using (SubscribeTo(_actionHelper))
            {
                IDistributedOperationResult etlResult = await _actionHelper.RunEtlConsoleActionsAsync(_input);

                // Example: an ETL result with a null Status is returned directly and the
                // end-install actions never run; with any non-null Status that result is discarded
                // and only the end-install result is returned.
                if (etlResult.Status == null)
                {
                    return etlResult;
                }
                
                // The same input object goes to the end-install step, which still runs inside the
                // action helper subscription.
                return await _actionHelper.RunEndInstallActionsAsync(_input);
            }
        }
    }
}
