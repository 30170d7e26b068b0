using Epic.Release.Data;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using System;
using System.Collections.Generic;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// Provides context to an <see cref="ICodeAction"/> based on its build context
    /// requirements.
    /// </summary>
    internal class CodeActionBuildContextProvider : IBuildContextProvider
    {
        private readonly DistributedActionJob _job;
        private readonly IDistributedActionWorkerContext _distributedActionWorkerContext;
        private readonly CodeActionContextRequirements _contextRequirements;

        /// <summary>
        /// Constructs a new <see cref="CodeActionBuildContextProvider"/>
        /// </summary>
        /// <param name="job">Distributed Action Job to base context on</param>
        /// <param name="distributedActionWorkerContext">Distributed action worker context for the calling action</param>
        /// <param name="contextRequirements">Describes which context objects to return.</param>
        public CodeActionBuildContextProvider(DistributedActionJob job,
                                              IDistributedActionWorkerContext distributedActionWorkerContext,
                                              CodeActionContextRequirements contextRequirements)
        {
            _job = job ?? throw new ArgumentNullException(nameof(job));
            _distributedActionWorkerContext = distributedActionWorkerContext ?? throw new ArgumentNullException(nameof(distributedActionWorkerContext));
            _contextRequirements = contextRequirements;
        }

        /// <summary>
        /// Provides <see cref="DistributedActionJob"/> and <see cref="IDistributedActionWorkerContext"/> based on
        /// contextRequirements given in constructor.
        /// </summary>
        /// <returns><see cref="DistributedActionJob"/> and/or <see cref="IDistributedActionWorkerContext"/> if specified</returns>
        public object[] GetContext()
        {
            // With no flags set, the shared empty array from Array.Empty is returned and no list
            // is allocated.
            if (_contextRequirements == CodeActionContextRequirements.None)
            {
                return Array.Empty<object>();
            }

            // Objects go in a fixed order: job, then worker context, then the boxed downtime flag.
            // For example, requesting DistributedActionJob and IsDowntimeTolerant gives [job,
            // true] or [job, false].
            List<object> contextObjects= new List<object>();

            if (_contextRequirements.HasFlag(CodeActionContextRequirements.DistributedActionJob))
            {
                contextObjects.Add(_job);
            }

            if (_contextRequirements.HasFlag(CodeActionContextRequirements.DistributedActionWorkerContext))
            {
                contextObjects.Add(_distributedActionWorkerContext);
            }

            if (_contextRequirements.HasFlag(CodeActionContextRequirements.IsDowntimeTolerant))
            {
                // The flag is added as a boxed bool value, not as the job object.
                contextObjects.Add(_job.IsDowntimeTolerant);
            }

            return contextObjects.ToArray();
        }
    }
}
