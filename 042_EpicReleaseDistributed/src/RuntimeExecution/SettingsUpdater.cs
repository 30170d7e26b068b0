using System;
using System.Threading.Tasks;
using Epic.Release.Distributed.Executers;
using Epic.Release.Distributed.Registry;
using Epic.Release.Distributed.Settings;
using Epic.Release.Distributed.WebRequests;

namespace Epic.Release.Distributed.RuntimeExecution
{
    /// <summary>
    /// Updates the client with new settings from the server.
    /// </summary>
    public class SettingsUpdater : RepeatableExecuterBase
    {
        private readonly IClientContext _clientContext;
        private readonly IDistributedSettingProcessor _distributedSettingsProcessor;
        private readonly IExecuterContext _executerContext;

        /// <summary>
        /// Creates an instance of the <see cref="SettingsUpdater"/> class.
        /// </summary>
        /// <param name="executerContext">An object to track information about the overall execution context.</param>
        public SettingsUpdater(IExecuterContext executerContext)
            : this(ClientContextFactory.GetClientContext(), executerContext, new DistributedSettingsProcessor())
        {
        }

        /// <summary>
        /// Creates an instance of the <see cref="SettingsUpdater"/> class.
        /// </summary>
        /// <param name="context">Contract class for consolidation of client level informational
        /// components. This parameter will typically be left NULL as it defaults to the
        /// client context factory's static most recently created ClientContext item.</param>
        /// <param name="executerContext">An object to track information about the overall execution context.</param>
        /// <param name="distributedSettingsProcessor">A class for handling updates to the client based
        /// on distributed settings.</param>
        internal SettingsUpdater(IClientContext context, IExecuterContext executerContext,
            IDistributedSettingProcessor distributedSettingsProcessor)
        {
            _clientContext = context ?? throw new ArgumentNullException(nameof(context));
            _distributedSettingsProcessor = distributedSettingsProcessor ??
                                            throw new ArgumentNullException(nameof(distributedSettingsProcessor));
            _executerContext = executerContext ??
                               throw new ArgumentNullException(nameof(executerContext));
        }

        /// <summary>
        /// Gets a human-readable description of the current action being performed by the service runtime executer.
        /// </summary>
        public override string ActionDescription => "updating settings from server";

        /// <summary>
        /// Internal implementation of the main executer logic which will be run on a backround thread.
        /// </summary>
        protected internal override async Task RunInternalAsync()
        {
            // A missing SettingDownloaded value, or a value of 0, counts as the first download. It
            // is set to 1 only after a save that changed settings.
            var isFirstDownload = !_clientContext.RegistryModule.DoesRegistryValueExist("SettingDownloaded")
                || _clientContext.RegistryModule.ReadValue<int>("SettingDownloaded") == 0;

            // Read before the download so that it can be compared with the value after the save.
            // Null when the registry read fails.
            var oldCheckInInterval = ReadCheckInInterval();

            var response = await _clientContext.WebRequestRunner.ExecuteWebRequestAsync<DistributedSettings>(
                new GetClientSettings(isFirstDownload));

            using (SubscribeTo(_distributedSettingsProcessor))
            {
                var wasUpdated = await _distributedSettingsProcessor.SaveAsync(response);

                if (wasUpdated)
                {

                    // The server is told about the save only when settings changed, and the
                    // response timestamp is sent back with it.
                    await _clientContext.WebRequestRunner.ExecuteWebRequest(new PostSaveSettingsSucceeded(response.Timestamp));
                    _clientContext.RegistryModule.SetValue("SettingDownloaded", 1);
                    OnVerbose("Successfully updated settings from server.");
                }
                else
                {
                    OnVerbose("No settings updated from server.");
                }
            }

            // Both checks run whether or not any settings were updated.
            EnableProperRunTypeIfRequired();
            RestartIfIntervalChanged(oldCheckInInterval, ReadCheckInInterval());
        }

        private void EnableProperRunTypeIfRequired()
        {
            var desiredRunType = _clientContext.RegistryModule.ReadRunType();
            if (_clientContext.CurrentRunType != desiredRunType)
            {
                // Nothing happens when the current run type matches the registry. On a mismatch, a
                // task run needs no action, a service run cancels the executer context, and any
                // other current run type throws.
                switch (_clientContext.CurrentRunType)
                {
                    case RunType.ScheduledTask:
                    case RunType.Console:
                        break;
                    case RunType.Service:
                        _executerContext.Cancel();
                        break;
                    default:
                        throw new Exception($"The value \"{desiredRunType}\" of {nameof(desiredRunType)}" +
                                            $" is not supported by {nameof(SettingsUpdater)}.");
                }
            }
        }

        private void RestartIfIntervalChanged(int? oldCheckInInterval, int? newCheckInInterval)
        {
            // This is a nullable comparison, so a value appearing or disappearing also counts as a
            // change. Example: null to 30 restarts the executers.
            if (oldCheckInInterval != newCheckInInterval)
            {
                _executerContext.Restart();
            }
        }

        private int? ReadCheckInInterval()
        {
            try
            {
                return _clientContext.RegistryModule.ReadValue<int>("CheckInInterval");
            }
            catch (RegistryException)
            {
                return null;
            }
        }
    }
}
