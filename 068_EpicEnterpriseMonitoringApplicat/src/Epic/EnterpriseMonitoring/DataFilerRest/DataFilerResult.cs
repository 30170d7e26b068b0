/*
 * Data contract holding one integer status value, serialized under an empty namespace.
 */
using System.Runtime.Serialization;

namespace Epic.EnterpriseMonitoring.DataFilerRest
{
    [DataContract(Namespace = "")]
    public class DataFilerResult
    {
        [DataMember]
        public int Status { get; set; }
    }
}
