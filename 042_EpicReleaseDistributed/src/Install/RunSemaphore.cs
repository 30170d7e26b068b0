/*
 * A machine-wide named semaphore, open to everyone with a five-second timeout, that is held while
 * the agent runs. Before it is taken, the alter-install semaphore is checked, so a run is refused
 * while an install, upgrade or uninstall holds that lock.
 */
using Epic.Release.Threading.Global;
using System;
using System.Collections.Generic;
using System.Security.AccessControl;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.Install
{
    /// <summary>
    /// Locked when install or upgrade is occurring.
    /// </summary>
    internal class RunSemaphore : GlobalSemaphoreMutexBase
    {
        private const string BaseName = "Epic.Distributed.AgentRunSemaphore";
        private const int TimeoutMilliseconds = 5000;

        public RunSemaphore()
            : base(new GlobalSynchronizerInput<SemaphoreAccessRule>
                   {
                       AddAccessRules = new List<SemaphoreAccessRule> { EveryoneAccessRule },
                       BaseName = BaseName,
                       TimeoutMilliseconds = TimeoutMilliseconds
                   })
        { }

        /// <summary>
        /// The alter-install semaphore is only queried and then disposed, never held.
        /// </summary>
        protected override async Task BeforeObtainAsync()
        {
            using (IGlobalSynchronizer sync = new AlterInstallSemaphore())
            {
                var isLocked = await sync.IsAvailableAsync();
                // isLocked holds the availability result: false means the alter-install lock is
                // unavailable.
                if (!isLocked)
                {
                    throw new ObtainSynchronizerException("Cannot run: The agent is currently being installed, upgraded, or uninstalled.");
                }
            }
        }

        /// <summary>
        /// Obtains a ticket to the run semaphore.
        /// </summary>
        /// <returns>An IDisposable instance that when disposed will release the Semaphore.</returns>
        public static Task<IDisposable> GetLockAsync()
        {
            // The caller must dispose the returned object to release the semaphore.
            IGlobalSynchronizer synchronizer = new RunSemaphore();
            return synchronizer.ObtainAsync();
        }
    }
}
