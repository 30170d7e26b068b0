using System;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.Registry;
using Epic.Release.IO;
using Epic.Release.Windows;

namespace Epic.Release.Distributed.SystemInformation
{
    /// <summary>
    /// System restart manager for Distributed service and distributed tools trigger 3 pathways:
    ///   - Epic.Release.Diagnostics.RestartManager to check flags on OS.
    ///   - Accessing system last boot up time (see SystemInformationRetriever) to check
    ///     last successful reboot-completed timestamp.
    ///   - Check the retry limit value in local settings.
    /// </summary>
    internal class DistributedRestartManager : AutomationObservableBase, IDistributedRestartManager
    {
        /// <remarks>
        /// For the purpose of not annoying users by keeping their machine on rebooting state
        ///   (in case if our agent obtaining faulty information on max restart attempts from
        ///    Satellite will lead to boot loop)
        /// </remarks>
        private const int MaxRestartAttempts = 3;

        /// <summary>
        /// The attempt count and last request time are kept in RestartManagerSettings.json so they
        /// survive the restart this class requests.
        /// </summary>
        private readonly DataAccessor<DistributedRestartManagerSettings> _settingsAccessor;
        private readonly IRestartManager _restartManager;
        private readonly ISystemInformationRetriever _systemInformationRetriever;
        private readonly ICurrentTime _timeAdapter;

        public DistributedRestartManager(IRegistryModule registryModule) : this(
            new DataAccessor<DistributedRestartManagerSettings>(
                "RestartManagerSettings.json",
                registryModule,
                CreateDefaultSettings),
            new WindowsRestartManager(),
            new SystemInformationRetriever(),
            CurrentTimeProxy.Get()) { }

        /// <summary>
        /// Creates a new instance of DistributedRestartManager
        /// </summary>
        internal DistributedRestartManager(
            DataAccessor<DistributedRestartManagerSettings> settingsAccessor,
            IRestartManager restartManager,
            ISystemInformationRetriever systemInformationRetriever,
            ICurrentTime timeAdapter)
        {
            _settingsAccessor = settingsAccessor ?? throw new ArgumentNullException(nameof(settingsAccessor));
            _restartManager = restartManager ?? throw new ArgumentNullException(nameof(restartManager));
            _systemInformationRetriever = systemInformationRetriever ?? throw new ArgumentNullException(nameof(systemInformationRetriever));
            _timeAdapter = timeAdapter ?? throw new ArgumentNullException(nameof(timeAdapter));
        }

        /// <summary>
        /// Determines if a system restart is needed
        /// </summary>
        /// <returns><value>True</value> if a system restart is required.</returns>
        public bool IsRestartRequired()
        {
            return _restartManager.IsRestartRequired();
        }

        /// <summary>
        /// Determines if Distributed Agent Service has started the last restart attempt
        /// </summary>
        /// <returns>
        /// <value>True</value> if Distributed Agent Service has started the last restart attempt
        /// </returns>
        public bool HasDistributedAgentStartedRestart()
        {
            try
            {
                // ReadSettings returns default settings when the read fails instead of throwing.
                var settings = ReadSettings();

                // First time; Distributed Agent Service never asked to restart the machine.
                if (settings.RestartAttemptCount == 0)
                {
                    return false;
                }

                // We have asked too many times and Windows hasn't done its due diligence instead
                if (settings.RestartAttemptCount >= MaxRestartAttempts)
                {
                    // Once the cap is reached, the boot-time check below still runs so a completed
                    // reboot resets the count; otherwise false is returned.
                    OnWarning($"Satellite has attempted to reboot the machine {settings.RestartAttemptCount} times but couldn't reboot the machine.");
                }

                // Each missing value below counts as "not started" and leaves the counter
                // unchanged.
                var lastBootUpTime = _systemInformationRetriever.GetLastBootUpTime();
                if (!lastBootUpTime.HasValue)
                {
                    OnWarning("Failed to read LastBootUpTime from system.");
                    return false;
                }

                if (!settings.LastRestartRequestedTimestamp.HasValue)
                {
                    OnWarning("Failed to read last restart requested timestamp.");
                    return false;
                }

                // Lastboot uptime should be the UTC since the settings file value is UTC.
                var hasRestartStarted = settings.LastRestartRequestedTimestamp.Value.Ticks > lastBootUpTime.Value.ToUniversalTime().Ticks;

                // If the machine successfully restarted, clear flag for the next round.
                if (!hasRestartStarted)
                {
                    // Reset restart counter
                    SaveSettings(CreateDefaultSettings());
                }
                // True means the request time is later than the last boot, so the machine has not
                // booted since the request. For example, a request at 10:00 UTC with the last boot
                // at 09:00 UTC gives true. A boot at 10:05 gives false, and the counter was reset
                // above.
                return hasRestartStarted && settings.RestartAttemptCount < MaxRestartAttempts;
            }
            catch (Exception exception)
            {
                OnWarning($"Failed to detect is machine is pending reboot. {exception}");
                return false;
            }
        }

        /// <summary>
        /// Attempts to restart the machine
        /// </summary>
        /// <returns><value>True</value> if machine has been successfully restarted.</returns>
        public async Task<bool> TryRestartMachineAsync()
        {
            // load state
            var settings = ReadSettings();
            // Checked before incrementing, so with MaxRestartAttempts of 3 at most three requests
            // are made. Counts 0, 1 and 2 proceed and are saved as 1, 2 and 3.
            if (settings.RestartAttemptCount >= MaxRestartAttempts)
            {
                OnWarning(
                    $"Satellite has attempted to reboot the machine {settings.RestartAttemptCount} times but couldn't reboot the machine. " +
                    "No more machine reboot attempts will be made.");
                return false;
            }

            // update state
            settings.RestartAttemptCount++;
            // Stored as UTC to match the boot time conversion in
            // HasDistributedAgentStartedRestart.
            settings.LastRestartRequestedTimestamp = _timeAdapter.UtcNow;
            OnVerbose("Configuring machine to shutdown.");
            OnDebug($"Shutdown configuration: Counter - {settings.RestartAttemptCount}, Timestamp - {settings.LastRestartRequestedTimestamp.Value.ToLocalTime()}.");
            // Saved before the restart is requested, so the attempt is counted even if the process
            // ends during the reboot. A save failure throws out of this method before any restart
            // is requested.
            SaveSettings(settings);

            // Perform reboot
            await _restartManager.RestartMachineAsync();

            // True once RestartMachineAsync completes without throwing. The reboot itself is not
            // confirmed here.
            return true;
        }

        /// <summary>
        /// A failed read is logged as a warning and treated as a fresh start, so an unreadable file
        /// also clears the attempt count.
        /// </summary>
        private DistributedRestartManagerSettings ReadSettings()
        {
            try
            {
                return _settingsAccessor.Load();
            }
            catch (Exception exception)
            {
                OnWarning($"Failed to read distributed restart manager settings: {exception}");
                return CreateDefaultSettings();
            }
        }

        /// <summary>
        /// Unlike ReadSettings, failures here are not caught and reach the caller.
        /// </summary>
        private void SaveSettings(DistributedRestartManagerSettings settings)
        {
            _settingsAccessor.Save(settings);
        }

        private static DistributedRestartManagerSettings CreateDefaultSettings()
        {
            return new DistributedRestartManagerSettings();
        }
    }
}
