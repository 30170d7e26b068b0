using System;
using System.Collections.Generic;
using Epic.Release.Diagnostics;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Represents an operation to be done on an application pool, and manages state and retry for executing and observing that operation.
    /// </summary>
    internal abstract class ApplicationPoolOperationRetryRunner : AutomationObservableBase
    {
        /// <summary>
        /// Wait schedule per pool: attempt 1 runs at once, attempt 2 waits 5 s, attempts 3 to 7
        /// wait 30 s each. Worst case is 5 + 5 × 30 = 155 s of sleeping per pool.
        /// </summary>
        private const int RetryAppPoolOperationsEarlyAttemptsWaitMilliseconds = 5_000;
        private const int RetryAppPoolOperationsLaterAttemptWaitMilliseconds = 30_000;
        private const int RetryAppPoolOperationsLastEarlyAttemptNumber = 2;
        private const int DefaultRetryAppPoolOperationsMaxRetries = 7;

        private readonly IReadOnlyCollection<string> _appPoolNames;
        private readonly bool _ignoreMissingApplicationPools;
        private readonly bool _warningOnFailure;
        private readonly Func<IServerManagerAdapter> _serverManagerAdapterFactory;
        private readonly ISleep _sleepProxy;

        /// <summary>
        /// String that represents the operation in past tense.
        /// </summary>
        protected abstract string OperationName { get; }

        /// <summary>
        /// String that represents the operation in present tense.
        /// </summary>
        protected abstract string OperationNamePresent { get; }
        
        /// <summary>
        /// This function defines the preferred state of the appPool after the OperationAction. This is the check after the intial waiting state is achieved unless overridden.
        /// </summary>
        protected abstract bool IsAppPoolInCorrectState(ObjectState appPoolState);

        /// <summary>
        /// This is the operation done on an application pool
        /// </summary>
        protected abstract void ApplicationPoolOperation(IApplicationPoolAdapter applicationPoolAdapter, ObjectState currentAppPoolState);
        
        /// <summary>
        /// Returns the ErrorData object with appropriate description and recommendations.
        /// </summary>
        internal abstract ErrorData GetErrorWhenOperationFails(string appPoolName);

        /// <summary>
        /// All reference arguments must be non-null. Sleeping goes through sleepProxy so the delays
        /// can be replaced.
        /// </summary>
        internal ApplicationPoolOperationRetryRunner(IReadOnlyCollection<string> appPoolNames, bool ignoreMissingApplicationPools, bool warningOnFailure, Func<IServerManagerAdapter> serverManagerAdapterFactory, ISleep sleepProxy)
        {
            _appPoolNames = appPoolNames ?? throw new ArgumentNullException(nameof(appPoolNames));

            _ignoreMissingApplicationPools = ignoreMissingApplicationPools;
            _warningOnFailure = warningOnFailure;
            _serverManagerAdapterFactory = serverManagerAdapterFactory ?? throw new ArgumentNullException(nameof(serverManagerAdapterFactory));
            _sleepProxy = sleepProxy ?? throw new ArgumentNullException(nameof(sleepProxy));
        }
        
        /// <summary>
        /// Runs the operation on each application pool.  Returns a object with success and failure lists.
        /// </summary>
        public ApplicationPoolOperationResults Run()
        {
            List<string> appPoolOperationSuccessful = new List<string>();
            List<string> appPoolOperationFailed = new List<string>();

            // One server manager serves every pool and is disposed after the last. Pools are
            // handled one after another, so worst-case run time grows with the number of pools.
            using (IServerManagerAdapter manager = _serverManagerAdapterFactory.Invoke())
            {
                // GetApplicationPools is lazy, so missing-pool messages are reported as the loop
                // reaches each name, interleaved with the other pools' output.
                foreach (IApplicationPoolAdapter appPool in GetApplicationPools(manager))
                {
                    string appPoolName = appPool.Name;
                    ObjectState currentAppPoolState = appPool.State;

                    { // App Pool State Handling
                        // Skip if already in preferred state
                        if (SkipOperationIfAppPoolIsInCorrectState && IsAppPoolInCorrectState(currentAppPoolState))
                        {
                            OnVerbose($"Application Pool {appPoolName} was already {OperationName}.");
                            appPoolOperationSuccessful.Add(appPoolName);
                            continue;
                        }
                    }
                    { // Do Operation + Monitoring
                        int attemptCounter = 1;
                        bool wasPreferredStateReached;
                        // Kept across attempts so the operation is issued at most once per pool;
                        // later attempts only re-read the state and wait for it to settle.
                        bool wasTheOperationRun = false;
                        do
                        {
                            if (attemptCounter != 1)
                            {
                                // Wait it out unless its the very first cycle
                                int delay;
                                if (attemptCounter <= RetryAppPoolOperationsLastEarlyAttemptNumber)
                                {
                                    // Wait durations are somewhat arbitrary.
                                    delay = RetryAppPoolOperationsEarlyAttemptsWaitMilliseconds;
                                }
                                else
                                {
                                    delay = RetryAppPoolOperationsLaterAttemptWaitMilliseconds;
                                    OnDebug($"Application pool {appPoolName} is still in state {currentAppPoolState.ToString().ToLowerInvariant()}.");
                                }
                                OnDebug($"Sleeping {delay / 1000} seconds before next attempt");
                                _sleepProxy.Sleep(delay);
                            }
                            // Re-read after the sleep so the prerequisite and target-state checks
                            // see any transition that happened while waiting.
                            currentAppPoolState = appPool.State;

                            try
                            { // Do the operation and check
                                // If the operation itself throws, wasTheOperationRun stays false
                                // and the next attempt issues it again. Any exception counts as a
                                // failed attempt and is logged at debug level only.
                                AttemptApplicationPoolOperation(appPool, ref currentAppPoolState, ref wasTheOperationRun);
                                wasPreferredStateReached = IsAppPoolInCorrectState(currentAppPoolState);
                            }
                            catch (Exception e)
                            {
                                OnDebug($"An exception was thrown during attempt {attemptCounter}: {e}");
                                wasPreferredStateReached = false;
                            }
                            attemptCounter++;
                        } 
                        while (!wasPreferredStateReached && attemptCounter <= DefaultRetryAppPoolOperationsMaxRetries);

                        if (wasPreferredStateReached)
                        { // Success
                            appPoolOperationSuccessful.Add(appPoolName);
                            OnVerbose(MessageOnOperationSuccess(appPoolName, currentAppPoolState));
                        }
                        else
                        { // Failure
                            appPoolOperationFailed.Add(appPoolName);
                            // warningOnFailure lowers only the severity of the report; the pool is
                            // still listed as failed.
                            if (_warningOnFailure)
                                OnWarning(GetErrorWhenOperationFails(appPoolName));
                            else
                                OnError(GetErrorWhenOperationFails(appPoolName));
                        }
                    }
                }
            }
            return new ApplicationPoolOperationResults(appPoolOperationSuccessful, appPoolOperationFailed);
        }

        private IEnumerable<IApplicationPoolAdapter> GetApplicationPools(IServerManagerAdapter manager)
        {
            foreach (string appPoolName in _appPoolNames)
            {
                // A missing pool is reported as an error or a verbose note, depending on the flag,
                // and is left out of both result lists.
                if (!manager.TryGetAppPool(appPoolName, out IApplicationPoolAdapter appPool))
                {
                    if (!_ignoreMissingApplicationPools)
                        OnError(Knowledgebase.GetMissingIisAppPoolError(appPoolName));
                    else
                        OnVerbose($"Unable to find application pool {appPoolName}.");

                    continue;
                }
                yield return appPool;
            }
        }

        /// <summary>
        /// Runs the operation once, if it has not run yet and the app pool is in the prerequisite state.
        /// </summary>
        protected void AttemptApplicationPoolOperation(IApplicationPoolAdapter applicationPoolAdapter, ref ObjectState currentAppPoolState, ref bool wasTheOperationRun)
        {
            // If the prerequisite check fails, this attempt does nothing and the loop waits for
            // the state to change. The state is re-read right after the operation so the caller's
            // check sees its immediate effect.
            if (!wasTheOperationRun && IsAppPoolInPrerequisiteState(currentAppPoolState))
            {
                OnDebug($"Attempting to {OperationNamePresent} IIS application pool {applicationPoolAdapter.Name}...");
                ApplicationPoolOperation(applicationPoolAdapter, currentAppPoolState);
                currentAppPoolState = applicationPoolAdapter.State;
                wasTheOperationRun = true;
            }
        }
        /// <summary>
        /// Override to false to let the retry loop attempt OperationAction even if the appPool is already in the correct state.
        /// </summary>
        protected virtual bool SkipOperationIfAppPoolIsInCorrectState => true;

        /// <summary>
        /// Defines whether the app pool is in a state in which the operation may be run.
        /// </summary>
        /// <returns>False will skip running the operation in this attempt, otherwise run it.</returns>
        protected virtual bool IsAppPoolInPrerequisiteState(ObjectState appPoolState)
        {
            // By default any state permits the operation.
            return true;
        }

        /// <summary>
        /// Called when the app pool state does not have any outstanding transition states and currently exists in the correct state
        /// </summary>
        protected virtual string MessageOnOperationSuccess(string appPoolName, ObjectState currentAppPoolState)
        {
            return $"Application pool {appPoolName} has entered expected state {currentAppPoolState.ToString().ToLowerInvariant()}.";
        }
    }
}
