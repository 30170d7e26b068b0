/*
 * WCF service contract that runs a check by mnemonic at a chosen level of detail, plus a
 * parameterless Ping that returns a bool.
 */
using Epic.EnterpriseMonitoring.ApplicationData;
using System.ServiceModel;

namespace Epic.EnterpriseMonitoring
{
    /// <summary>
    /// CheckStatus and LevelOfDetail are declared as known types so the serializer can handle them
    /// on this contract.
    /// </summary>
    [ServiceContract(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services")]
    [ServiceKnownType(typeof(CheckStatus))]
    [ServiceKnownType(typeof(LevelOfDetail))]
    // ReSharper disable once InconsistentNaming
    public interface IHICheckService
    {
        [OperationContract]
        ResultFromCheck DoCheck(string mnemonic, LevelOfDetail level);

        [OperationContract]
        bool Ping();
    }
}
