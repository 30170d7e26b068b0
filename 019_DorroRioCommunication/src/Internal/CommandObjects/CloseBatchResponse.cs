/*
 * Data-contract reply to a close-batch request whose only content is the Succeeded flag.
 */
using System.ComponentModel;

namespace DorroRio.Communication.Internal.CommandObjects
{
    [DataContract]
    internal sealed class CloseBatchResponse
    {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CloseBatchResponse()
        {
        }

        [DataMember,
        EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool Succeeded { get; set; }
    }
}
