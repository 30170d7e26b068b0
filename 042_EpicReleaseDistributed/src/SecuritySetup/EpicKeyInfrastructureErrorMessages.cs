/*
 * Serializable wrapper carrying a list of EpicKey infrastructure error entries under KeysToErrors.
 */
namespace Epic.Release.Distributed.SecuritySetup
{
    using System.Runtime.Serialization;
    using System.Collections.Generic;

    [DataContract]
    public class EpicKeyInfrastructureErrorMessages
    {
        [DataMember]
        public IList<EpicKeyInfrastructureErrorData> KeysToErrors { get; set; }
    }
}
