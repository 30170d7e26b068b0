using System;
using System.Collections.Generic;
using System.Security.AccessControl;
using Epic.Release.Threading.Global;

namespace Epic.Release.Distributed.AgentInvoker.Threading
{
    /// <summary>
    /// Mutex used to protect the GLOBAL registry key from being accessed simultaneously by different entities.
    /// 1)  The different instances of AgentInvoker could run simultaneously, so this protects the registry key 
    /// from two different invorcation instances setting the key simultaneously.
    /// 2)  Another entity, usually Satellite, checks the value based on what application is being launched, within a 
    /// time-based poll in order to determine when to close itself. This entity also waits on this mutex before accessing
    /// the registry key in order to read it.
    /// </summary>
    internal class CloseAgentInvokerMutex : GlobalMutexBase
    {
        /// <summary>
        /// Default wait for obtaining the mutex; the behaviour on timeout is decided by
        /// GlobalMutexBase.
        /// </summary>
        private const int ThirtySecondsInMS = 30000;

        /// <summary>
        /// Fully unique, base name for the mutex.  Do not deviate from this.
        /// </summary>
        private const string BaseName = "Epic.Distributed.CloseAgentInvoker";

        public CloseAgentInvokerMutex() : this(ThirtySecondsInMS)
        {
        }
        
        public CloseAgentInvokerMutex(int timeoutMillisecs)
            : base(new GlobalSynchronizerInput<MutexAccessRule>
            {
                AddAccessRules = new List<MutexAccessRule>
                {
                    GlobalMutexBase.EveryoneAccessRule
                },
                BaseName = BaseName,
                TimeoutMilliseconds = timeoutMillisecs
            })
        {
        }

        /// <summary>
        /// A new mutex wrapper is created on every call. Dispose the returned handle to release the
        /// lock, and do so on the same thread, as the thread-affine type requires.
        /// </summary>
        public static IDisposable GetLock()
        {
            IGlobalSynchronizerThreadAffine globalMutex = new CloseAgentInvokerMutex();
            return globalMutex.Obtain();
        }
    }
}
