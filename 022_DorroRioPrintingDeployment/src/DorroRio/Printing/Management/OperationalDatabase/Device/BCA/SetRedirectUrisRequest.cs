/*
 * Data contract sent as the request body when saving redirect URIs.
 */
using System.Runtime.Serialization;

namespace DorroRio.Printing.Management.OperationalDatabase.Device.BCA
{
    [DataContract]
    public class SetRedirectUrisRequest
    {
        [DataMember]
        public string[] RedirectUris { get; set; }
    }
}
