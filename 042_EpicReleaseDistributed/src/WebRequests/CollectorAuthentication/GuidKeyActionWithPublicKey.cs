/*
 * Data-contract payload pairing an agent identifier and a public key string with a blocked flag;
 * equality and hashing cover all three fields.
 */
using System;
using System.Runtime.Serialization;
using Epic.Release.Data;

namespace Epic.Release.Distributed.WebRequests.CollectorAuthentication
{
    [DataContract]
    public class GuidKeyActionWithPublicKey : IEquatable<GuidKeyActionWithPublicKey>
    {
        public GuidKeyActionWithPublicKey()
        {
        }

        [DataMember]
        public Guid AgentGuid { get; set; }

        [DataMember]
        public string PublicKey { get; set; }

        [DataMember]
        public bool Blocked { get; set; }

        public override bool Equals(object other)
        {
            return Equals(other as GuidKeyActionWithPublicKey);
        }

        public bool Equals(GuidKeyActionWithPublicKey other)
        {
            // String equality compares key contents ordinally and treats two null keys as equal.
            return other != null && AgentGuid == other.AgentGuid && PublicKey == other.PublicKey && Blocked == other.Blocked;
        }

        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(
                AgentGuid.GetHashCode(),
                PublicKey?.GetHashCode() ?? 0,
                Blocked.GetHashCode());
        }
    }
}
