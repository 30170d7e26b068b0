namespace Epic.EnterpriseMonitoring.ApplicationData.Clients {
    using System.Data;
    using Epic.EnterpriseMonitoring.ApplicationData;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DataProviderServicesClient : System.ServiceModel.ClientBase<IDataProviderServices>, IDataProviderServices {
        
        public DataProviderServicesClient() {
        }
        
        public DataProviderServicesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DataProviderServicesClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DataProviderServicesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DataProviderServicesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDataAsDataTableResponse IDataProviderServices.GetDataAsDataTable(GetDataAsDataTableRequest request) {
            return base.Channel.GetDataAsDataTable(request);
        }
        
        public System.Data.DataTable GetDataAsDataTable(int[] ResourceIDs, string[] Contexts, int[] AttributeIDs, System.DateTime StartTime, System.DateTime EndTime) {
            GetDataAsDataTableRequest inValue = new GetDataAsDataTableRequest();
            inValue.ResourceIDs = ResourceIDs;
            inValue.Contexts = Contexts;
            inValue.AttributeIDs = AttributeIDs;
            inValue.StartTime = StartTime;
            inValue.EndTime = EndTime;
            GetDataAsDataTableResponse retVal = ((IDataProviderServices)(this)).GetDataAsDataTable(inValue);
            return retVal.GetDataAsDataTableResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDataResponse IDataProviderServices.GetData(GetDataRequest request) {
            return base.Channel.GetData(request);
        }
        
        public ResourceData GetData(int[] ResourceIDs, string[] Contexts, int[] AttributeIDs, System.DateTime StartTime, System.DateTime EndTime) {
            GetDataRequest inValue = new GetDataRequest();
            inValue.ResourceIDs = ResourceIDs;
            inValue.Contexts = Contexts;
            inValue.AttributeIDs = AttributeIDs;
            inValue.StartTime = StartTime;
            inValue.EndTime = EndTime;
            GetDataResponse retVal = ((IDataProviderServices)(this)).GetData(inValue);
            return retVal.GetDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetLatestDataAsDataTableResponse IDataProviderServices.GetLatestDataAsDataTable(GetLatestDataAsDataTableRequest request) {
            return base.Channel.GetLatestDataAsDataTable(request);
        }
        
        public LatestValuesDS.LatestValueDataTable GetLatestDataAsDataTable(int[] ResourceIDs, string[] Contexts, int[] AttributeIDs) {
            GetLatestDataAsDataTableRequest inValue = new GetLatestDataAsDataTableRequest();
            inValue.ResourceIDs = ResourceIDs;
            inValue.Contexts = Contexts;
            inValue.AttributeIDs = AttributeIDs;
            GetLatestDataAsDataTableResponse retVal = ((IDataProviderServices)(this)).GetLatestDataAsDataTable(inValue);
            return retVal.GetLatestDataAsDataTableResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetLatestDataResponse IDataProviderServices.GetLatestData(GetLatestDataRequest request) {
            return base.Channel.GetLatestData(request);
        }
        
        public LatestData GetLatestData(int[] ResourceIDs, string[] Contexts, int[] AttributeIDs) {
            GetLatestDataRequest inValue = new GetLatestDataRequest();
            inValue.ResourceIDs = ResourceIDs;
            inValue.Contexts = Contexts;
            inValue.AttributeIDs = AttributeIDs;
            GetLatestDataResponse retVal = ((IDataProviderServices)(this)).GetLatestData(inValue);
            return retVal.GetLatestDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetResourcesResponse IDataProviderServices.GetResources(GetResourcesRequest request) {
            return base.Channel.GetResources(request);
        }
        
        public Resource[] GetResources(byte[] SerialNumber, System.Nullable<int> ResourceTypeID, string ResourceGroup) {
            GetResourcesRequest inValue = new GetResourcesRequest();
            inValue.SerialNumber = SerialNumber;
            inValue.ResourceTypeID = ResourceTypeID;
            inValue.ResourceGroup = ResourceGroup;
            GetResourcesResponse retVal = ((IDataProviderServices)(this)).GetResources(inValue);
            return retVal.GetResourcesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetResourceGroupsResponse IDataProviderServices.GetResourceGroups(GetResourceGroupsRequest request) {
            return base.Channel.GetResourceGroups(request);
        }
        
        public string[] GetResourceGroups() {
            GetResourceGroupsRequest inValue = new GetResourceGroupsRequest();
            GetResourceGroupsResponse retVal = ((IDataProviderServices)(this)).GetResourceGroups(inValue);
            return retVal.GetResourceGroupsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetResourceDisplayModesResponse IDataProviderServices.GetResourceDisplayModes(GetResourceDisplayModesRequest request) {
            return base.Channel.GetResourceDisplayModes(request);
        }
        
        public ResourceDisplayMode[] GetResourceDisplayModes() {
            GetResourceDisplayModesRequest inValue = new GetResourceDisplayModesRequest();
            GetResourceDisplayModesResponse retVal = ((IDataProviderServices)(this)).GetResourceDisplayModes(inValue);
            return retVal.GetResourceDisplayModesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetLogTypesResponse IDataProviderServices.GetLogTypes(GetLogTypesRequest request) {
            return base.Channel.GetLogTypes(request);
        }
        
        public LogType[] GetLogTypes(int ResourceTypeID) {
            GetLogTypesRequest inValue = new GetLogTypesRequest();
            inValue.ResourceTypeID = ResourceTypeID;
            GetLogTypesResponse retVal = ((IDataProviderServices)(this)).GetLogTypes(inValue);
            return retVal.GetLogTypesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAttributesResponse IDataProviderServices.GetAttributes(GetAttributesRequest request) {
            return base.Channel.GetAttributes(request);
        }
        
        public Attribute[] GetAttributes(int LogTypeID) {
            GetAttributesRequest inValue = new GetAttributesRequest();
            inValue.LogTypeID = LogTypeID;
            GetAttributesResponse retVal = ((IDataProviderServices)(this)).GetAttributes(inValue);
            return retVal.GetAttributesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetResourceTypesResponse IDataProviderServices.GetResourceTypes(GetResourceTypesRequest request) {
            return base.Channel.GetResourceTypes(request);
        }
        
        public ResourceType[] GetResourceTypes() {
            GetResourceTypesRequest inValue = new GetResourceTypesRequest();
            GetResourceTypesResponse retVal = ((IDataProviderServices)(this)).GetResourceTypes(inValue);
            return retVal.GetResourceTypesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetContextsResponse IDataProviderServices.GetContexts(GetContextsRequest request) {
            return base.Channel.GetContexts(request);
        }
        
        public string[] GetContexts(int[] ResourceIDs, int[] AttributeIDs) {
            GetContextsRequest inValue = new GetContextsRequest();
            inValue.ResourceIDs = ResourceIDs;
            inValue.AttributeIDs = AttributeIDs;
            GetContextsResponse retVal = ((IDataProviderServices)(this)).GetContexts(inValue);
            return retVal.GetContextsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCurrentAlertsResponse IDataProviderServices.GetCurrentAlerts(GetCurrentAlertsRequest request) {
            return base.Channel.GetCurrentAlerts(request);
        }
        
        public AlertData GetCurrentAlerts(string ResourceGroup, int[] ResourceIDs, int[] AttributeIDs, short Severity, System.DateTime LastSatisfiedStart, System.DateTime LastSatisfiedEnd, System.DateTime SatisfiedSinceStart, System.DateTime SatisfiedSinceEnd) {
            GetCurrentAlertsRequest inValue = new GetCurrentAlertsRequest();
            inValue.ResourceGroup = ResourceGroup;
            inValue.ResourceIDs = ResourceIDs;
            inValue.AttributeIDs = AttributeIDs;
            inValue.Severity = Severity;
            inValue.LastSatisfiedStart = LastSatisfiedStart;
            inValue.LastSatisfiedEnd = LastSatisfiedEnd;
            inValue.SatisfiedSinceStart = SatisfiedSinceStart;
            inValue.SatisfiedSinceEnd = SatisfiedSinceEnd;
            GetCurrentAlertsResponse retVal = ((IDataProviderServices)(this)).GetCurrentAlerts(inValue);
            return retVal.GetCurrentAlertsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSystemPulseVersionResponse IDataProviderServices.GetSystemPulseVersion(GetSystemPulseVersionRequest request) {
            return base.Channel.GetSystemPulseVersion(request);
        }
        
        public string GetSystemPulseVersion() {
            GetSystemPulseVersionRequest inValue = new GetSystemPulseVersionRequest();
            GetSystemPulseVersionResponse retVal = ((IDataProviderServices)(this)).GetSystemPulseVersion(inValue);
            return retVal.GetSystemPulseVersionResult;
        }
    }
}
