using Epic.Release.ArgumentParsing;
using Epic.Release.Distributed.RunContext;
using Epic.Release.Distributed.RuntimeExecution;

namespace Epic.Release.Distributed.Executers
{
    /// <summary>
    /// A class that provides all the services the is required to create agent executers.
    /// </summary>
    public interface IAgentExecuterFactoryInput
    {
        /// <summary>
        /// Gets the parsed arguments.
        /// </summary>
        /// <value>
        /// The parsed arguments.
        /// </value>
        IParsedArguments Arguments { get; }

        /// <summary>
        /// Gets the run context controllers.
        /// </summary>
        /// <value>
        /// The run context controllers.
        /// </value>
        IRunContextControllers RunContextControllers { get; }

        /// <summary>
        /// Gets the runtime executers used to delegate runtime execution.
        /// </summary>
        /// <value>
        /// The runtime executers.
        /// </value>
        IRuntimeExecuters RuntimeExecuters { get; }

        /// <summary>
        /// Gets the executer context, use to request cancellation and track execution status.
        /// </summary>
        /// <value>
        /// The executer context.
        /// </value>
        IExecuterContext ExecuterContext { get; }
    }
}
