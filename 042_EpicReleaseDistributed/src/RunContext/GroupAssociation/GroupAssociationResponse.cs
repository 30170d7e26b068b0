/*
 * Carries the server's group association status result, the single data-contract member the
 * executor switches on after a reset.
 */
using System.Runtime.Serialization;

namespace Epic.Release.Distributed.RunContext.GroupAssociation
{
    [DataContract]
    public class GroupAssociationResponse
    {
        [DataMember] public GroupAssociationStatusResult Result { get; set; }
        public GroupAssociationResponse(GroupAssociationStatusResult result)
        {
            Result = result;
        }
    }
}
