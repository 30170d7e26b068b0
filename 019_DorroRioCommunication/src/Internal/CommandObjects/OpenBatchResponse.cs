/*
 * Data-contract reply that returns the identifier of an opened batch as a single string.
 */
using System;
using System.ComponentModel;

namespace DorroRio.Communication.Internal.CommandObjects
{
    [DataContract]
    internal sealed class OpenBatchResponse
    {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public OpenBatchResponse()
        {
        }

        [DataMember,
        EditorBrowsable(EditorBrowsableState.Advanced)]
        public String BatchId { get; set; }
    }
}
