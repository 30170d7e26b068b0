/*
 * Specializes ApplicationPoolOperationRetryRunner for stopping IIS application pools. It supplies
 * the verbs used in messages, the stop call, the failure error and the completion rule. The stop
 * call is skipped for a pool already Stopping or Stopped, but only Stopped counts as done.
 */
using System.Collections.Generic;
using Epic.Release.Diagnostics;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
 /// <summary>
 /// Use to stop an app pool in IIS.
 /// </summary>
 internal class StopApplicationPoolOperationRetryRunner : ApplicationPoolOperationRetryRunner {

  internal StopApplicationPoolOperationRetryRunner(IReadOnlyCollection<string> appPoolNames, bool ignoreMissingApplicationPools,
      bool warningOnFailure, System.Func<IServerManagerAdapter> serverManagerAdapterFactory, ISleep sleepProxy) :
   base(appPoolNames, ignoreMissingApplicationPools, warningOnFailure, serverManagerAdapterFactory, sleepProxy) { }

  protected override string OperationName => "stopped";

  protected override string OperationNamePresent => "stop";

  protected override void ApplicationPoolOperation(IApplicationPoolAdapter applicationPoolAdapter, ObjectState currentAppPoolState) {
   // Skipping a pool that is already Stopping or Stopped avoids a second Stop call while it winds
   // down.
   if (currentAppPoolState == ObjectState.Stopping || currentAppPoolState == ObjectState.Stopped) {
    //skip unnecessary operations when they are already stopped or stopping
    return;
   }
   applicationPoolAdapter.Stop();
  }

  internal override ErrorData GetErrorWhenOperationFails(string appPoolName) {
   return Knowledgebase.GetUnableToStopIisAppPoolError(appPoolName);
  }

  protected override bool IsAppPoolInCorrectState(ObjectState appPoolState) {
   // Stopping does not count as done, so a pool still winding down does not yet pass this check.
   return appPoolState == ObjectState.Stopped;
  }
 }
}
