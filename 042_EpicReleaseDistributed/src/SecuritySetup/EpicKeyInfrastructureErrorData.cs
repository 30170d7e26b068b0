/*
 * Describes one EpicKey infrastructure error: an optional key Guid, its environment, message,
 * knowledge base id and phase.
 */
namespace Epic.Release.Distributed.SecuritySetup
{
    using System;

    public class EpicKeyInfrastructureErrorData
    {
        public Guid? Guid { get; set; }

        public int EnvironmentId { get; set; }

        public string Message { get; set; }

        public string KnowledgeBaseId { get; set; }

        public SatellitePhase Phase { get; set; }
    }
}
