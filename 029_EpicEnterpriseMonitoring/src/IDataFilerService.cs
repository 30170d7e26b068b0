#pragma warning disable 1591

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services", ConfigurationName="IDataFilerService")]
public interface IDataFilerService {
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/Ping", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerService/PingRespons" +
        "e")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    int Ping();
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/GetQueueReadyFlag", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerService/GetQueueRe" +
        "adyFlagResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    bool GetQueueReadyFlag();
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/GetLowPriorityQueueReadyFlag", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerSer" +
        "vice/GetLowPriorityQueueReadyFlagResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    bool GetLowPriorityQueueReadyFlag();
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/GetHighPriorityQueueReadyFlag", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerSer" +
        "vice/GetHighPriorityQueueReadyFlagResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    bool GetHighPriorityQueueReadyFlag();
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/CanLogEmptyPayloadAsync", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerService" +
        "/CanLogEmptyPayloadAsyncResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    bool CanLogEmptyPayloadAsync();
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/CanLogEmptyLowPriorityPayloadAsync", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerSer" +
        "vice/CanLogEmptyLowPriorityPayloadAsyncResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    bool CanLogEmptyLowPriorityPayloadAsync();
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/CanLogEmptyHighPriorityPayloadAsync", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerS" +
        "ervice/CanLogEmptyHighPriorityPayloadAsyncResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    bool CanLogEmptyHighPriorityPayloadAsync();
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/EnvironmentUserName", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerServi" +
        "ce/EnvironmentUserNameResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    string EnvironmentUserName();
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/RegisterResource", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerService" +
        "/RegisterResourceResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    int RegisterResource(string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.ResourcePropertiesWrapper DetailInfo);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/RegisterResourceByLogType", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerServ" +
        "ice/RegisterResourceByLogTypeResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    int RegisterResourceByLogType(string HostName, string LogType, string Context, Epic.EnterpriseMonitoring.ApplicationData.ResourcePropertiesWrapper DetailInfo);
    
    int RemoveResource(string HostName, string Instance, string Environment);
    
    [System.Obsolete("Please use the FQDN overload")]
    int TagResource(string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.Tag[] Tags);
    
    [System.Obsolete("Please use the FQDN overload")]
    int LogData(string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries, int Priority);
    
    [System.Obsolete("Please use the FQDN overload")]
    int LogLowPriorityData(string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries);
    
    [System.Obsolete("Please use the FQDN overload")]
    int LogHighPriorityData(string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries);
    
    [System.Obsolete("Please use the FQDN overload")]
    int LogOldData(string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries);
    
    [System.Obsolete("Please use the FQDN overload")]
    int LogLowPriorityOldData(string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries);
    
    [System.Obsolete("Please use the FQDN overload")]
    int LogHighPriorityOldData(string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries);
    
    [System.Obsolete("Please use the FQDN overload")]
    int LogDataSync(string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries);
    
    [System.Obsolete("Please use the FQDN overload")]
    void LogDataResend(string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries, System.DateTime retryTime);
    
    [System.Obsolete("Please use the FQDN overload")]
    void LogLowPriorityDataResend(string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries, System.DateTime retryTime);
    
    [System.Obsolete("Please use the FQDN overload")]
    void LogHighPriorityDataResend(string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries, System.DateTime retryTime);
    
    [System.Obsolete("Please use the FQDN overload")]
    void LogOldDataResend(string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries, System.DateTime retryTime);
    
    [System.Obsolete("Please use the FQDN overload")]
    void LogLowPriorityOldDataResend(string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries, System.DateTime retryTime);
    
    [System.Obsolete("Please use the FQDN overload")]
    void LogHighPriorityOldDataResend(string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries, System.DateTime retryTime);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/LogAlert", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerServic" +
        "e/LogAlertResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    int LogAlert();
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/GetManagementActions", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerSe" +
        "rvice/GetManagementActionsResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    Epic.EnterpriseMonitoring.ApplicationData.ManagementActionSet GetManagementActions();
    
    [System.Obsolete("Please use the FQDN overload")]
    int ManagementListenerStarted(string HostName, int Port);
    
    [System.Obsolete("Please use the FQDN overload")]
    int RegisterHost(string HostName, string instance, string environment, int Port);
    
    [System.Obsolete("Please use the FQDN overload")]
    int ManagementListenerStopped(string HostName);
    
    [System.Obsolete("Please use the FQDN overload")]
    int DisableHost(string HostName, string instance, string environment);
    
    [System.Obsolete("Please use the FQDN overload")]
    int RegisterWebAppHost(string HostName, string Instance, string HostSetting, int Port, bool UseHttps);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/CheckResourcesStatus", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerS" +
        "ervice/CheckResourcesStatusResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    int CheckResourcesStatus(int freqency);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/GetFilingStats", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerS" +
        "ervice/GetFilingStatsResponse")]
    Epic.EnterpriseMonitoring.ApplicationData.EntryList GetFilingStats(Epic.EnterpriseMonitoring.ApplicationData.LevelOfDetail level);
    
    [System.Obsolete("Please use the FQDN overload")]
    bool HIChkServiceHostConnectivity(string hostName, string instance, string application, int port);
    
    [System.Obsolete("Please use the FQDN overload")]
    string HIChkServiceHostConnectivityDetails(string hostName, string instance, string application, int port, bool useHttps);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IsGUIDPresentInKeyValues", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerSe" +
        "rvice/IsGUIDPresentInKeyValuesResponse")]
    int IsGUIDPresentInKeyValues(string guid);
    
    [System.Obsolete("Please use the FQDN overload")]
    int UpdateHostNetworkName(string hostname, string instance, string environment, string customNetworkName);
    
    [System.Obsolete("Please use the FQDN overload")]
    int UpdateHostHttps(string hostname, string instance, string environment, bool useHttps);
    
    [System.Obsolete("Please use the FQDN overload")]
    string SetConfigurationAuditorEnabledForFarm(string machineName, string farmName, bool enable, bool forceSet);
    
    [System.Obsolete("Please use the FQDN overload")]
    string SetLoginTimeCollectionEnabledForFarm(string machineName, string farmName, bool enable, bool forceSet);

    [System.ServiceModel.OperationContractAttribute(Action = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/DisableAlertingOnResource", ReplyAction = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerService/DisableAlertingOnResource")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    int DisableAlertingOnResource(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, int DurationInMinutes, bool DisableChildResources);

    [System.ServiceModel.OperationContractAttribute(Action = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/EnableAlertingOnResource", ReplyAction = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerService/EnableAlertingOnResource")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    int EnableAlertingOnResource(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, bool EnableChildResources);

    [System.ServiceModel.OperationContractAttribute(Action = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/RemoveResource", ReplyAction = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerService/RemoveResourceResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    int RemoveResource(string FullyQualifiedDomainName, string HostName, string Instance, string Environment);

    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/TagResource", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerServic" +
        "e/TagResourceResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    int TagResource(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.Tag[] Tags);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/LogData", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerServic" +
        "e/LogDataResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    int LogData(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries, int Priority);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/LogLowPriorityData", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerS" +
        "ervice/LogLowPriorityDataResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    int LogLowPriorityData(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/LogHighPriorityData", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerS" +
        "ervice/LogHighPriorityDataResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    int LogHighPriorityData(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/LogOldData", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerServic" +
        "e/LogOldDataResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    int LogOldData(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/LogLowPriorityOldData", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFil" +
        "erService/LogLowPriorityOldDataResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    int LogLowPriorityOldData(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/LogHighPriorityOldData", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFil" +
        "erService/LogHighPriorityOldDataResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    int LogHighPriorityOldData(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/LogDataSync", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerServ" +
        "ice/LogDataSyncResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    int LogDataSync(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/LogDataResend")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    void LogDataResend(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries, System.DateTime retryTime);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/LogLowPriorityDataResend" +
        "")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    void LogLowPriorityDataResend(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries, System.DateTime retryTime);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/LogHighPriorityDataResend" +
        "")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    void LogHighPriorityDataResend(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries, System.DateTime retryTime);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/LogOldDataResend")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    void LogOldDataResend(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries, System.DateTime retryTime);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/LogLowPriorityOldDataRes" +
        "end")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    void LogLowPriorityOldDataResend(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries, System.DateTime retryTime);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/LogHighPriorityOldDataRes" +
        "end")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    void LogHighPriorityOldDataResend(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, Epic.EnterpriseMonitoring.ApplicationData.EntryList Entries, System.DateTime retryTime);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/ManagementListenerStarted", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerS" +
        "ervice/ManagementListenerStartedResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    int ManagementListenerStarted(string FullyQualifiedDomainName, string HostName, int Port);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/RegisterHost", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerServ" +
        "ice/RegisterHostResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    int RegisterHost(string FullyQualifiedDomainName, string HostName, string instance, string environment, int Port);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/ManagementListenerStopped", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerS" +
        "ervice/ManagementListenerStoppedResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    int ManagementListenerStopped(string FullyQualifiedDomainName, string HostName);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/DisableHost", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerServ" +
        "ice/DisableHostResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    int DisableHost(string FullyQualifiedDomainName, string HostName, string instance, string environment);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/RegisterWebAppHost", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerS" +
        "ervice/RegisterWebAppHostResponse")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    int RegisterWebAppHost(string FullyQualifiedDomainName, string HostName, string Instance, string HostSetting, int Port, bool UseHttps);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/HIChkServiceHostConnectivity", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerSe" +
        "rvice/HIChkServiceHostConnectivityResponse")]
    bool HIChkServiceHostConnectivity(string FullyQualifiedDomainName, string hostName, string instance, string application, int port);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/HIChkServiceHostConnectivityDetails" +
        "", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerService/HICh" +
        "kServiceHostConnectivityDetailsResponse")]
    string HIChkServiceHostConnectivityDetails(string FullyQualifiedDomainName, string hostName, string instance, string application, int port, bool useHttps);

    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/UpdateHostNetworkName", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerSe" +
        "rvice/UpdateHostNetworkNameResponse")]
    int UpdateHostNetworkName(string FullyQualifiedDomainName, string hostname, string instance, string environment, string customNetworkName);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/UpdateHostHttps", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerServ" +
        "ice/UpdateHostHttpsResponse")]
    int UpdateHostHttps(string FullyQualifiedDomainName, string hostname, string instance, string environment, bool useHttps);

    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/SetConfigurationAuditorEnabledFo" +
        "rFarm", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerServic" +
        "e/SetConfigurationAuditorEnabledForFarmResponse")]
    string SetConfigurationAuditorEnabledForFarm(string FullyQualifiedDomainName, string machineName, string farmName, bool enable, bool forceSet);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/SetLoginTimeCollectionEnabledFo" +
        "rFarm", ReplyAction="urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IDataFilerServic" +
        "e/SetLoginTimeCollectionEnabledForFarmResponse")]
    string SetLoginTimeCollectionEnabledForFarm(string FullyQualifiedDomainName, string machineName, string farmName, bool enable, bool forceSet);
}
#pragma warning restore 1591
