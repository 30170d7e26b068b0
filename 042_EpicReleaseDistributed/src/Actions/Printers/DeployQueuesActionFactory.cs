/*
 * Builds a DeployQueuesAction for each input; a null input makes the action's constructor throw
 * ArgumentNullException.
 */
using Epic.Release.Administration.Printing;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Actions.Printers
{
    public class DeployQueuesActionFactory : AsyncObservableOperationBuilderBase<DeployQueuesExecutorInput>
    {
        public override IAsyncObservableOperation Build(DeployQueuesExecutorInput input)
        {
            return new DeployQueuesAction(input);
        }
    }
}
