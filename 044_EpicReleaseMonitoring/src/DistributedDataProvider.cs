using System;
using System.Threading;
using System.Threading.Tasks;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.Release.Versioning;
using Microsoft.Win32;

namespace Epic.Release.Monitoring
{
    /// <summary>
    /// This class is responsible for collecting and sending distribution and version attribute data which helps
    /// to filter all machines on System Pulse that belong to the same distribution
    /// </summary>
    /// <seealso cref="IMonitoringDataProvider" />
    internal class DistributedDataProvider : IMonitoringDataProvider
    {
        /// <summary>
        /// These four names are the attribute keys sent to System Pulse. Renaming them changes the
        /// keys the server receives.
        /// </summary>
        private const string VersionAttributeType = "WDPVersion";
        private const string VersionAttributeName = "VersionNumber";
        private const string VersionStringAttributeName = "VersionName";
        private const string OSVersionAttributeName = "OSVersionName";

        private readonly string _agentVersion;
        private readonly string _agentVersionString;
        private readonly Windows.RegistryKeyFactory _registryKeyFactory;
        private readonly ICurrentTime _currentTime;

        /// <summary>
        /// Initializes a new instance of the <see cref="DistributedDataProvider"/> class.
        /// </summary>
        /// <param name="agentVersion">The agent version.</param>
        public DistributedDataProvider(Version agentVersion)
            : this(
                agentVersion,
                new Windows.RegistryKeyFactory(),
                CurrentTimeProxy.Get()
            )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DistributedDataProvider"/> class.
        /// </summary>
        /// <param name="agentVersion">The agent version.</param>
        /// <param name="registryKeyFactory">The registry key factory.</param>
        /// <param name="currentTime">The current time.</param>
        /// <exception cref="ArgumentNullException">
        /// Thrown if any parameter is null.
        /// </exception>
        internal DistributedDataProvider(Version agentVersion, Windows.RegistryKeyFactory registryKeyFactory, ICurrentTime currentTime)
        {
            if (agentVersion == null)
            {
                throw new ArgumentNullException(nameof(agentVersion));
            }

            // Version.ToString prints only the components that were defined, for example new
            // Version(10, 2, 3) gives "10.2.3".
            _agentVersion = agentVersion.ToString();
            _agentVersionString = new DisplayPackageVersion(new MinimalPackageVersion(agentVersion)).GetLongVersionName();
            _registryKeyFactory = registryKeyFactory ?? throw new ArgumentNullException(nameof(registryKeyFactory));
            _currentTime = currentTime ?? throw new ArgumentNullException(nameof(currentTime));
        }

        /// <summary>
        /// Collects and sends distribution and version attribute data to System Pulse.
        /// </summary>
        /// <param name="systemPulseReporter">The system pulse reporter.</param>
        /// <param name="cancellationToken">The cancellation token to stop the task.</param>
        /// <returns>An instance of <see cref="System.Threading.Tasks.Task" />.</returns>
        Task IMonitoringDataProvider.CollectAndSendDataAsync(ISystemPulseReporter systemPulseReporter, CancellationToken cancellationToken)
        {
            // The registry read is synchronous, so it runs on the thread pool and the caller can
            // await it alongside the long-running providers.
            return Task.Run(() => {
                CollectAndSendDataInternal(systemPulseReporter, cancellationToken);
            });
        }

        private void CollectAndSendDataInternal(ISystemPulseReporter systemPulseReporter, CancellationToken cancellationToken)
        {
            var dataEntryList = CollectData();
            // Checked after the registry read and before sending, so a cancelled run sends
            // nothing.
            cancellationToken.ThrowIfCancellationRequested();

            systemPulseReporter.SendMetrics(nameof(DistributedDataProvider), dataEntryList);
        }

        private EntryList CollectData()
        {
            var dataEntryList = new EntryList();
            dataEntryList.AddAttribute(VersionAttributeType, string.Empty, VersionAttributeName, _agentVersion);
            dataEntryList.AddAttribute(VersionAttributeType, string.Empty, VersionStringAttributeName, _agentVersionString);

            string osVersionName = GetOSVersionName();
            // A missing or blank ProductName leaves the OS attribute out instead of sending an
            // empty value. The two version attributes are always sent.
            if (!string.IsNullOrWhiteSpace(osVersionName))
            {
                dataEntryList.AddAttribute(VersionAttributeType, string.Empty, OSVersionAttributeName, osVersionName);
            }

            return dataEntryList;
        }

        private string GetOSVersionName()
        {
            // This reads the 32-bit registry view whatever the bitness of the process.
            using (var baseKey = _registryKeyFactory.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            using (var versionKey = baseKey.OpenSubKeyReadOnly(@"Software\Microsoft\Windows NT\CurrentVersion"))
            {
                // OpenSubKeyReadOnly can yield null when the key is absent. The null-conditional
                // then gives null, and the method returns an empty string.
                var version = versionKey?.GetValue("ProductName");
                if (version != null)
                {
                    return version.ToString();
                }
                return string.Empty;
            }
        }
    }
}
