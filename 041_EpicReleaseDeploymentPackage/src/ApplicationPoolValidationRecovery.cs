/*
 * Checks an application through its validation and recycles the named application pool only when
 * that check fails, then checks again. ApplicationPoolValidationRecoveryFactory builds the
 * operation from its input. The operation's Execute creates an executor over
 * ApplicationPoolOperations and passes on the executor's messages while it runs. The executor does
 * the check, the recycle and the recheck. Problems end as warnings rather than exceptions: a
 * failed recycle and an application still unhealthy afterward both report through OnWarning and
 * return normally.
 */
using System;
using Epic.Release.Administration.Web;
using Epic.Release.Diagnostics;
using Epic.Release.Security.Signatures.ValidatorFactories;
using Epic.Release.Validation;

namespace Epic.Release.Deployment.Package {
    public class ApplicationPoolValidationRecovery : ObservableOperationBase {
        private readonly ApplicationPoolValidationRecoveryExecutorInput _configuration;

        public ApplicationPoolValidationRecovery(
            ApplicationPoolValidationRecoveryExecutorInput configuration) {
            _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
        }

        public override void Execute() {
            var executor = new ApplicationPoolValidationRecoveryExecutor(
                new ApplicationPoolOperations());

            // The subscription lasts only for the run, so the executor's verbose and warning
            // messages reach this operation's observers while it executes.
            using (SubscribeTo(executor)) {
                executor.Execute(_configuration);
            }
        }
    }

    public class ApplicationPoolValidationRecoveryExecutorInput {
        public string ApplicationPoolName { get; set; }
        public IValidation Validation { get; set; }
    }

    public class ApplicationPoolValidationRecoveryExecutor
        : AutomationObservableBase {
        private readonly IApplicationPoolOperations _applicationPoolOperations;

        public ApplicationPoolValidationRecoveryExecutor(
            IApplicationPoolOperations applicationPoolOperations) {
            _applicationPoolOperations = applicationPoolOperations ?? throw new ArgumentNullException(nameof(applicationPoolOperations));
        }

        public void Execute(ApplicationPoolValidationRecoveryExecutorInput input) {
            // The first check keeps a healthy application from being recycled needlessly, and the
            // validation runs at most twice per Execute.
            if (IsApplicationHealthy(input.Validation)) {
                OnVerbose($"Target application '{input.ApplicationPoolName}' is already healthy. Skipping application pool recycle.");
                return;
            }

            // A false result means Stop or Start threw and a warning has already been raised, so
            // no recheck is done.
            if (!TryRecycleApplicationPool(input.ApplicationPoolName)) {
                return;
            }

            if (IsApplicationHealthy(input.Validation)) {
                OnVerbose($"Target application '{input.ApplicationPoolName}' now healthy.");
                return;
            }

            OnWarning(Knowledgebase.ApplicationUnhealthy(
                this, input.ApplicationPoolName));
        }

        private bool IsApplicationHealthy(IValidation validation) {
            using (SubscribeTo(validation)) {
                // Only ValidationStatus.Valid counts as healthy, and any other status is treated
                // as unhealthy.
                return validation.Validate().Status == ValidationStatus.Valid;
            }
        }

        private bool TryRecycleApplicationPool(string applicationPoolName) {
            try {
                using (SubscribeTo(_applicationPoolOperations)) {
                    // Stop runs before Start, with Force false; an exception from either call
                    // skips the rest and lands in the catch below.
                    _applicationPoolOperations.Stop(
                        new [] { applicationPoolName },
                        false /* Force */);

                    _applicationPoolOperations.Start(
                        new[] { applicationPoolName });
                }
            } catch (Exception ex) {
                OnWarning(Knowledgebase.FailedToRecycle(
                    _applicationPoolOperations, applicationPoolName, ex));
                return false;
            }

            return true;
        }
    }

    public class ApplicationPoolValidationRecoveryFactory
        : ObservableOperationFactoryBase<ApplicationPoolValidationRecoveryExecutorInput> {
        protected override IObservableOperation Create(
            ApplicationPoolValidationRecoveryExecutorInput configuration) {
            return new ApplicationPoolValidationRecovery(configuration);
        }
    }
}
