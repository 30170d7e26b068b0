/*
 * Runs the validation executable for the console uninstall pre-step and, depending on its result,
 * either stops early or hands the input to the helper that runs the console uninstall actions. The
 * action ends early when validation returns no success status code, when the result asks to skip
 * the remaining actions, or when it already carries a status. Only when none of these hold does
 * RunConsoleActionsAsync run, and its result becomes the action's result. The convenience
 * constructors build the validation helper from the job's impersonation credential and the action
 * helper from the job; the job itself is not null-checked here.
 */
using System;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;

namespace Epic.Reporting.Analytical.Warehouse.Distributed
{
    /// <summary>
    /// An action which handles uninstalling Caboodle Console.
    /// </summary>
    public class ConsoleUninstallPreStepAction : AsyncObservableOperationBase<IDistributedOperationResult>
    {
        /// <summary>
        /// Describes the validation exe and the console exe; only ValidationExeInfo is read
        /// directly here, and the whole input goes to the action helper.
        /// </summary>
        private readonly IConsoleUninstallPreStepActionInput _input;
        private readonly IRunValidationExeHelper _validationExeHelper;
        private readonly IUninstallPreStepActionHelper _actionHelper;
        private readonly ILocalExeFileInfoProviderFactory _localExeFileInfoProviderFactory;

        /// <summary>
        /// See <see cref="ConsoleUninstallPreStepAction"/>.
        /// </summary>
        public ConsoleUninstallPreStepAction(
            IConsoleUninstallPreStepActionInput input,
            DistributedActionJob job)
            : this(input,
                new LocalExeFileInfoProviderFactory(),
                job)
        {
        }

        /// <summary>
        /// See <see cref="ConsoleUninstallPreStepAction"/>.
        /// </summary>
        public ConsoleUninstallPreStepAction(
            IConsoleUninstallPreStepActionInput input,
            ILocalExeFileInfoProviderFactory localExeFileInfoProviderFactory,
            DistributedActionJob job)
            : this(input,
                new RunValidationExeHelper(job?.ImpersonationCredential),
                new UninstallPreStepActionHelper(job),
                localExeFileInfoProviderFactory)
        {
        }

        /// <summary>
        /// See <see cref="ConsoleUninstallPreStepAction"/>.
        /// </summary>
        public ConsoleUninstallPreStepAction(
            IConsoleUninstallPreStepActionInput input,
            IRunValidationExeHelper validationExeHelper,
            IUninstallPreStepActionHelper actionHelper,
            ILocalExeFileInfoProviderFactory localExeFileInfoProviderFactory)
        {
            // Every dependency is required; a null argument throws ArgumentNullException before
            // any field is used.
            _input = input ?? throw new ArgumentNullException(nameof(input));
            _validationExeHelper = validationExeHelper ?? throw new ArgumentNullException(nameof(validationExeHelper));
            _actionHelper = actionHelper ?? throw new ArgumentNullException(nameof(actionHelper));
            _localExeFileInfoProviderFactory = localExeFileInfoProviderFactory ?? throw new ArgumentNullException(nameof(localExeFileInfoProviderFactory));
        }

        /// <inheritdoc />
        public override async Task<IDistributedOperationResult> ExecuteAsync()
        {
            // The validation helper is observed only for the duration of this block, because the
            // subscription is disposed when the block ends.
            using (SubscribeTo(_validationExeHelper))
            {
                // The factory turns ValidationExeInfo into the file info provider the helper runs.
                // Example: a result with SuccessStatusCode 0, ActionStatus null and
                // ShouldSkipOtherActions false passes both checks below and continues to the
                // console actions.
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
                    // Status is copied from validation, so a skip request without an ActionStatus
                    // returns a result whose Status is null.
                    return new DistributedOperationResult
                    {
                        Status = validationResult.ActionStatus
                    };
                }
            }

            // This subscription starts only after the validation subscription has been disposed,
            // so the two helpers are never observed at the same time.
            using (SubscribeTo(_actionHelper))
            {
                return await _actionHelper.RunConsoleActionsAsync(_input);
            }
        }
    }
}
