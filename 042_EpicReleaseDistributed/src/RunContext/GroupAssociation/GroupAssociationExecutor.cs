/*
 * Resets this machine's group association status on the server as a scheduled-task step. It first
 * checks the partial-install failsafe, then reloads registry settings and tests communication with
 * the server. Last, it posts the reset request and maps the returned result to a log message or an
 * exception.
 */
using Epic.Release.Distributed.RunContext.ScheduledTask;
using Epic.Release.Distributed.WebRequests;
using System;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.RunContext.GroupAssociation
{
    internal class GroupAssociationExecutor : ScheduledTask.ScheduledTaskExecuter
	{
		internal GroupAssociationExecutor(RunContextExecuterInput input) : base(input) { }

		protected internal override async Task RunInternalAsync()
		{
			// When the failsafe is engaged, nothing is read, sent or logged.
			if (IsPartialInstallFailsafeEngaged())
            {
				return;
            }

			_input.ClientContext.RegistryModule.ReadFromRegistry();
			await TestCommunicationWithServerAsync();
			await ResetStatusAsync();
		}

		/// <summary>
		/// Overridden to return true unconditionally for this executor.
		/// </summary>
		protected override bool ShouldCheckIn() => true;

		private async Task ResetStatusAsync()
		{
			OnVerbose("Resetting group association status for local machine");
			var body = new ResetGroupAssociationStatusRequestBody();
			var resetRequestResponse = await _input.ClientContext.WebRequestRunner.ExecuteWebRequestAsync<GroupAssociationResponse>(new ResetGroupAssociationStatusRequest(body));

			// The two non-success results only log a warning and let the run finish; any result
			// value outside the three listed cases throws.
			switch (resetRequestResponse.Result)
			{
				case GroupAssociationStatusResult.NoMatchingMachine:
					OnWarning(string.Format("Machine with GUID {0} does not exist", _input.ClientContext.ClientGuid));
					break;
				case GroupAssociationStatusResult.MachineNotValidForReset:
					OnWarning(string.Format("Machine with GUID {0} is not valid for group association", _input.ClientContext.ClientGuid));
					break;
				case GroupAssociationStatusResult.Success:
					OnVerbose("Successfully reset group association status for local machine");
					break;
				default:
					throw new Exception(string.Format("Unexpected response value while resetting group association status. Value returned: {0}", resetRequestResponse.Result));
			}
		}
	}
}
