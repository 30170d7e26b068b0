/*
 * Registers or removes this machine's host name as an alias on the server, depending on the
 * promotion flag. It then switches the local run type to match: a scheduled task after promotion,
 * the service otherwise. The alias call runs first, so a failed update throws before the registry
 * or the run contexts change. When the machine ends up as a scheduled task and a forced check-in
 * was requested, stored web credentials are invalidated before the base class's check-in runs.
 */
using Epic.Release.Distributed.RunContext.ScheduledTask;
using Epic.Release.Distributed.WebRequests;
using Epic.Release.Extensions;
using System;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.RunContext.ImageManagement
{
    internal class ImageManagementExecuter : ScheduledTask.ForcedCheckInExecuter
    {
        /// <summary>
        /// Passed to SwitchToRunTypeAsync as the wait for the service to start, one minute.
        /// </summary>
        private static readonly TimeSpan StartServiceTimeout = TimeSpan.FromMinutes(1);

        internal ImageManagementExecuter(RunContextExecuterInput input) : base(input) { }

        protected internal override async Task RunInternalAsync()
        {
            if (IsPartialInstallFailsafeEngaged())
            {
                return;
            }
            _input.ClientContext.RegistryModule.ReadFromRegistry();
            var desiredRunType = await UpdateAliasAsync();
            await UpdateLocalRunEnvironmentAsync(desiredRunType);
            if (desiredRunType == RunType.ScheduledTask && _input.ShouldForceCheckIn)
            {
                await _input.ClientContext.WebRequestRunner.InvalidateCredentialsAsync();
                await base.RunInternalAsync();
            }
        }

        private async Task<RunType> UpdateAliasAsync()
        {
            string hostName = await _input.ClientContext.HostnameAsync;
            MachineAliasRequestBody aliasRequestBody = new MachineAliasRequestBody(hostName);
            MachineAliasResponse aliasResponse;
            RunType desiredRunType;

            if (_input.ShouldPromoteMachine)
            {
                MachineAliasResponse response = await _input.ClientContext.WebRequestRunner.ExecuteWebRequestAsync<MachineAliasResponse>(new MachineAliasAddRequest(aliasRequestBody));
                aliasResponse = response;
                desiredRunType = RunType.ScheduledTask;
            }
            else
            {
                MachineAliasResponse response = await _input.ClientContext.WebRequestRunner.ExecuteWebRequestAsync<MachineAliasResponse>(new MachineAliasDeleteRequest(aliasRequestBody));
                aliasResponse = response;
                desiredRunType = RunType.Service;
            }

            // A response with Success false and a null Error still throws, using the fixed
            // fallback text in place of the server's message.
            if (aliasResponse.Success == false)
            {
                throw new Exception($"Failed to update alias list. Error: {aliasResponse.Error ?? "Unknown error, see the Kuiper servers Event Log for details."}");
            }

            return desiredRunType;
        }

        private async Task UpdateLocalRunEnvironmentAsync(RunType desiredRunType)
        {
            // Only a change is applied, so rerunning with the same promotion flag leaves the
            // registry and run contexts alone; the registry is written before the switch.
            if (_input.ClientContext.RegistryModule.ReadRunType() != desiredRunType)
            {
                OnVerbose($"Changing run type to {desiredRunType.ToDescription()}.");
                _input.ClientContext.RegistryModule.SetRunType(desiredRunType);
                await RunContextHelper.SwitchToRunTypeAsync(desiredRunType, _input.RunContextControllers, StartServiceTimeout);
            }
        }
    }
}
