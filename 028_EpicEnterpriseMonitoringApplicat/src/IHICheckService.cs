using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.ApplicationLogic {
[ServiceContractAttribute(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services", ConfigurationName = "IHICheckService")]
[GeneratedCode("System.ServiceModel", "3.0.0.0")]
public interface IHICheckService
{
  [OperationContractAttribute(Action = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IHICheckService/DoCheck", ReplyAction = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IHICheckService/DoCheckResponse")]
  ResultFromCheck DoCheck(string mnemonic, LevelOfDetail level);

  [OperationContractAttribute(Action = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IHICheckService/Ping", ReplyAction = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IHICheckService/PingResponse")]
  bool Ping();
}
}
