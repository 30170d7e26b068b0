/*
 * A machine-wide named mutex that serialises the proxy's registry reads. GetLock builds a new
 * instance with a 5000 ms timeout each time and returns what Obtain yields, which the caller
 * disposes to release. Every instance shares one name, so the locking spans processes.
 */
using System.Collections.Generic;
using System.Security.AccessControl;
using Epic.Release.Threading.Global;

namespace Epic.Release.Distributed.AppSync.Threading
{
    /// <summary>
    /// Mutex to ensure mutually exclusive access to the registry
    /// </summary>
    public class RegistryMutex : GlobalMutexBase
    {
        private const string BaseName = "Epic.Distributed.Registry";
        public RegistryMutex()
            : base(new GlobalSynchronizerInput<MutexAccessRule>
            {
                AddAccessRules = new List<MutexAccessRule>
                {
                    EveryoneAccessRule
                },
                BaseName = BaseName,
                TimeoutMilliseconds = 5000
            })
        {
        }

        public static System.IDisposable GetLock()
        {
            IGlobalSynchronizerThreadAffine sync = new RegistryMutex();
            return sync.Obtain();
        }
    }
}
