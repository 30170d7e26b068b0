using System.Collections.Generic;
using Epic.Release.Diagnostics;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
 internal class RecycleApplicationPoolOperationRetryRunner : ApplicationPoolOperationRetryRunner {

  internal RecycleApplicationPoolOperationRetryRunner(IReadOnlyCollection<string> appPoolNames, bool ignoreMissingApplicationPools,
      bool warningOnFailure, System.Func<IServerManagerAdapter> serverManagerAdapterFactory, ISleep sleepProxy) :
   base(appPoolNames, ignoreMissingApplicationPools, warningOnFailure, serverManagerAdapterFactory, sleepProxy) { }

  protected override string OperationName => "recycled";

  protected override string OperationNamePresent => "recycle";

  // A started pool is already "in the correct state" for a recycle, so the recycle must not be skipped.
  protected override bool SkipOperationIfAppPoolIsInCorrectState => false;

  protected override void ApplicationPoolOperation(IApplicationPoolAdapter applicationPoolAdapter, ObjectState currentAppPoolState) {
   applicationPoolAdapter.Recycle();
  }

  internal override ErrorData GetErrorWhenOperationFails(string appPoolName) {
   return Knowledgebase.GetUnableToRecycleIisAppPoolError(appPoolName);
  }

  protected override bool IsAppPoolInCorrectState(ObjectState appPoolState) {
   // Only a running pool can be recycled, and it runs again afterwards.
   return appPoolState == ObjectState.Started;
  }

  protected override bool IsAppPoolInPrerequisiteState(ObjectState appPoolState) {
   return appPoolState == ObjectState.Started;
  }
 }
}
