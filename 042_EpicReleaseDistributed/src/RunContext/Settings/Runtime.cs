/*
 * Holds four runtime switches for the agent, persisted as RuntimeSettings.json through a data
 * accessor. They are built from defaults, copied from the server's distributed runtime settings,
 * or rebuilt from JSON. Value equality over all four flags lets two copies be compared directly.
 */
using Epic.Release.Data;
using Epic.Release.Distributed.Registry;
using Epic.Release.Distributed.Settings;
using Newtonsoft.Json;

namespace Epic.Release.Distributed.RunContext.Settings
{
    /// <summary>
    /// Settings that control how the Windows Agent runs on customer machines.
    /// For example, is it allowed to download packages on metered connections?
    /// </summary>
    public class Runtime
    {
        /// <summary>
        /// Defaults when nothing else is given: metered-connection downloads on, the other three
        /// features off.
        /// </summary>
        public Runtime()
        {
            EnableMeteredConnectionDownloads = true;
            EnableApplicationInventory = false;
            RunSystemInformationAdHoc = false;
            EnableAutomaticMachineNameSync = false;
        }

        /// <summary>
        /// Copies each flag one to one; the settings object must not be null, since its members are
        /// read without a check.
        /// </summary>
        public Runtime(DistributedRuntimeSettings settings)
        {
            EnableMeteredConnectionDownloads = settings.EnableMeteredConnectionDownloads;
            EnableApplicationInventory = settings.EnableApplicationInventory;
            RunSystemInformationAdHoc = settings.ShouldRunSystemInformationAdHoc;
            EnableAutomaticMachineNameSync = settings.EnableAutomaticMachineNameSync;
        }

        /// <summary>
        /// Json.NET matches these parameters to JSON properties by name, so renaming them changes
        /// which stored values are read back.
        /// </summary>
        [JsonConstructor]
        public Runtime(bool enableMeteredConnections, bool enableApplicationInventory, bool shouldrunSystemInformationAdHoc, bool enableAutomaticMachineNameSync)
        {
            EnableMeteredConnectionDownloads = enableMeteredConnections;
            EnableApplicationInventory = enableApplicationInventory;
            RunSystemInformationAdHoc = shouldrunSystemInformationAdHoc;
            EnableAutomaticMachineNameSync = enableAutomaticMachineNameSync;
        }

        public bool EnableMeteredConnectionDownloads { get; set; }

        public bool EnableApplicationInventory { get; set; }

        public bool RunSystemInformationAdHoc { get; set; }

        public bool EnableAutomaticMachineNameSync { get; set; }

        internal static DataAccessor<Runtime> GetDataAccessor(IRegistryModule registry)
        {
            return new DataAccessor<Runtime>(@"RuntimeSettings.json", registry);
        }

        public override bool Equals(object? obj)
        {
            // A null or non-Runtime argument fails this pattern test and returns false.
            if (obj is not Runtime other)
            {
                return false;
            }

            return
                EnableMeteredConnectionDownloads == other.EnableMeteredConnectionDownloads
                && EnableApplicationInventory == other.EnableApplicationInventory
                && RunSystemInformationAdHoc == other.RunSystemInformationAdHoc
                && EnableAutomaticMachineNameSync == other.EnableAutomaticMachineNameSync;
        }

        /// <summary>
        /// Hashes the same four flags Equals compares, so equal instances hash alike.
        /// </summary>
        public override int GetHashCode() =>
            EqualityHelper.CompositeHashCode(
                EnableMeteredConnectionDownloads.GetHashCode(),
                EnableApplicationInventory.GetHashCode(),
                RunSystemInformationAdHoc.GetHashCode(),
                EnableAutomaticMachineNameSync.GetHashCode());
    }
}
