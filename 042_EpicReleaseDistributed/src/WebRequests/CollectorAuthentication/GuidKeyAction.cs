/*
 * Data-contract payload pairing an agent identifier with a blocked flag, with value equality so
 * instances with the same two fields compare and hash alike.
 */
using System;
using System.Runtime.Serialization;
using Epic.Release.Data;

namespace Epic.Release.Distributed.WebRequests.CollectorAuthentication
{
    [DataContract]
    public class GuidKeyAction : IEquatable<GuidKeyAction>
    {
        public GuidKeyAction()
        {
        }

        [DataMember]
        public Guid AgentGuid { get; set; }

        [DataMember]
        public bool Blocked { get; set; }

        public override bool Equals(object other)
        {
            // Any object that is not this type casts to null, so the typed overload returns false.
            return Equals(other as GuidKeyAction);
        }

        public bool Equals(GuidKeyAction other)
        {
            return other != null && AgentGuid == other.AgentGuid && Blocked == other.Blocked;
        }

        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(AgentGuid.GetHashCode(), Blocked.GetHashCode());
        }
    }
}
