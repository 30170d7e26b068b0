using Epic.Release.Distributed.Executers;

namespace Epic.Release.Distributed
{
    public interface IAgentExecuterFactory
    {
        IExecuter GetExecuter();
    }
}
