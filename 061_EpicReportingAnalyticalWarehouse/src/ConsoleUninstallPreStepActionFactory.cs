using System;
using System.Collections.Generic;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;

namespace Epic.Reporting.Analytical.Warehouse.Distributed
{
    /// <summary>
    /// The factory for the action which handles uninstalling Caboodle Console.
    /// </summary>
    public class ConsoleUninstallPreStepActionFactory : AsyncObservableOperationBuilderBase<IConsoleUninstallPreStepActionInput,
        IDistributedOperationResult>
    {
        private readonly DistributedActionJob _job;

        /// <summary>
        /// Constructs a new <see cref="ConsoleUninstallPreStepActionFactory"/> with the given job.
        /// </summary>
        /// <param name="job">The distributed action job for the operation.</param>
        public ConsoleUninstallPreStepActionFactory(DistributedActionJob job)
        {
            // The job is required because Build reads IgnoreWarnings and hands the job to every
            // action it creates.
            _job = job ?? throw new ArgumentNullException(nameof(job));
        }

        /// <inheritdoc />
        public override IAsyncObservableOperationWithResult<IDistributedOperationResult> Build(
            IConsoleUninstallPreStepActionInput configuration)
        {
            // With IgnoreWarnings set, a copy of the validation exe info gets the extra argument.
            // The configuration passed in is left untouched.
            if (_job.IgnoreWarnings)
            {
                // modify the exe info with /IgnoreWarnings
                var newStaticCommandArgs = new List<string>(configuration.ValidationExeInfo.StaticCommandArgs)
                {
                    "/IgnoreWarnings"
                };

                // Every other field is carried over from the original exe info. A field added to
                // LocalExeInfo must be copied here too, or it is dropped.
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
                var newInput = new ConsoleUninstallPreStepActionInput(newValidationExeInfo,
                    configuration.ConsoleExeInfo,
                    configuration.IisApplicationInstallerSettings);

                return new ConsoleUninstallPreStepAction(newInput, _job);
            }

            // Without IgnoreWarnings, the configuration is used unchanged.
            return new ConsoleUninstallPreStepAction(configuration, _job);
        }
    }
}
