using Epic.EnterpriseMonitoring;
using Epic.EnterpriseMonitoring.ApplicationData;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;

/// <summary>
/// A generated service client for talking to the <see cref="IAsyncDataFilerService"/> WCF service
/// </summary>
[GeneratedCode("System.ServiceModel", "3.0.0.0")]
[DebuggerStepThrough]
public class AsyncDataFilerServiceClient : ClientBase<IAsyncDataFilerService>, IAsyncDataFilerService
{
    /// <summary>
    /// Creates a log entry with the data filer (async)
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">The name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    public void LogDataAsync(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries)
    {
        base.Channel.LogDataAsync(FullyQualifiedDomainName, HostName, Instance, Environment, Entries);
    }

    /// <summary>
    /// Creates a log entry with the data filer for the old tables (async)
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">The name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    public void LogOldDataAsync(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries)
    {
        base.Channel.LogOldDataAsync(FullyQualifiedDomainName, HostName, Instance, Environment, Entries);
    }

    /// <summary>
    /// Log entry resend (async)
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">The name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">List of log entries to RE-add(simplify that this method is designed for).</param>
    /// <param name="retryTime">Time of log attempt.</param>
    public void LogDataAsyncResend(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime)
    {
        base.Channel.LogDataAsyncResend(FullyQualifiedDomainName, HostName, Instance, Environment, Entries, retryTime);
    }

    /// <summary>
    /// log entry resend to the old table(async)
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">The name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">List of log entries to RE-add(simplify that this method is designed for).</param>
    /// <param name="retryTime">Time of log attempt.</param>
    public void LogOldDataAsyncResend(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime)
    {
        base.Channel.LogOldDataAsyncResend(FullyQualifiedDomainName, HostName, Instance, Environment, Entries, retryTime);
    }

    /// <summary>
    /// Creates a low priority log entry with the data filer (async)
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">The name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    public void LogLowPriorityDataAsync(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries)
    {
        base.Channel.LogLowPriorityDataAsync(FullyQualifiedDomainName, HostName, Instance, Environment, Entries);
    }

    /// <summary>
    /// Creates a low priority log entry with the data filer for the old tables (async)
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">The name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    public void LogOldLowPriorityDataAsync(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries)
    {
        base.Channel.LogOldLowPriorityDataAsync(FullyQualifiedDomainName, HostName, Instance, Environment, Entries);
    }

    /// <summary>
    /// Low Priority log entry resend(async)
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">The name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">List of log entries to RE-add(simplify that this method is designed for).</param>
    /// <param name="retryTime">Time of log attempt.</param>
    public void LogLowPriorityDataAsyncResend(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime)
    {
        base.Channel.LogLowPriorityDataAsyncResend(FullyQualifiedDomainName, HostName, Instance, Environment, Entries, retryTime);
    }

    /// <summary>
    /// Low Priority log entry resend to the old tables(async)
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">The name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">List of log entries to RE-add(simplify that this method is designed for).</param>
    /// <param name="retryTime">Time of log attempt.</param>
    public void LogOldLowPriorityDataAsyncResend(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime)
    {
        base.Channel.LogOldLowPriorityDataAsyncResend(FullyQualifiedDomainName, HostName, Instance, Environment, Entries, retryTime);
    }

    /// <summary>
    /// Creates a high priority log entry with the data filer (async)
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">The name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    public void LogHighPriorityDataAsync(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries)
    {
        base.Channel.LogHighPriorityDataAsync(FullyQualifiedDomainName, HostName, Instance, Environment, Entries);
    }

    /// <summary>
    /// Creates a high priority log entry with the data filer for the old tables (async)
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">The name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    public void LogOldHighPriorityDataAsync(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries)
    {
        base.Channel.LogOldHighPriorityDataAsync(FullyQualifiedDomainName, HostName, Instance, Environment, Entries);
    }

    /// <summary>
    /// High Priority log entry resend(async)
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">The name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">List of log entries to RE-add(simplify that this method is designed for).</param>
    /// <param name="retryTime">Time of log attempt.</param>
    public void LogHighPriorityDataAsyncResend(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime)
    {
        base.Channel.LogHighPriorityDataAsyncResend(FullyQualifiedDomainName, HostName, Instance, Environment, Entries, retryTime);
    }

    /// <summary>
    /// High Priority log entry resend to the old tables(async)
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">The name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">List of log entries to RE-add(simplify that this method is designed for).</param>
    /// <param name="retryTime">Time of log attempt.</param>
    public void LogOldHighPriorityDataAsyncResend(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime)
    {
        base.Channel.LogOldHighPriorityDataAsyncResend(FullyQualifiedDomainName, HostName, Instance, Environment, Entries, retryTime);
    }

    /// <summary>
    /// Creates a client using the default endpoint configuration.
    /// </summary>
    public AsyncDataFilerServiceClient()
    {
    }

    /// <summary>
    /// Creates a client using the named endpoint configuration.
    /// </summary>
    /// <param name="endpointConfigurationName">Name of the endpoint in the configuration file.</param>
    public AsyncDataFilerServiceClient(string endpointConfigurationName) : base(endpointConfigurationName)
    {
    }

    /// <summary>
    /// Creates a client using the named endpoint configuration and the given address.
    /// </summary>
    /// <param name="endpointConfigurationName">Name of the endpoint in the configuration file.</param>
    /// <param name="remoteAddress">Address of the service.</param>
    public AsyncDataFilerServiceClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
    {
    }

    /// <summary>
    /// Creates a client using the named endpoint configuration and the given address.
    /// </summary>
    /// <param name="endpointConfigurationName">Name of the endpoint in the configuration file.</param>
    /// <param name="remoteAddress">Address of the service.</param>
    public AsyncDataFilerServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
    {
    }

    /// <summary>
    /// Creates a client using the given binding and address.
    /// </summary>
    /// <param name="binding">Binding to use.</param>
    /// <param name="remoteAddress">Address of the service.</param>
    public AsyncDataFilerServiceClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
    {
    }

    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">The name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    [Obsolete("Please use the FQDN overload")]
    public void LogDataAsync(string HostName, string Instance, string Environment, EntryList Entries)
    {
        LogDataAsync(string.Empty, HostName, Instance, Environment, Entries);
    }
    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">The name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    [Obsolete("Please use the FQDN overload")]
    public void LogOldDataAsync(string HostName, string Instance, string Environment, EntryList Entries)
    {
        LogOldDataAsync(string.Empty, HostName, Instance, Environment, Entries);
    }
    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">The name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    /// <param name="retryTime">Time of log attempt.</param>
    [Obsolete("Please use the FQDN overload")]
    public void LogDataAsyncResend(string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime)
    {
        LogDataAsyncResend(string.Empty, HostName, Instance, Environment, Entries, retryTime);
    }
    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">The name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    /// <param name="retryTime">The time that the resend occurred.</param>
    [Obsolete("Please use the FQDN overload")]
    public void LogOldDataAsyncResend(string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime)
    {
        LogOldDataAsyncResend(string.Empty, HostName, Instance, Environment, Entries, retryTime);
    }
    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">The name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    [Obsolete("Please use the FQDN overload")]
    public void LogLowPriorityDataAsync(string HostName, string Instance, string Environment, EntryList Entries)
    {
        LogLowPriorityDataAsync(string.Empty, HostName, Instance, Environment, Entries);
    }
    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">The name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    [Obsolete("Please use the FQDN overload")]
    public void LogOldLowPriorityDataAsync(string HostName, string Instance, string Environment, EntryList Entries)
    {
        LogOldLowPriorityDataAsync(string.Empty, HostName, Instance, Environment, Entries);
    }
    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">The name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    /// <param name="retryTime">Time of log attempt.</param>
    [Obsolete("Please use the FQDN overload")]
    public void LogLowPriorityDataAsyncResend(string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime)
    {
        LogLowPriorityDataAsyncResend(string.Empty, HostName, Instance, Environment, Entries, retryTime);
    }
    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">The name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    /// <param name="retryTime">Time of log attempt.</param>
    [Obsolete("Please use the FQDN overload")]
    public void LogOldLowPriorityDataAsyncResend(string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime)
    {
        LogOldLowPriorityDataAsyncResend(string.Empty, HostName, Instance, Environment, Entries, retryTime);
    }
    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">The name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    [Obsolete("Please use the FQDN overload")]
    public void LogHighPriorityDataAsync(string HostName, string Instance, string Environment, EntryList Entries)
    {
        LogHighPriorityDataAsync(string.Empty, HostName, Instance, Environment, Entries);
    }
    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">The name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    [Obsolete("Please use the FQDN overload")]
    public void LogOldHighPriorityDataAsync(string HostName, string Instance, string Environment, EntryList Entries)
    {
        LogOldHighPriorityDataAsync(string.Empty, HostName, Instance, Environment, Entries);
    }
    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">The name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    /// <param name="retryTime">Time of log attempt.</param>
    [Obsolete("Please use the FQDN overload")]
    public void LogHighPriorityDataAsyncResend(string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime)
    {
        LogHighPriorityDataAsyncResend(string.Empty, HostName, Instance, Environment, Entries, retryTime);
    }
    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">The name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    /// <param name="retryTime">Time of log attempt.</param>
    [Obsolete("Please use the FQDN overload")]
    public void LogOldHighPriorityDataAsyncResend(string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime)
    {
        LogOldHighPriorityDataAsyncResend(string.Empty, HostName, Instance, Environment, Entries, retryTime);
    }
}
