using System.Collections.Generic;
using System.Security.AccessControl;
using System.Security.Principal;
using Epic.Release.Threading.Global;

namespace Epic.Release.Distributed.AppSync.Threading
{
    /// <summary>
    /// Mutex to ensure mutually exclusive access to writing agent details to the registry
    /// </summary>
    public class AgentApiMutex : GlobalMutexBase
    {
        /// <summary>
        /// Same value as the private timeout; only the private constant is used by the
        /// parameterless constructor.
        /// </summary>
        public const int DefaultTimeoutMilliseconds = 30000;
        private const int TimeoutMilliseconds = 30 * 1000;
        /// <summary>
        /// The mutex name must match the agent's so both serialize writes to the force-update list.
        /// </summary>
        private const string BaseName = "Epic.Distributed.ForceAppUpdateList";

        /// <summary>Initializes a new instance of the <see cref="AgentApiMutex" /> class.</summary>
        public AgentApiMutex() : this(TimeoutMilliseconds)
        {
        }

        /// <overloads>
        ///   <summary>Initializes a new instance of the <see cref="AgentApiMutex" /> class.</summary>
        /// </overloads>
        /// <param name="timeoutMillisecs">Maximum time to wait for the sync mechanism.</param>
        public AgentApiMutex(int timeoutMillisecs) : base(new GlobalSynchronizerInput<MutexAccessRule>
        {
            AddAccessRules = new List<MutexAccessRule>
            {
                EveryoneAccessRule
            },
            BaseName = BaseName,
            TimeoutMilliseconds = timeoutMillisecs
        })
        {
        }

        /// <summary>
        /// The returned handle holds the lock; disposing it releases it, so callers must wrap it in
        /// using.
        /// </summary>
        public static System.IDisposable GetLock()
        {
            IGlobalSynchronizerThreadAffine sync = new AgentApiMutex();
            return sync.Obtain();
        }

        /// <summary>
        /// Same as GetLock, but waits at most the given milliseconds before failing.
        /// </summary>
        public static System.IDisposable GetLock(int timeoutMillisecs)
        {
            IGlobalSynchronizerThreadAffine sync = new AgentApiMutex(timeoutMillisecs);
            return sync.Obtain();
        }
    }
}
