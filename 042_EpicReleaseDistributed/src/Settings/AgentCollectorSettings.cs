namespace Epic.Release.Distributed.Settings
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents settings for Agent Collectors.
    /// </summary>
    [DataContract]
    public class AgentCollectorSettings
    {
        /// <summary>
        /// This list is created once and never replaced. The setter refills it in place so that the
        /// same instance backs every view.
        /// </summary>
        private readonly List<GatewayCollector> _gatewayCollectors = new List<GatewayCollector>();

        /// <summary>
        /// Initializes a new instance of the <see cref="AgentCollectorSettings"/> class.
        /// </summary>
        public AgentCollectorSettings()
        {
            // Intentionally left empty.
        }

        /// <summary>
        /// Gets or sets the list of gateway collector objects from Epic Server.
        /// </summary>
        [DataMember]
        public IReadOnlyList<GatewayCollector> GatewayCollectors
        {
            // The read-only view wraps the live list, so a later set also shows through views
            // already handed out.
            get => _gatewayCollectors.AsReadOnly();
            set
            {
                _gatewayCollectors.Clear();
                // A null value leaves the list empty instead of failing.
                if (value != null)
                {
                    _gatewayCollectors.AddRange(value);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value specifying the memory hard limit, in megabytes, for an Agent Collector.
        /// </summary>
        [DataMember]
        public int MemoryHardLimitMb { get; set; }
    }
}
