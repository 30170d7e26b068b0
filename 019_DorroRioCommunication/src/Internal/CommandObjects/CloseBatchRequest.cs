/*
 * Data-contract message carrying the batch identifiers to close. BatchId is an array, so one
 * request can name several batches.
 */
using System;
using System.ComponentModel;

namespace DorroRio.Communication.Internal.CommandObjects
{
    [DataContract]
    internal sealed class CloseBatchRequest
    {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CloseBatchRequest()
        {
        }

        [DataMember,
        EditorBrowsable(EditorBrowsableState.Advanced)]
        public String[] BatchId { get; set; }
    }
}
