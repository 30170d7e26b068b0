using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ClientApi.Clients.Implementation;

namespace Epic.Release.Distributed.ClientApi
{
    /// <summary>
    /// Settable holder for the logger and executer factory.
    /// </summary>
    public class AgentInput : IAgentInput
    {
        public ILogger Logger { get; set; }

        public IAgentExecuterFactory ExecuterFactory { get; set; }

    }
}
