/*
 * Holds the logger and executer factory an agent is given, both settable.
 */
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.ClientApi
{
    public class AgentInput : IAgentInput
    {
        public ILogger Logger { get; set; }

        public IAgentExecuterFactory ExecuterFactory { get; set; }

    }
}
