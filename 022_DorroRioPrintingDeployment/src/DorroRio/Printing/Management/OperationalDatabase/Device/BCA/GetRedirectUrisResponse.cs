/*
 * Data contract for the reply of the redirect URI query, holding the URIs as a string array.
 */
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;

namespace DorroRio.Printing.Management.OperationalDatabase.Device.BCA
{
    [DataContract]
    public class GetRedirectUrisResponse
    {
        [DataMember]
        public string[] RedirectUris { get; set; }
    }
}
