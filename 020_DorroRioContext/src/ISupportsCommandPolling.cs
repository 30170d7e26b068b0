using DorroRio.Communication;

namespace DorroRio.Context
{
    /// <summary>
    /// Interface that will allow classes to hook into all the Polling and add op commands as necessary
    /// </summary>
    public interface ISupportsCommandPolling
    {
        /// <summary>
        /// Called on each tick; implementers register commands through pollOptions instead of
        /// running them here.
        /// </summary>
        void OnPoll(Connection pooledConnection, PollOptions pollOptions);
    }
}
