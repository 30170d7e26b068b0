using System.ServiceModel;
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring
{
  /// <exclude/>
  [ServiceContract(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services")]
  [ServiceKnownType(typeof (LevelOfDetail))]
  [ServiceKnownType(typeof (CheckStatus))]
  public interface IHICheckService
  {
    /// <exclude/>
    [OperationContract]
    ResultFromCheck DoCheck(string mnemonic, LevelOfDetail level);

    /// <exclude/>
    [OperationContract]
    bool Ping();
  }
}
