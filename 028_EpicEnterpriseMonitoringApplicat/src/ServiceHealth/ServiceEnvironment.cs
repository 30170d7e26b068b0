/*
 * Describes one environment of a service: its environment type tag, lists of source and
 * destination resource ids, and an optional service message, with value equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
    public class ServiceEnvironment : IServiceEnvironment
    {
        public Int32 EnvTypeTagID { get; set; }
        public IReadOnlyList<Int32> SourceResourceIDs { get; set; }
        public IReadOnlyList<Int32> DestinationResourceIDs { get; set; }
        public IServiceMessage ServiceMessage { get; set; }

        public override Boolean Equals(Object obj)
        {
            ServiceEnvironment other = obj as ServiceEnvironment;
            // The message test passes when both messages are null or the same object, or when this
            // message's Equals accepts the other; both id lists must match element by element in
            // the same order.
            return other != null &&
                EnvTypeTagID == other.EnvTypeTagID &&
                (ReferenceEquals(ServiceMessage, other.ServiceMessage) ||
                (ServiceMessage != null && ServiceMessage.Equals(other.ServiceMessage))) &&
                SourceResourceIDs.SequenceEqual(other.SourceResourceIDs) &&
                DestinationResourceIDs.SequenceEqual(other.DestinationResourceIDs);
        }

        public override Int32 GetHashCode()
        {
            return HashCode.Create(EnvTypeTagID, ServiceMessage, SourceResourceIDs, DestinationResourceIDs);
        }
    }
}
