using Epic.Release.Data;
using Epic.Release.Distributed.Registry;
using Epic.Release.Distributed.Settings;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Epic.Release.Distributed.RunContext.Settings
{
    /// <summary>
    /// Settings that control various features dealing with collecting information from customer machines.
    /// For example, which database servers to monitor and query for database queues, or memory limits.
    /// </summary>
    public class CollectorSettings
    {
        /// <summary>
        /// Constructor that's required to be accessable according to the <see cref="DataAccessor{T}"/> implementation.
        /// </summary>
        public CollectorSettings()
        {
            // Defaults when nothing is stored: no gateway collectors and a 1024 MB hard limit.
            GatewayCollectors = new List<GatewayCollector>();
            MemoryHardLimitMb = 1024;
        }

        public CollectorSettings(AgentCollectorSettings agentCollectorSettings)
        {
            // Copies the source list, so later changes to the agent settings' list do not reach
            // this instance.
            GatewayCollectors = new List<GatewayCollector>(agentCollectorSettings.GatewayCollectors);
            MemoryHardLimitMb = agentCollectorSettings.MemoryHardLimitMb;
        }

        [JsonConstructor]
        public CollectorSettings(List<GatewayCollector> gatewayCollectors, int memoryHardLimitMb)
        {
            // Keeps the given list reference without copying it.
            GatewayCollectors = gatewayCollectors;
            MemoryHardLimitMb = memoryHardLimitMb;
        }

        public List<GatewayCollector> GatewayCollectors { get; set; }

        public int MemoryHardLimitMb { get; set; }

        /// <summary>
        /// Settings persist as CollectorSettings.json through the registry module. A new accessor
        /// is created on every call.
        /// </summary>
        internal static DataAccessor<CollectorSettings> GetDataAccessor(IRegistryModule registryModule)
        {
            return new DataAccessor<CollectorSettings>("CollectorSettings.json", registryModule);
        }

        /// <summary>
        /// Value equality over both members. GetHashCode combines the same two members, so any new
        /// member must be added to both methods.
        /// </summary>
        public override bool Equals(object? obj)
        {
            if (obj is null || obj is not CollectorSettings other)
            {
                return false;
            }

            return
                EqualityHelper.AreEnumerablesEqual(GatewayCollectors, other.GatewayCollectors)
                && MemoryHardLimitMb == other.MemoryHardLimitMb;
        }

        public override int GetHashCode() =>
            EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetCollectionHashCode(EqualityComparer<GatewayCollector>.Default, GatewayCollectors),
                MemoryHardLimitMb.GetHashCode());
    }
}
