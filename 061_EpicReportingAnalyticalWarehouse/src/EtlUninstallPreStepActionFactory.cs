/*
 * Builds the ETL uninstall pre-step action for a job. When the job's IgnoreWarnings flag is set,
 * it first rebuilds the input so the validation exe also receives /IgnoreWarnings. The rebuilt
 * input reuses the six other settings of the original unchanged. Both branches build the action
 * through its two-argument constructor, so its helpers come from the stored job.
 */
using System;
using System.Collections.Generic;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;

namespace Epic.Reporting.Analytical.Warehouse.Distributed
{
    /// <summary>
    /// The factory for <see cref="EtlUninstallPreStepAction"/>.
    /// </summary>
    public class EtlUninstallPreStepActionFactory : AsyncObservableOperationBuilderBase<IEtlUninstallPreStepActionInput,
        IDistributedOperationResult>
    {
        /// <summary>
        /// IgnoreWarnings is read from this job on every Build call, not once at construction.
        /// </summary>
        private readonly DistributedActionJob _job;

        /// <summary>
        /// Constructs a new <see cref="EtlUninstallPreStepActionFactory"/> with the given job.
        /// </summary>
        /// <param name="job">The distributed action job for the operation.</param>
        public EtlUninstallPreStepActionFactory(DistributedActionJob job)
        {
            // The job is required here, although the action's own constructors accept a null job.
            _job = job ?? throw new ArgumentNullException(nameof(job));
        }

        /// <inheritdoc />
        public override IAsyncObservableOperationWithResult<IDistributedOperationResult> Build(
            IEtlUninstallPreStepActionInput configuration)
        {
            // StaticCommandArgs is copied into a new list, so the caller's input is not modified,
            // and it must not be null because the List constructor throws on null. Example:
            // ["/Check"] becomes ["/Check", "/IgnoreWarnings"], and an entry that is already
            // present is added again.
            if (_job.IgnoreWarnings)
            {
                // modify the exe info with /IgnoreWarnings
                var newStaticCommandArgs = new List<string>(configuration.ValidationExeInfo.StaticCommandArgs)
                {
                    "/IgnoreWarnings"
                };

                // Only StaticCommandArgs is new; DynamicCommandArgs, FileName, FilePath,
                // StatusCodeToStatusMapping and SuccessStatusCodes are assigned from the original.
                var newValidationExeInfo = new LocalExeInfo
                {
                    DynamicCommandArgs = configuration.ValidationExeInfo.DynamicCommandArgs,
                    FileName = configuration.ValidationExeInfo.FileName,
                    FilePath = configuration.ValidationExeInfo.FilePath,
                    StaticCommandArgs = newStaticCommandArgs,
                    StatusCodeToStatusMapping = configuration.ValidationExeInfo.StatusCodeToStatusMapping,
                    SuccessStatusCodes = configuration.ValidationExeInfo.SuccessStatusCodes
                };

                // make a new input with the updated exe info
                var newInput = new EtlUninstallPreStepActionInput(newValidationExeInfo,
                    configuration.StartInstallExeInfo,
                    configuration.ServiceExeInfo,
                    configuration.ServiceUninstallInfo,
                    configuration.InstallerExeInfo,
                    configuration.DmcsExeInfo,
                    configuration.EndInstallExeInfo);

                // The arguments are passed by position, matching the input constructor's parameter
                // order.
                return new EtlUninstallPreStepAction(newInput, _job);
            }

            // Without the flag, the same configuration object reaches the action.
            return new EtlUninstallPreStepAction(configuration, _job);
        }
    }
}
