/*
 * Provides a machine-wide semaphore with a fixed base name, a ten-second timeout and an access
 * rule for everyone. It serializes changes to the installation. GetLockAsync builds one and
 * returns the disposable handle that ObtainAsync produces.
 */
using Epic.Release.Threading.Global;
using System;
using System.Collections.Generic;
using System.Security.AccessControl;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.Install;

public class AlterInstallSemaphore : GlobalSemaphoreMutexBase
{
    private const string BaseName = "Epic.Distributed.AgentAlterInstallSemaphore";
    private const int TimeoutMilliseconds = 10_000; // Ten seconds

    public AlterInstallSemaphore() : base(CreateInput())
    {
    }

    private static GlobalSynchronizerInput<SemaphoreAccessRule> CreateInput()
    {
        return new GlobalSynchronizerInput<SemaphoreAccessRule>
        {
            AddAccessRules = new List<SemaphoreAccessRule>
            {
                EveryoneAccessRule
            },
            BaseName = BaseName,
            TimeoutMilliseconds = TimeoutMilliseconds
        };
    }

    public static Task<IDisposable> GetLockAsync()
    {
        // Each call creates a fresh synchronizer over the same global base name, so separate
        // callers contend for one shared lock.
        IGlobalSynchronizer alterInstallSemaphore = new AlterInstallSemaphore();
        return IGlobalSynchronizerHelper.ObtainAsync(alterInstallSemaphore);
    }
}
