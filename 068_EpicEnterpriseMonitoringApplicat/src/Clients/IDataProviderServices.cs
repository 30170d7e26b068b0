using System;
using System.ServiceModel;

namespace Epic.EnterpriseMonitoring.ApplicationData.Clients
{
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "IDataProviderServices", Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices")]
    public interface IDataProviderServices
    {
        [OperationContract(Action = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetDataAsDataTable", ReplyAction = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetDataAsDataTableResponse")]
        [XmlSerializerFormat]
        GetDataAsDataTableResponse GetDataAsDataTable(GetDataAsDataTableRequest request);

        [OperationContract(Action = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetData", ReplyAction = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetDataResponse")]
        [XmlSerializerFormat]
        GetDataResponse GetData(GetDataRequest request);

        [OperationContract(Action = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetLatestDataAsDataTable", ReplyAction = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetLatestDataAsDataTableResponse")]
        [XmlSerializerFormat]
        GetLatestDataAsDataTableResponse GetLatestDataAsDataTable(GetLatestDataAsDataTableRequest request);

        [OperationContract(Action = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetLatestData", ReplyAction = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetLatestDataResponse")]
        [XmlSerializerFormat]
        GetLatestDataResponse GetLatestData(GetLatestDataRequest request);

        [OperationContract(Action = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetResources", ReplyAction = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetResourcesResponse")]
        [XmlSerializerFormat]
        GetResourcesResponse GetResources(GetResourcesRequest request);

        [OperationContract(Action = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetResourceGroups", ReplyAction = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetResourceGroupsResponse")]
        [XmlSerializerFormat]
        GetResourceGroupsResponse GetResourceGroups(GetResourceGroupsRequest request);

        [OperationContract(Action = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetResourceDisplayModes", ReplyAction = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetResourceDisplayModesResponse")]
        [XmlSerializerFormat]
        GetResourceDisplayModesResponse GetResourceDisplayModes(GetResourceDisplayModesRequest request);

        [OperationContract(Action = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetLogTypes", ReplyAction = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetLogTypesResponse")]
        [XmlSerializerFormat]
        GetLogTypesResponse GetLogTypes(GetLogTypesRequest request);

        [OperationContract(Action = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetAttributes", ReplyAction = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetAttributesResponse")]
        [XmlSerializerFormat]
        GetAttributesResponse GetAttributes(GetAttributesRequest request);

        [OperationContract(Action = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetResourceTypes", ReplyAction = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetResourceTypesResponse")]
        [XmlSerializerFormat]
        GetResourceTypesResponse GetResourceTypes(GetResourceTypesRequest request);

        [OperationContract(Action = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetContexts", ReplyAction = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetContextsResponse")]
        [XmlSerializerFormat]
        GetContextsResponse GetContexts(GetContextsRequest request);

        [OperationContract(Action = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetCurrentAlerts", ReplyAction = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetCurrentAlertsResponse")]
        [XmlSerializerFormat]
        GetCurrentAlertsResponse GetCurrentAlerts(GetCurrentAlertsRequest request);

        [OperationContract(Action = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetSystemPulseVersion", ReplyAction = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices.GetSystemPulseVersionResponse")]
        [XmlSerializerFormat]
        GetSystemPulseVersionResponse GetSystemPulseVersion(GetSystemPulseVersionRequest request);
    }
}
