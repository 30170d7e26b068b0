/*
 * Data contract for the save reply; the executor reads Success from it.
 */
using System.Runtime.Serialization;

namespace DorroRio.Printing.Management.OperationalDatabase.Device.BCA
{
    [DataContract]
    public class SetRedirectUrisResponse
    {
        [DataMember]
        public bool Success { get; set; }
    }
}
