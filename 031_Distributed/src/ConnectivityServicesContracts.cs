// Data contracts of the Interconnect connectivity service reference (IConnectivityServices2014): the
// operation's result and the fault type its operation declares.
using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace epicsystemscom.Interconnect._2014.Services.Connectivity
{
    /// <summary>The connectivity test's answer: whether the instance reaches its database, and why not.</summary>
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "CacheCommTestResult", Namespace = "urn:epicsystems-com:Interconnect.2014.Services.Connectivity")]
    public class CacheCommTestResult
    {
        [DataMember]
        public bool Success { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}

namespace epicsystems.com.Interconnect._200405.Faults
{
    /// <summary>The detail of the service's InternalFault and ApplicationFault.</summary>
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "FaultType", Namespace = "urn:epicsystems.com:Interconnect.2004-05.Faults")]
    public class FaultType
    {
    }
}
