/*
 * Serializable wrapper carrying the machine environment EpicKey entries, with their public keys
 * and flags, to be saved.
 */
namespace Epic.Release.Distributed.SecuritySetup
{
    using System.Runtime.Serialization;
    using System.Collections.Generic;

    [DataContract]
    public class PublicKeysToSave
    {
        [DataMember]
        public IEnumerable<MachineEnvironmentEpicKey> MachineEnvironmentKeys { get; set; }
    }
}
