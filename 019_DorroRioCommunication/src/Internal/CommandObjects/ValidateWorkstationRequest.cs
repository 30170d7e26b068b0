/*
 * Data-contract request that pairs the wsName value with an IsIdentifier flag.
 */
namespace DorroRio.Communication.Internal.CommandObjects
{
    [DataContract]
    internal sealed class ValidateWorkstationRequest
    {
        [DataMember]
        public string wsName { get; set; }
        [DataMember]
        public bool IsIdentifier { get; set; }
    }
}
