using System;
using Epic.EnterpriseMonitoring.ApplicationData;
using System.ServiceModel;

[System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "3.0.0.0")]
[ServiceContract(Namespace = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services", ConfigurationName = "IAsyncDataFilerService")]
public interface IAsyncDataFilerService
{
    [OperationContract(IsOneWay = true, Action = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IAsyncDataFilerService/LogDataAsync")]
    [XmlSerializerFormat]
    void LogDataAsync(string FullyQualifiedDomainName, string HostName, string Instance, string Environment,
        EntryList Entries);


    [OperationContract(IsOneWay = true, Action = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IAsyncDataFilerService/LogOldDataAsync")]
    [XmlSerializerFormat]
    void LogOldDataAsync(string FullyQualifiedDomainName, string HostName, string Instance, string Environment,
        EntryList Entries);


    [OperationContract(IsOneWay = true, Action = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IAsyncDataFilerService/LogDataAsyncResend")]
    [XmlSerializerFormat]
    void LogDataAsyncResend(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime);


    [OperationContract(IsOneWay = true, Action = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IAsyncDataFilerService/LogOldDataAsyncResend")]
    [XmlSerializerFormat]
    void LogOldDataAsyncResend(string FullyQualifiedDomainName, string HostName, string Instance, string Environment,
        EntryList Entries, DateTime retryTime);

    [OperationContract(IsOneWay = true, Action = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IAsyncDataFilerService/LogLowPriorityDataAsync")]
    [XmlSerializerFormat]
    void LogLowPriorityDataAsync(string FullyQualifiedDomainName, string HostName, string Instance, string Environment,
        EntryList Entries);

    [OperationContract(IsOneWay = true, Action = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IAsyncDataFilerService/LogOldLowPriorityDataAsync")]
    [XmlSerializerFormat]
    void LogOldLowPriorityDataAsync(string FullyQualifiedDomainName, string HostName, string Instance, string Environment,
        EntryList Entries);


    [OperationContract(IsOneWay = true, Action = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IAsyncDataFilerService/LogLowPriorityDataAsyncResend")]
    [XmlSerializerFormat]
    void LogLowPriorityDataAsyncResend(string FullyQualifiedDomainName, string HostName, string Instance, string Environment,
        EntryList Entries, DateTime retryTime);

    [OperationContract(IsOneWay = true, Action = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IAsyncDataFilerService/LogOldLowPriorityDataAsyncResend")]
    [XmlSerializerFormat]
    void LogOldLowPriorityDataAsyncResend(string FullyQualifiedDomainName, string HostName, string Instance, string Environment,
        EntryList Entries, DateTime retryTime);

    [OperationContract(IsOneWay = true, Action = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IAsyncDataFilerService/LogHighPriorityDataAsync")]
    [XmlSerializerFormat]
    void LogHighPriorityDataAsync(string FullyQualifiedDomainName, string HostName, string Instance, string Environment,
        EntryList Entries);

    [OperationContract(IsOneWay = true, Action = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IAsyncDataFilerService/LogOldHighPriorityDataAsync")]
    [XmlSerializerFormat]
    void LogOldHighPriorityDataAsync(string FullyQualifiedDomainName, string HostName, string Instance, string Environment,
        EntryList Entries);

    [OperationContract(IsOneWay = true, Action = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IAsyncDataFilerService/LogHighPriorityDataAsyncResend")]
    [XmlSerializerFormat]
    void LogHighPriorityDataAsyncResend(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime);

    [OperationContract(IsOneWay = true, Action = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services/IAsyncDataFilerService/LogOldHighPriorityDataAsyncResend")]
    [XmlSerializerFormat]
    void LogOldHighPriorityDataAsyncResend(string FullyQualifiedDomainName, string HostName, string Instance, string Environment,
        EntryList Entries, DateTime retryTime);

    /// <summary>
    /// This overload is maintained for backwards compatablity with old version DataFilerLogic clients.
    /// </summary>
    [Obsolete( "Please use the FQDN overload" )]
    void LogDataAsync(string HostName, string Instance, string Environment,
        EntryList Entries);

    /// <summary>
    /// This overload is maintained for backwards compatablity with old version DataFilerLogic clients.
    /// </summary>
    [Obsolete("Please use the FQDN overload")]
    void LogOldDataAsync(string HostName, string Instance, string Environment,
        EntryList Entries);

    /// <summary>
    /// This overload is maintained for backwards compatablity with old version DataFilerLogic clients.
    /// </summary>
    [Obsolete("Please use the FQDN overload")]
    void LogDataAsyncResend(string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime);

    /// <summary>
    /// This overload is maintained for backwards compatablity with old version DataFilerLogic clients.
    /// </summary>
    [Obsolete("Please use the FQDN overload")]
    void LogOldDataAsyncResend(string HostName, string Instance, string Environment,
        EntryList Entries, DateTime retryTime);

    /// <summary>
    /// This overload is maintained for backwards compatablity with old version DataFilerLogic clients.
    /// </summary>
    [Obsolete("Please use the FQDN overload")]
    void LogLowPriorityDataAsync(string HostName, string Instance, string Environment,
        EntryList Entries);

    /// <summary>
    /// This overload is maintained for backwards compatablity with old version DataFilerLogic clients.
    /// </summary>
    [Obsolete("Please use the FQDN overload")]
    void LogOldLowPriorityDataAsync(string HostName, string Instance, string Environment,
        EntryList Entries);

    /// <summary>
    /// This overload is maintained for backwards compatablity with old version DataFilerLogic clients.
    /// </summary>
    [Obsolete("Please use the FQDN overload")]
    void LogLowPriorityDataAsyncResend(string HostName, string Instance, string Environment,
        EntryList Entries, DateTime retryTime);

    /// <summary>
    /// This overload is maintained for backwards compatablity with old version DataFilerLogic clients.
    /// </summary>
    [Obsolete("Please use the FQDN overload")]
    void LogOldLowPriorityDataAsyncResend(string HostName, string Instance, string Environment,
        EntryList Entries, DateTime retryTime);

    /// <summary>
    /// This overload is maintained for backwards compatablity with old version DataFilerLogic clients.
    /// </summary>
    [Obsolete("Please use the FQDN overload")]
    void LogHighPriorityDataAsync(string HostName, string Instance, string Environment,
        EntryList Entries);

    /// <summary>
    /// This overload is maintained for backwards compatablity with old version DataFilerLogic clients.
    /// </summary>
    [Obsolete("Please use the FQDN overload")]
    void LogOldHighPriorityDataAsync(string HostName, string Instance, string Environment,
        EntryList Entries);

    /// <summary>
    /// This overload is maintained for backwards compatablity with old version DataFilerLogic clients.
    /// </summary>
    [Obsolete("Please use the FQDN overload")]
    void LogHighPriorityDataAsyncResend(string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime);

    /// <summary>
    /// This overload is maintained for backwards compatablity with old version DataFilerLogic clients.
    /// </summary>
    [Obsolete("Please use the FQDN overload")]
    void LogOldHighPriorityDataAsyncResend(string HostName, string Instance, string Environment,
        EntryList Entries, DateTime retryTime);
}
