using System;
using Epic.Release.ArgumentParsing;
using Epic.Release.Distributed.RunContext;
using Epic.Release.Distributed.RuntimeExecution;
using Epic.Release.IO;

namespace Epic.Release.Distributed.Executers
{
    /// <summary>
    /// The input object for an AgentExecuterFactory.
    /// </summary>
    public class AgentExecuterFactoryInput : IAgentExecuterFactoryInput
    {
        /// <summary>
        /// Creates a new object with the given values.
        /// </summary>
        public AgentExecuterFactoryInput(IParsedArguments arguments, IRunContextControllers runContextControllers, Lazy<IRuntimeExecuters> runtimeExecuters, IExecuterContext executerContext)
        {
            // All four values are required. A null throws here so consumers can use them without
            // further checks.
            Arguments = arguments ?? throw new ArgumentNullException(nameof(arguments));
            RunContextControllers = runContextControllers ?? throw new ArgumentNullException(nameof(runContextControllers));
            // Stored unresolved. Value is first read through RuntimeExecuters, so building this
            // input never constructs the executers.
            _runtimeExecuters = runtimeExecuters ?? throw new ArgumentNullException(nameof(runtimeExecuters));
            ExecuterContext = executerContext ?? throw new ArgumentNullException(nameof(executerContext));
        }

        /// <summary>
        /// The given parsed arguments.
        /// </summary>
        public IParsedArguments Arguments { get; }

        /// <summary>
        /// The RunContextControllers object.
        /// </summary>
        public IRunContextControllers RunContextControllers { get; }

        /// <summary>
        /// Gets an object that allows access to provider executers.
        /// </summary>
        public IRuntimeExecuters RuntimeExecuters => _runtimeExecuters.Value;

        /// <summary>
        /// The ExecuterContext object.
        /// </summary>
        public IExecuterContext ExecuterContext { get; }

        // These are Lazy rather than directly built in the constructor to avoid circular constructor issues.
        private Lazy<IRuntimeExecuters> _runtimeExecuters;
    }
}
