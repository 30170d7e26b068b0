using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed
{
    public interface IAgentInput
    {
        ILogger Logger { get; }

        IAgentExecuterFactory ExecuterFactory { get; }
    }
}
