/*
 * Builds error data for a code worker given an operation of a type it does not recognize, with a
 * fixed InvalidOperationException, id and name, the DeploymentInternal category, and the worker as
 * target.
 */
using System;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionWorkers;

namespace Epic.Release.Distributed
{
    internal class UnexpectedCodeWorkerOperationErrorData : KnowledgebaseErrorData
    {
        public UnexpectedCodeWorkerOperationErrorData(CodeWorker target)
            : base(new InvalidOperationException("The operation ordered by the action was not of a recognized type for this worker. Contact your Epic representative."),
                   "45358",
                   "UnexpectedCodeWorkerOperation",
                   ErrorDataType.DeploymentInternal,
                   target)
        {
        }
    }
}
