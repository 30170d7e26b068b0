using Epic.Release.Distributed.RunContext.Settings;
using Epic.Release.Distributed.WebRequests;
using Epic.Release.Distributed.Executers;
using Epic.Release.IO;
using System;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.RuntimeExecution.MachineNameSync
{
    /// <summary>
    /// This executer's goal is to sync the local machine name with Kuiper if they do not match.
    /// </summary>
    public class MachineNameSyncExecuter : RepeatableExecuterBase
    {
        private readonly IClientContext _clientContext;
        private readonly DataAccessor<ServerKnownHostname> _serverKnownHostnameAccessor;
        private readonly DataAccessor<Runtime> _runtimeAccessor;
        private readonly IWebRequestRunner _webRequestRunner;
        internal MachineNameSyncExecuter(IClientContext clientContext,
            DataAccessor<ServerKnownHostname> serverKnownHostnameAccessor, DataAccessor<Runtime> runtimeAccessor,
            IWebRequestRunner runner)
        {
            _clientContext = clientContext ?? throw new ArgumentNullException(nameof(clientContext));
            _serverKnownHostnameAccessor = serverKnownHostnameAccessor
                ?? throw new ArgumentNullException(nameof(serverKnownHostnameAccessor));
            _runtimeAccessor = runtimeAccessor ?? throw new ArgumentNullException(nameof(runtimeAccessor));
            _webRequestRunner = runner ?? throw new ArgumentNullException(nameof(runner));
        }

        /// <inheritdoc />
        public override string ActionDescription => "updating machine hostname in Kuiper";

        /// <inheritdoc />
        protected internal override async Task RunInternalAsync()
        {
            // First check to see if the runtime settings allow us to sync the hostname
            if (IsSyncMachineNameEnabled())
            {
                #region Get the current hostname
                // Read once, so the same value is sent to the server and written into the saved
                // record.
                var localHostname = await _clientContext.HostnameAsync;
                #endregion

                #region Kuiper updates or Force updates
                // We are forcing an update of the local machine name or if we are updating Kuiper (ServerKnownHostname no exist)
                if (_clientContext.IsForce || !_serverKnownHostnameAccessor.FileInfo.Exists)
                {
                    await UpdateMachineNameAsync(localHostname, new ServerKnownHostname(localHostname));
                    return;
                }
                #endregion

                var knownKuiperHostname = _serverKnownHostnameAccessor.Load();
                // Check to see if the hostname changed on the local machine since Kuiper was updated
                if (!localHostname.Equals(knownKuiperHostname.Hostname, StringComparison.OrdinalIgnoreCase))
                {
                    knownKuiperHostname.Hostname = localHostname;
                    await UpdateMachineNameAsync(localHostname, knownKuiperHostname);
                }
            }
        }

        private async Task UpdateMachineNameAsync(string localMachineName, ServerKnownHostname updatedServerKnownMachineName)
        {
            // The record on disk is saved only after the server reports success. Otherwise the
            // next run compares again and resends. Failures are logged as warnings and never
            // rethrown.
            try
            {
                var requestBody = new UpdateMachineNameRequestBody() { Hostname = localMachineName };
                // Make the web request to Kuiper
                var response = await _webRequestRunner.ExecuteWebRequestAsync<UpdateMachineNameResponse>(
                    new UpdateMachineNameRequest(requestBody));

                #region Check the Response from Kuiper
                // Kuiper responded and the hostname has been updated
                if (response.Success == true)
                {
                    // Update the local hostname and save the ServerKnownHostname locally
                    _serverKnownHostnameAccessor.Save(updatedServerKnownMachineName);
                    OnVerbose("Successfully updated machine name record in Kuiper.");
                }
                else
                {
                    OnWarning($"Failed to update machine name record in Kuiper. {response.Error}");
                }
                #endregion
            }
            catch (Exception ex)
            {
                OnWarning($"Failed to update machine name. {ex.Message}");
            }
        }

        private bool IsSyncMachineNameEnabled()
        {
            try
            {
                // Any failure while loading the runtime settings disables the sync for this run
                // instead of failing it.
                var runtimeSettings = _runtimeAccessor.Load();
                return runtimeSettings.EnableAutomaticMachineNameSync;
            }
            catch
            {
                OnVerbose($"Runtime settings were not found or not loaded. Skipping {ActionDescription}.");
                return false;
            }
        }

    }
}
