/*
 * Builds ExtractZip actions, passing the job's id when a job was given.
 */
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;

namespace Epic.Release.Distributed.Actions.IO
{
    /// <summary>
    /// Factory for the <see cref="ExtractZip"/> action.
    /// </summary>
    public class ExtractZipFactory : AsyncObservableOperationBuilderBase<ExtractZipModel, IDistributedOperationResult>
    {
        private readonly DistributedActionJob _job;

        public ExtractZipFactory(DistributedActionJob job)
        {
            _job = job;
        }

        /// <summary>
        /// The parameterless form passes a null job, so built actions receive a null job id for any
        /// re-download.
        /// </summary>
        public ExtractZipFactory() : this(default) { }

        /// <inheritdoc/>
        public override IAsyncObservableOperationWithResult<IDistributedOperationResult> Build(ExtractZipModel configuration) => new ExtractZip(configuration, _job?.Id);
    }
}
