/*
 * Builds a RunExeAction for a local exe, run by a process runner that uses the job's impersonation
 * credential. When the job ignores warnings, the IgnoreWarnings parameter from
 * RunValidationExeHelper is appended to the exe's static arguments before the action is built.
 * Otherwise the configuration is used as given.
 */
using System;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.ActionWorkers;

namespace Epic.Reporting.Analytical.Warehouse.Distributed
{
    /// <summary>
    /// Class for building <see cref="IAsyncObservableOperationWithResult{TDistributedOperationResult}"/> to run a local exe
    /// </summary>
    public class RunCaboodleLocalExeFactory : AsyncObservableOperationBuilderBase<ILocalExeInfo, IDistributedOperationResult>
    {
        private readonly DistributedActionJob _job;

        /// <summary>
        /// Constructor for instantiating this implementation of a <see cref="AsyncObservableOperationBuilderBase{TConfigurationInfo,TDistributedOperationResult}"/>
        /// </summary>
        /// <param name="job">the job that is running this action</param>
        public RunCaboodleLocalExeFactory(DistributedActionJob job)
        {
            // The job must be set at construction because each Build reads its IgnoreWarnings flag
            // and ImpersonationCredential.
            _job = job ?? throw new ArgumentNullException(nameof(job));
        }

        /// <inheritdoc />
        public override IAsyncObservableOperationWithResult<IDistributedOperationResult> Build(ILocalExeInfo configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            if (!_job.IgnoreWarnings)
            {

                return new RunExeAction(new LocalExeFileInfoProvider(configuration),
                    RunExeActionHelper.GetProcessRunner(_job.ImpersonationCredential));
            }

            // A new list seeded from the static arguments with the flag added last, so ["/a"]
            // becomes ["/a", "/IgnoreWarnings"].
            var list = new System.Collections.Generic.List<string>(configuration.StaticCommandArgs)
            {
                RunValidationExeHelper.IgnoreWarningsParameter
            };

            // The extended list goes into a new LocalExeInfo built from the original, so the
            // caller's configuration is not modified here.
            var updatedConfig = new LocalExeInfo(configuration)
            {
                StaticCommandArgs = list
            };
            return new RunExeAction(new LocalExeFileInfoProvider(updatedConfig),
                RunExeActionHelper.GetProcessRunner(_job.ImpersonationCredential));
        }
    }
}
