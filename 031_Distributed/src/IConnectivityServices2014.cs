using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Threading.Tasks;

[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[ServiceContract(
    Namespace = "urn:epicsystems-com:Interconnect.2014.Services.Connectivity",
    ConfigurationName = "IConnectivityServices2014")]
public interface IConnectivityServices2014
{
    [OperationContract(
        Action = "urn:epicsystems-com:Interconnect.2014.Services.Connectivity.GetConnectivityInformation",
        ReplyAction = "urn:epicsystems-com:Interconnect.2014.Services.Connectivity.GetConnectivityInformationResponse")]
    [FaultContractAttribute(typeof(epicsystems.com.Interconnect._200405.Faults.FaultType), Action = "",
        Name = "InternalFault", Namespace = "urn:epicsystems.com:Interconnect.2004-05.Faults")]
    [FaultContractAttribute(typeof(epicsystems.com.Interconnect._200405.Faults.FaultType), Action = "",
        Name = "ApplicationFault", Namespace = "urn:epicsystems.com:Interconnect.2004-05.Faults")]
    epicsystemscom.Interconnect._2014.Services.Connectivity.CacheCommTestResult
        GetConnectivityInformation();

    [OperationContract(
        Action = "urn:epicsystems-com:Interconnect.2014.Services.Connectivity.GetConnectivityInformation",
        ReplyAction = "urn:epicsystems-com:Interconnect.2014.Services.Connectivity.GetConnectivityInformationResponse")]
    Task<epicsystemscom.Interconnect._2014.Services.Connectivity.CacheCommTestResult>
        GetConnectivityInformationAsync();
}
