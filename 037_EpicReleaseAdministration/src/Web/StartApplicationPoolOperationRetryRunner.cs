/*
 * Specializes ApplicationPoolOperationRetryRunner for starting IIS application pools. It supplies
 * the verbs used in messages, the start call, the failure error and the state rules. A pool counts
 * as done when it is Started or Starting, and as ready for the operation in any state except
 * Stopping.
 */
using System.Collections.Generic;
using Epic.Release.Diagnostics;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
 /// <summary>
 /// Use to start an app pool in IIS.
 /// </summary>
 internal class StartApplicationPoolOperationRetryRunner : ApplicationPoolOperationRetryRunner {

  internal StartApplicationPoolOperationRetryRunner(IReadOnlyCollection<string> appPoolNames, bool ignoreMissingApplicationPools,
      bool warningOnFailure, System.Func<IServerManagerAdapter> serverManagerAdapterFactory, ISleep sleepProxy) :
   base(appPoolNames, ignoreMissingApplicationPools, warningOnFailure, serverManagerAdapterFactory, sleepProxy) { }

  protected override string OperationName => "started";

  protected override string OperationNamePresent => "start";

  /// <summary>
  /// Start is called whatever the current state; the state checks below decide when that happens.
  /// </summary>
  protected override void ApplicationPoolOperation(IApplicationPoolAdapter applicationPoolAdapter, ObjectState currentAppPoolState) {
   applicationPoolAdapter.Start();
  }

  internal override ErrorData GetErrorWhenOperationFails(string appPoolName) {
   return Knowledgebase.GetUnableToStartIisAppPoolError(appPoolName);
  }

  protected override bool IsAppPoolInCorrectState(ObjectState appPoolState) {
   // Starting already counts as done, so a pool still in that state is not started again.
   return appPoolState == ObjectState.Started || appPoolState == ObjectState.Starting;
  }

  protected override bool IsAppPoolInPrerequisiteState(ObjectState appPoolState) {
   // Only Stopping blocks the operation; Stopped, Started and the other states all qualify.
   return appPoolState != ObjectState.Stopping;
  }
 }
}
