// The message contracts of IDataProviderServices (the request and response wrappers its generated client fills and reads).
namespace Epic.EnterpriseMonitoring.ApplicationData.Clients
{
    using System.ServiceModel;

    [MessageContract(WrapperName = "GetDataAsDataTable", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetDataAsDataTableRequest
    {
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 0)]
        public int[] ResourceIDs;
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 1)]
        public string[] Contexts;
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 2)]
        public int[] AttributeIDs;
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 3)]
        public System.DateTime StartTime;
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 4)]
        public System.DateTime EndTime;
    }

    [MessageContract(WrapperName = "GetDataAsDataTableResponse", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetDataAsDataTableResponse
    {
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 0)]
        public System.Data.DataTable GetDataAsDataTableResult;
    }

    [MessageContract(WrapperName = "GetData", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetDataRequest
    {
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 0)]
        public int[] ResourceIDs;
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 1)]
        public string[] Contexts;
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 2)]
        public int[] AttributeIDs;
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 3)]
        public System.DateTime StartTime;
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 4)]
        public System.DateTime EndTime;
    }

    [MessageContract(WrapperName = "GetDataResponse", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetDataResponse
    {
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 0)]
        public ResourceData GetDataResult;
    }

    [MessageContract(WrapperName = "GetLatestDataAsDataTable", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetLatestDataAsDataTableRequest
    {
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 0)]
        public int[] ResourceIDs;
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 1)]
        public string[] Contexts;
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 2)]
        public int[] AttributeIDs;
    }

    [MessageContract(WrapperName = "GetLatestDataAsDataTableResponse", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetLatestDataAsDataTableResponse
    {
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 0)]
        public LatestValuesDS.LatestValueDataTable GetLatestDataAsDataTableResult;
    }

    [MessageContract(WrapperName = "GetLatestData", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetLatestDataRequest
    {
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 0)]
        public int[] ResourceIDs;
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 1)]
        public string[] Contexts;
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 2)]
        public int[] AttributeIDs;
    }

    [MessageContract(WrapperName = "GetLatestDataResponse", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetLatestDataResponse
    {
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 0)]
        public LatestData GetLatestDataResult;
    }

    [MessageContract(WrapperName = "GetResources", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetResourcesRequest
    {
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 0)]
        public byte[] SerialNumber;
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 1)]
        public System.Nullable<int> ResourceTypeID;
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 2)]
        public string ResourceGroup;
    }

    [MessageContract(WrapperName = "GetResourcesResponse", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetResourcesResponse
    {
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 0)]
        public Resource[] GetResourcesResult;
    }

    [MessageContract(WrapperName = "GetResourceGroups", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetResourceGroupsRequest
    {
    }

    [MessageContract(WrapperName = "GetResourceGroupsResponse", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetResourceGroupsResponse
    {
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 0)]
        public string[] GetResourceGroupsResult;
    }

    [MessageContract(WrapperName = "GetResourceDisplayModes", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetResourceDisplayModesRequest
    {
    }

    [MessageContract(WrapperName = "GetResourceDisplayModesResponse", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetResourceDisplayModesResponse
    {
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 0)]
        public ResourceDisplayMode[] GetResourceDisplayModesResult;
    }

    [MessageContract(WrapperName = "GetLogTypes", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetLogTypesRequest
    {
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 0)]
        public int ResourceTypeID;
    }

    [MessageContract(WrapperName = "GetLogTypesResponse", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetLogTypesResponse
    {
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 0)]
        public LogType[] GetLogTypesResult;
    }

    [MessageContract(WrapperName = "GetAttributes", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetAttributesRequest
    {
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 0)]
        public int LogTypeID;
    }

    [MessageContract(WrapperName = "GetAttributesResponse", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetAttributesResponse
    {
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 0)]
        public Attribute[] GetAttributesResult;
    }

    [MessageContract(WrapperName = "GetResourceTypes", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetResourceTypesRequest
    {
    }

    [MessageContract(WrapperName = "GetResourceTypesResponse", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetResourceTypesResponse
    {
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 0)]
        public ResourceType[] GetResourceTypesResult;
    }

    [MessageContract(WrapperName = "GetContexts", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetContextsRequest
    {
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 0)]
        public int[] ResourceIDs;
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 1)]
        public int[] AttributeIDs;
    }

    [MessageContract(WrapperName = "GetContextsResponse", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetContextsResponse
    {
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 0)]
        public string[] GetContextsResult;
    }

    [MessageContract(WrapperName = "GetCurrentAlerts", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetCurrentAlertsRequest
    {
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 0)]
        public string ResourceGroup;
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 1)]
        public int[] ResourceIDs;
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 2)]
        public int[] AttributeIDs;
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 3)]
        public short Severity;
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 4)]
        public System.DateTime LastSatisfiedStart;
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 5)]
        public System.DateTime LastSatisfiedEnd;
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 6)]
        public System.DateTime SatisfiedSinceStart;
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 7)]
        public System.DateTime SatisfiedSinceEnd;
    }

    [MessageContract(WrapperName = "GetCurrentAlertsResponse", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetCurrentAlertsResponse
    {
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 0)]
        public AlertData GetCurrentAlertsResult;
    }

    [MessageContract(WrapperName = "GetSystemPulseVersion", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetSystemPulseVersionRequest
    {
    }

    [MessageContract(WrapperName = "GetSystemPulseVersionResponse", WrapperNamespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", IsWrapped = true)]
    public class GetSystemPulseVersionResponse
    {
        [MessageBodyMember(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2010.DataProviderServices", Order = 0)]
        public string GetSystemPulseVersionResult;
    }

}
