/*
 * Data contract for the reply of the encryption-key command, holding ReportEKs as strings.
 */
using System.Runtime.Serialization;

namespace DorroRio.Printing.Management.OperationalDatabase.Device.BCA
{
    [DataContract]
    public class GetEncryptionKeysResponse
    {
        [DataMember]
        public string[] ReportEKs { get; set; }
    }
}
