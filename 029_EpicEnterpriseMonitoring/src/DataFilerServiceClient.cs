using Epic.EnterpriseMonitoring;
using Epic.EnterpriseMonitoring.ApplicationData;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;

/// <summary>
/// A generated service client for talking to the <see cref="IDataFilerService"/> WCF service
/// </summary>
[GeneratedCode("System.ServiceModel", "3.0.0.0")]
[DebuggerStepThrough]
public class DataFilerServiceClient : ClientBase<IDataFilerService>, IDataFilerService
{
    /// <summary>
    /// Creates a client using the default endpoint configuration.
    /// </summary>
    public DataFilerServiceClient()
    {
    }

    /// <summary>
    /// Creates a client using the named endpoint configuration.
    /// </summary>
    /// <param name="endpointConfigurationName">Name of the endpoint in the configuration file.</param>
    public DataFilerServiceClient(string endpointConfigurationName) : base(endpointConfigurationName)
    {
    }

    /// <summary>
    /// Creates a client using the named endpoint configuration and the given address.
    /// </summary>
    /// <param name="endpointConfigurationName">Name of the endpoint in the configuration file.</param>
    /// <param name="remoteAddress">Address of the service.</param>
    public DataFilerServiceClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
    {
    }

    /// <summary>
    /// Creates a client using the named endpoint configuration and the given address.
    /// </summary>
    /// <param name="endpointConfigurationName">Name of the endpoint in the configuration file.</param>
    /// <param name="remoteAddress">Address of the service.</param>
    public DataFilerServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
    {
    }

    /// <summary>
    /// Creates a client using the given binding and address.
    /// </summary>
    /// <param name="binding">Binding to use.</param>
    /// <param name="remoteAddress">Address of the service.</param>
    public DataFilerServiceClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
    {
    }

    /// <summary>
    /// Implement the IDataFiler.Ping() interface.
    /// </summary>
    /// <returns>Return a small int to indicated that the data filer is running.</returns>
    public int Ping()
    {
        return base.Channel.Ping();
    }

    /// <summary>
    /// Get the status of the data filer queue.
    /// </summary>
    /// <returns>Status of the data filer stored on Cache</returns>
    public bool GetQueueReadyFlag()
    {
        return base.Channel.GetQueueReadyFlag();
    }

    /// <summary>
    /// Get the status of the data filer low priority queue.
    /// </summary>
    /// <returns>Status of the data filer low priority queue stored on Cache</returns>
    public bool GetLowPriorityQueueReadyFlag()
    {
        return base.Channel.GetLowPriorityQueueReadyFlag();
    }

    /// <summary>
    /// Get the status of the data filer high priority queue.
    /// </summary>
    /// <returns>Status of the data filer high priority queue stored on Cache</returns>
    public bool GetHighPriorityQueueReadyFlag()
    {
        return base.Channel.GetHighPriorityQueueReadyFlag();
    }

    /// <summary>
    /// Read the configuration value "DataFiler_LogEmptyPayloadAsync"
    /// </summary>
    /// <returns>True if System Pulse should send an empty payload during a filing operation to test the DataFiler certificates.</returns>
    public bool CanLogEmptyPayloadAsync()
    {
        return base.Channel.CanLogEmptyPayloadAsync();
    }

    /// <summary>
    /// Read the configuration value "LowPriorityDataFiler_LogEmptyPayloadAsync"
    /// </summary>
    /// <returns>True if System Pulse should send an empty payload during a filing operation to test the DataFiler certificates.</returns>
    public bool CanLogEmptyLowPriorityPayloadAsync()
    {
        return base.Channel.CanLogEmptyLowPriorityPayloadAsync();
    }

    /// <summary>
    /// Read the configuration value "HighPriorityDataFiler_LogEmptyPayloadAsync"
    /// </summary>
    /// <returns>True if System Pulse should send an empty payload during a filing operation to test the DataFiler certificates.</returns>
    public bool CanLogEmptyHighPriorityPayloadAsync()
    {
        return base.Channel.CanLogEmptyHighPriorityPayloadAsync();
    }

    /// <summary>
    /// Get the name of the user the Data Filer runs under.
    /// </summary>
    /// <returns>Name of the user the Data Filer runs under.</returns>
    public string EnvironmentUserName()
    {
        return base.Channel.EnvironmentUserName();
    }

    /// <summary>
    /// Handle registration of a resource being monitored, if resource exists the same id is
    /// returned to indicate it needs updating and new value supplied back. If you need to know the
    /// resource was successfully created check the count(&gt;0) then read the resource and confirm
    /// with your input values.
    /// </summary>
    /// <param name="HostName">Name of the host server in a HostIdentity stack.</param>
    /// <param name="Instance">Name of the instance in a HostIdentity stack.</param>
    /// <param name="Environment">Name of the environment in a HostIdentity stack.</param>
    /// <param name="DetailInfo">A set of ResourceProperties that describe the agent running and exactly the resources it can monitor..</param>
    /// <returns>The id of the registered resource.</returns>
    public int RegisterResource(string HostName, string Instance, string Environment, ResourcePropertiesWrapper DetailInfo)
    {
        return base.Channel.RegisterResource(HostName, Instance, Environment, DetailInfo);
    }

    /// <summary>
    /// Handle registration of a resource being monitored, if resource exists the same id is
    /// returned to indicate it needs updating and new value supplied back. If you need to know the
    /// resource was successfully created check the count(&gt;0) then read the resource and confirm
    /// with your input values.
    /// </summary>
    /// <param name="HostName">The name of the host system sending the log type</param>
    /// <param name="LogType">The log type being registered with the processing pipeline.</param>
    /// <param name="Context">The Host Setting associated with this log type or Host Identity of the job.</param>
    /// <param name="DetailInfo">A set of context properties associated with this log type/host identity.</param>
    /// <returns>A check code for the state of the processing pipeline supplied in this HostID.</returns>
    public int RegisterResourceByLogType(string HostName, string LogType, string Context, ResourcePropertiesWrapper DetailInfo)
    {
        return base.Channel.RegisterResourceByLogType(HostName, LogType, Context, DetailInfo);
    }

    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">Host for the host the reading is for.</param>
    /// <param name="Instance">Instance for the host the reading is for.</param>
    /// <param name="Environment">Environment for the host the reading is for.</param>
    /// <returns>Result code from the data filer.</returns>
    [Obsolete("Please use the FQDN overload")]
    public int RemoveResource(string HostName, string Instance, string Environment)
    {
        return RemoveResource(string.Empty, HostName, Instance, Environment);
    }
    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">Name of the computer host</param>
    /// <param name="Instance">Name of the instance</param>
    /// <param name="Environment">Name of the environment</param>
    /// <param name="Tags">Array of Tags passed in to be used.</param>
    [Obsolete("Please use the FQDN overload")]
    public int TagResource(string HostName, string Instance, string Environment, Tag[] Tags)
    {
        return TagResource(string.Empty, HostName, Instance, Environment, Tags);
    }

    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    /// <param name="Priority">Priority of logging, possible values: Low=1, Default=0, High=3.</param>
    /// <returns>Returns 1 on success.</returns>
    [Obsolete("Please use the FQDN overload")]
    public int LogData(string HostName, string Instance, string Environment, EntryList Entries, int Priority)
    {
        return LogData(string.Empty, HostName, Instance, Environment, Entries, Priority);
    } 

    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    /// <returns>Returns the number added.</returns>
    [Obsolete("Please use the FQDN overload")]
    public int LogLowPriorityData(string HostName, string Instance, string Environment, EntryList Entries)
    {
        return LogLowPriorityData(string.Empty, HostName, Instance, Environment, Entries);
    } 

    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    /// <returns>Returns the number added.</returns>
    [Obsolete("Please use the FQDN overload")]
    public int LogHighPriorityData(string HostName, string Instance, string Environment, EntryList Entries)
    {
        return LogHighPriorityData(string.Empty, HostName, Instance, Environment, Entries);
    } 

    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    /// <returns>Returns 1 on success.</returns>
    [Obsolete("Please use the FQDN overload")]
    public int LogOldData(string HostName, string Instance, string Environment, EntryList Entries)
    {
        return LogOldData(string.Empty, HostName, Instance, Environment, Entries);
    }

    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    /// <returns>Returns the number added.</returns> 
    [Obsolete("Please use the FQDN overload")]
    public int LogLowPriorityOldData(string HostName, string Instance, string Environment, EntryList Entries)
    {
        return LogLowPriorityOldData(string.Empty, HostName, Instance, Environment, Entries);
    }

	/// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
	/// <returns>Returns the number added.</returns>  
    [Obsolete("Please use the FQDN overload")]
    public int LogHighPriorityOldData(string HostName, string Instance, string Environment, EntryList Entries)
    {
        return LogHighPriorityOldData(string.Empty, HostName, Instance, Environment, Entries);
    }

    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    /// <returns>Returns 1 on success.</returns>
    [Obsolete("Please use the FQDN overload")]
    public int LogDataSync(string HostName, string Instance, string Environment, EntryList Entries)
    {
        return LogDataSync(string.Empty, HostName, Instance, Environment, Entries);
    }

	/// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">List of log entries to RE-add(simplify that this method is designed for).</param>
    /// <param name="retryTime">Time of log attempt.</param>
    [Obsolete("Please use the FQDN overload")]
    public void LogDataResend(string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime)
    {
        LogDataResend(string.Empty, HostName, Instance, Environment, Entries, retryTime);
    }
	
	/// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">List of log entries to RE-add(simplify that this method is designed for).</param>
    /// <param name="retryTime">Time of log attempt.</param>
    [Obsolete("Please use the FQDN overload")]
    public void LogLowPriorityDataResend(string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime)
    {
        LogLowPriorityDataResend(string.Empty, HostName, Instance, Environment, Entries, retryTime);
    }
	
	/// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">List of log entries to RE-add(simplify that this method is designed for).</param>
    /// <param name="retryTime">Time of log attempt.</param>
    [Obsolete("Please use the FQDN overload")]
    public void LogHighPriorityDataResend(string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime)
    {
        LogHighPriorityDataResend(string.Empty, HostName, Instance, Environment, Entries, retryTime);
    }

    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">List of log entries to RE-add(simplify that this method is designed for).</param>
    /// <param name="retryTime">Time of log attempt.</param>
    [Obsolete("Please use the FQDN overload")]
    public void LogOldDataResend(string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime)
    {
        LogOldDataResend(string.Empty, HostName, Instance, Environment, Entries, retryTime);
    }	
	
	/// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">List of log entries to RE-add(simplify that this method is designed for).</param>
    /// <param name="retryTime">Time of log attempt.</param>
    [Obsolete("Please use the FQDN overload")]
    public void LogLowPriorityOldDataResend(string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime)
    {
        LogLowPriorityOldDataResend(string.Empty, HostName, Instance, Environment, Entries, retryTime);
    }
	
	/// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">List of log entries to RE-add(simplify that this method is designed for).</param>
    /// <param name="retryTime">Time of log attempt.</param>
    [Obsolete("Please use the FQDN overload")]
    public void LogHighPriorityOldDataResend(string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime)
    {
        LogHighPriorityOldDataResend(string.Empty, HostName, Instance, Environment, Entries, retryTime);
    }  

    /// <summary>
    /// Log a message that we can not file data.
    /// </summary>
    /// <returns>A small number indicated successful insert and id</returns>
    public int LogAlert()
    {
        return base.Channel.LogAlert();
    }

    /// <summary>
    /// Handle an getting the management actions queued up.
    /// </summary>
    /// <returns>A ManagementActionSet with all the queued management actions.</returns>
    public ManagementActionSet GetManagementActions()
    {
        return base.Channel.GetManagementActions();
    }

    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">NetBios name of the host for the requesting machine.</param>
    /// <param name="Port">Port that the management listener is listening on.</param>
    /// <returns>Returns 1.0 on success 'bool'.</returns>
    [Obsolete("Please use the FQDN overload")]
    public int ManagementListenerStarted(string HostName, int Port)
    {
        return ManagementListenerStarted(string.Empty, HostName, Port);
    }

    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">The name of the host for this event.</param>
    /// <param name="instance">Instance of the Host</param>
    /// <param name="environment">Environment for the host</param>
    /// <param name="Port">The port for the hostIdentity's IIS instance</param>
    /// <returns>Returns 1.0 on success 'bool'.0 on failure</returns>
    [Obsolete("Please use the FQDN overload")]
    public int RegisterHost(string HostName, string instance, string environment, int Port)
    {
        return RegisterHost(string.Empty, HostName, instance, environment, Port);
    }

    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">NetBios name of the host for the requesting machine.</param>
    /// <returns>Returns 1.0 on success 'bool'.</returns>
    [Obsolete("Please use the FQDN overload")]
    public int ManagementListenerStopped(string HostName)
    {
        return ManagementListenerStopped(string.Empty, HostName);
    }

    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="HostName">NetBios name of the host for the requesting machine.</param>
    /// <param name="instance">Instance of the host</param>
    /// <param name="environment">Environment of the host</param>
    /// <returns>Returns 1.0 on success 'bool'.0 on failure</returns>
    [Obsolete("Please use the FQDN overload")]
    public int DisableHost(string HostName, string instance, string environment)
    {
        return DisableHost(string.Empty, HostName, instance, environment);
    }

    /// <summary>
    /// Due to the Data Filer over timer this method has been deprecated.
    /// </summary>
    /// <param name="HostName">Name of the host for this event.</param>
    /// <param name="Instance">Instance name of the WebApp</param>
    /// <param name="HostSetting">Host Setting of this WebApp</param>
    /// <param name="Port">Port for the main WebApp application</param>
    /// <param name="UseHttps">Flag to indicate it should use an https address</param>
    /// <returns>Returns 1.0 on success 'bool'.</returns>
    [Obsolete("Please use the FQDN overload")]
    public int RegisterWebAppHost(string HostName, string Instance, string HostSetting, int Port, bool UseHttps)
    {
        return RegisterWebAppHost(string.Empty, HostName, Instance, HostSetting, Port, UseHttps);
    }


    /// <summary>
    /// Returns the hosts/log_types without an update in the number of minutes passed in and 
    /// create an entry in the DFConfiguration table indicating when it should be checked again.
    /// </summary>
    /// <param name="freqency">Time, in minutes, that indicates for resource status is not alive without an update</param>
       /// <returns>A number of unchecked resource and how long, in minutes the EMS database is until recheck the resources</returns>
    public int CheckResourcesStatus(int freqency)
    {
        return base.Channel.CheckResourcesStatus(freqency);
    }

    /// <summary>
    /// Returns the performance stats of the Data Filer
    /// </summary>
    /// <param name="level">The information to be included such as hostnames of biggest users</param>
    /// <returns>24 Performance metrics summarizing the previous 24 hours of usage.</returns>
    public EntryList GetFilingStats(LevelOfDetail level)
    {
        return base.Channel.GetFilingStats(level);
    }

    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="hostName">Name of the host for this event</param>
    /// <param name="instance">Instance of the host to check</param>
    /// <param name="application">Client/Database/TrayApp/WebApp, or 'track' to validate that it is a valid Data Tracker host name</param>
    /// <param name="port">The management port of the server to check. </param>
    /// <returns>Return false on failure, true on success.</returns>
    [Obsolete("Please use the FQDN overload")]
    public bool HIChkServiceHostConnectivity(string hostName, string instance, string application, int port)
    {
        return HIChkServiceHostConnectivity(string.Empty, hostName, instance, application, port);
    }

    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="hostName">Name of the host for this event</param>
    /// <param name="instance">Instance of the host to check</param>
    /// <param name="application">Client/Database/TrayApp/WebApp, or 'track' to validate that it is a valid Data Tracker host name</param>
    /// <param name="port">The management port of the server to check</param>
    /// <param name="useHttps">Verify the HTTPS connection to server</param>
    /// <returns>500 if there was a failure validating the connection, 200 if success.</returns>
    [Obsolete("Please use the FQDN overload")]
    public string HIChkServiceHostConnectivityDetails(string hostName, string instance, string application, int port, bool useHttps)
    {
        return HIChkServiceHostConnectivityDetails(string.Empty, hostName, instance, application, port, useHttps);
    }

    /// <summary>
    /// Check to see if a specified guid is present in the KeyValues table
    /// </summary>
    /// <param name="guid">GUID to be verified</param>
    /// <returns>Return 1 if present, 0 not present</returns>
    public int IsGUIDPresentInKeyValues(string guid)
    {
        return base.Channel.IsGUIDPresentInKeyValues(guid);
    }

    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="hostname">FQDN of the host</param>
    /// <param name="instance">The Stack instance for this host</param>
    /// <param name="environment">The environment for this host</param>
    /// <param name="customNetworkName">Custom network name value to set</param>
    /// <returns>1</returns>
    [Obsolete("Please use the FQDN overload")]
    public int UpdateHostNetworkName(string hostname, string instance, string environment, string customNetworkName)
    {
        return UpdateHostNetworkName(string.Empty, hostname, instance, environment, customNetworkName);
    }

    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="hostname">FQDN of the host</param>
    /// <param name="instance">The Stack instance for this host</param>
    /// <param name="environment">The environment for this host</param>
    /// <param name="useHttps">Use Https value to set</param>
    /// <returns>1</returns>
    [Obsolete("Please use the FQDN overload")]
    public int UpdateHostHttps(string hostname, string instance, string environment, bool useHttps)
    {
        return UpdateHostHttps(string.Empty, hostname, instance, environment, useHttps);
    }

    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="machineName">Name of the machine</param>
    /// <param name="farmName">Name of the farm</param>
    /// <param name="enable">Enable flag</param>
    /// <param name="forceSet">Forcibly set the value</param>
    /// <returns>Returns text saying success or failure</returns>
    [Obsolete("Please use the FQDN overload")]
    public string SetConfigurationAuditorEnabledForFarm(string machineName, string farmName, bool enable, bool forceSet)
    {
        return SetConfigurationAuditorEnabledForFarm(string.Empty, machineName, farmName, enable, forceSet);
    }

    /// <summary>
    /// Due to the Data Filer over time has enhance to fully qualified domain names this method has been deprecated.
    /// </summary>
    /// <param name="machineName">Name of the machine</param>
    /// <param name="farmName">Name of the farm</param>
    /// <param name="enable">Enable flag</param>
    /// <param name="forceSet">Forcibly set the value</param>
    /// <returns>Returns text saying success or failure</returns>
    [Obsolete("Please use the FQDN overload")]
    public string SetLoginTimeCollectionEnabledForFarm(string machineName, string farmName, bool enable, bool forceSet)
    {
        return SetLoginTimeCollectionEnabledForFarm(string.Empty, machineName, farmName, enable, forceSet);
    }

	/// <summary>
    /// Disable alerting on a monitored resource for a period of time.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">Name of the host server in a HostIdentity stack.</param>
    /// <param name="Instance">Name of the instance in a HostIdentity stack.</param>
    /// <param name="Environment">Name of the environment in a HostIdentity stack.</param>
    /// <param name="DurationInMinutes">The amount of time to disable alerting.</param>
    /// <param name="DisableChildResources">Indcate whether child resources should be disabled or not.</param>
    /// <returns>Result code from the data filer.</returns>
    public int DisableAlertingOnResource(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, int DurationInMinutes, bool DisableChildResources)
    {
        return base.Channel.DisableAlertingOnResource(FullyQualifiedDomainName, HostName, Instance, Environment, DurationInMinutes, DisableChildResources);
    }

    /// <summary>
    /// Disable a host.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">Name of the computer host</param>
    /// <param name="Instance">Name of the instance</param>
    /// <param name="Environment">Name of the environment</param>
    public int DisableHost(string FullyQualifiedDomainName, string HostName, string Instance, string Environment)
    {
        return base.Channel.DisableHost(FullyQualifiedDomainName, HostName, Instance, Environment);
    }

    /// <summary>
    /// Enable alerting on a monitored resource.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">Name of the host server in a HostIdentity stack.</param>
    /// <param name="Instance">Name of the instance in a HostIdentity stack.</param>
    /// <param name="Environment">Name of the environment in a HostIdentity stack.</param>
    /// <param name="EnableChildResources">Indcate whether child resources should be enabled or not.</param>
    /// <returns>Result code from the data filer.</returns>
    public int EnableAlertingOnResource(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, bool EnableChildResources)
    {
        return base.Channel.EnableAlertingOnResource(FullyQualifiedDomainName, HostName, Instance, Environment, EnableChildResources);
    }

    /// <summary>
    /// Check the connectivity to a service host.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="hostName">Name of the host for this event</param>
    /// <param name="instance">Instance of the host to check</param>
    /// <param name="application">Client/Database/TrayApp/WebApp, or 'track' to validate that it is a valid Data Tracker host name</param>
    /// <param name="port">The management port of the server to check. </param>
    /// <returns>Return false on failure, true on success.</returns>
    public bool HIChkServiceHostConnectivity(string FullyQualifiedDomainName, string hostName, string instance, string application, int port)
    {
        return base.Channel.HIChkServiceHostConnectivity(FullyQualifiedDomainName, hostName, instance, application, port);
    }

    /// <summary>
    /// Check the connectivity to a service host and return the details.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="hostName">Name of the host for this event</param>
    /// <param name="instance">Instance of the host to check</param>
    /// <param name="application">Client/Database/TrayApp/WebApp, or 'track' to validate that it is a valid Data Tracker host name</param>
    /// <param name="port">The management port of the server to check</param>
    /// <param name="useHttps">Verify the HTTPS connection to server</param>
    /// <returns>500 if there was a failure validating the connection, 200 if success.</returns>
    public string HIChkServiceHostConnectivityDetails(string FullyQualifiedDomainName, string hostName, string instance, string application, int port, bool useHttps)
    {
        return base.Channel.HIChkServiceHostConnectivityDetails(FullyQualifiedDomainName, hostName, instance, application, port, useHttps);
    }

    /// <summary>
    /// Creates a log entry with the data filer using the given priority.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    /// <param name="Priority">Priority of logging, possible values: Low=1, Default=0, High=3.</param>
    /// <returns>Returns 1 on success.</returns>
    public int LogData(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries, int Priority)
    {
        return base.Channel.LogData(FullyQualifiedDomainName, HostName, Instance, Environment, Entries, Priority);
    }

    /// <summary>
    /// Log entry resend.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">List of log entries to RE-add(simplify that this method is designed for).</param>
    /// <param name="retryTime">Time of log attempt.</param>
    public void LogDataResend(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime)
    {
        base.Channel.LogDataResend(FullyQualifiedDomainName, HostName, Instance, Environment, Entries, retryTime);
    }

    /// <summary>
    /// Creates a log entry with the data filer synchronously.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    /// <returns>Returns 1 on success.</returns>
    public int LogDataSync(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries)
    {
        return base.Channel.LogDataSync(FullyQualifiedDomainName, HostName, Instance, Environment, Entries);
    }

    /// <summary>
    /// Creates a high priority log entry with the data filer.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    /// <returns>Returns the number added.</returns>  
    public int LogHighPriorityData(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries)
    {
        return base.Channel.LogHighPriorityData(FullyQualifiedDomainName, HostName, Instance, Environment, Entries);
    }

    /// <summary>
    /// High priority log entry resend.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">List of log entries to RE-add(simplify that this method is designed for).</param>
    /// <param name="retryTime">Time of log attempt.</param>
    public void LogHighPriorityDataResend(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime)
    {
        base.Channel.LogHighPriorityDataResend(FullyQualifiedDomainName, HostName, Instance, Environment, Entries, retryTime);
    }

    /// <summary>
    /// Creates a high priority log entry with the data filer for the old tables.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    /// <returns>Returns 1 on success.</returns>
    public int LogHighPriorityOldData(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries)
    {
        return base.Channel.LogHighPriorityOldData(FullyQualifiedDomainName, HostName, Instance, Environment, Entries);
    }

    /// <summary>
    /// High priority log entry resend to the old tables.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">List of log entries to RE-add(simplify that this method is designed for).</param>
    /// <param name="retryTime">Time of log attempt.</param>
    public void LogHighPriorityOldDataResend(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime)
    {
        base.Channel.LogHighPriorityOldDataResend(FullyQualifiedDomainName, HostName, Instance, Environment, Entries, retryTime);
    }

    /// <summary>
    /// Creates a low priority log entry with the data filer.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    /// <returns>Returns the number added.</returns>
    public int LogLowPriorityData(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries)
    {
        return base.Channel.LogLowPriorityData(FullyQualifiedDomainName, HostName, Instance, Environment, Entries);
    }

    /// <summary>
    /// Low priority log entry resend.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">List of log entries to RE-add(simplify that this method is designed for).</param>
    /// <param name="retryTime">Time of log attempt.</param>
    public void LogLowPriorityDataResend(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime)
    {
        base.Channel.LogLowPriorityDataResend(FullyQualifiedDomainName, HostName, Instance, Environment, Entries, retryTime);
    }

    /// <summary>
    /// Creates a low priority log entry with the data filer for the old tables.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    /// <returns>Returns the number added.</returns> 
    public int LogLowPriorityOldData(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries)
    {
        return base.Channel.LogLowPriorityOldData(FullyQualifiedDomainName, HostName, Instance, Environment, Entries);
    }

	/// <summary>
    /// Low priority log entry resend to the old tables.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">List of log entries to RE-add(simplify that this method is designed for).</param>
    /// <param name="retryTime">Time of log attempt.</param>
    public void LogLowPriorityOldDataResend(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime)
    {
        base.Channel.LogLowPriorityOldDataResend(FullyQualifiedDomainName, HostName, Instance, Environment, Entries, retryTime);
    }

    /// <summary>
    /// Creates a log entry with the data filer for the old tables.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">A list of log entries to add.</param>
    /// <returns>Returns 1 on success.</returns>
    public int LogOldData(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries)
    {
        return base.Channel.LogOldData(FullyQualifiedDomainName, HostName, Instance, Environment, Entries);
    }

    /// <summary>
    /// Log entry resend to the old tables.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">Name of the computer host.</param>
    /// <param name="Instance">Various stack attributes such as DEV, STAGING, PROD.</param>
    /// <param name="Environment">The environment name the logs are collected from.</param>
    /// <param name="Entries">List of log entries to RE-add(simplify that this method is designed for).</param>
    /// <param name="retryTime">Time of log attempt.</param>
    public void LogOldDataResend(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime)
    {
        base.Channel.LogOldDataResend(FullyQualifiedDomainName, HostName, Instance, Environment, Entries, retryTime);
    }

    /// <summary>
    /// Notify the data filer that the management listener has started.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">NetBios name of the host for the requesting machine.</param>
    /// <param name="Port">Port that the management listener is listening on.</param>
    /// <returns>Returns 1.0 on success 'bool'.</returns>
    public int ManagementListenerStarted(string FullyQualifiedDomainName, string HostName, int Port)
    {
        return base.Channel.ManagementListenerStarted(FullyQualifiedDomainName, HostName, Port);
    }

    /// <summary>
    /// Notify the data filer that the management listener has stopped.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">NetBios name of the host for the requesting machine.</param>
    /// <returns>Returns 1.0 on success 'bool'.</returns>
    public int ManagementListenerStopped(string FullyQualifiedDomainName, string HostName)
    {
        return base.Channel.ManagementListenerStopped(FullyQualifiedDomainName, HostName);
    }

    /// <summary>
    /// Register a host with the data filer.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">The name of the host for this event.</param>
    /// <param name="instance">Instance of the Host</param>
    /// <param name="environment">Environment for the host</param>
    /// <param name="Port">The port for the hostIdentity's IIS instance</param>
    /// <returns>Returns 1.0 on success 'bool'.0 on failure</returns>
    public int RegisterHost(string FullyQualifiedDomainName, string HostName, string instance, string environment, int Port)
    {
        return base.Channel.RegisterHost(FullyQualifiedDomainName, HostName, instance, environment, Port);
    }

    /// <summary>
    /// Register a WebApp host with the data filer.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">Name of the host for this event.</param>
    /// <param name="Instance">Instance name of the WebApp</param>
    /// <param name="HostSetting">Host Setting of this WebApp</param>
    /// <param name="Port">Port for the main WebApp application</param>
    /// <param name="UseHttps">Flag to indicate it should use an https address</param>
    /// <returns>Returns 1.0 on success 'bool'.</returns>
    public int RegisterWebAppHost(string FullyQualifiedDomainName, string HostName, string Instance, string HostSetting, int Port, bool UseHttps)
    {
        return base.Channel.RegisterWebAppHost(FullyQualifiedDomainName, HostName, Instance, HostSetting, Port, UseHttps);
    }

    /// <summary>
    /// Remove a monitored resource.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">Host for the host the reading is for.</param>
    /// <param name="Instance">Instance for the host the reading is for.</param>
    /// <param name="Environment">Environment for the host the reading is for.</param>
    /// <returns>Result code from the data filer.</returns>
    public int RemoveResource(string FullyQualifiedDomainName, string HostName, string Instance, string Environment)
    {
        return base.Channel.RemoveResource(FullyQualifiedDomainName, HostName, Instance, Environment);
    }

    /// <summary>
    /// Enable or disable the configuration auditor for a farm.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="machineName">Name of the machine</param>
    /// <param name="farmName">Name of the farm</param>
    /// <param name="enable">Enable flag</param>
    /// <param name="forceSet">Forcibly set the value</param>
    /// <returns>Returns text saying success or failure</returns>
    public string SetConfigurationAuditorEnabledForFarm(string FullyQualifiedDomainName, string machineName, string farmName, bool enable, bool forceSet)
    {
        return base.Channel.SetConfigurationAuditorEnabledForFarm(FullyQualifiedDomainName, machineName, farmName, enable, forceSet);
    }

    /// <summary>
    /// Enable or disable the login time collection for a farm.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="machineName">Name of the machine</param>
    /// <param name="farmName">Name of the farm</param>
    /// <param name="enable">Enable flag</param>
    /// <param name="forceSet">Forcibly set the value</param>
    /// <returns>Returns text saying success or failure</returns>    
    public string SetLoginTimeCollectionEnabledForFarm(string FullyQualifiedDomainName, string machineName, string farmName, bool enable, bool forceSet)
    {
        return base.Channel.SetLoginTimeCollectionEnabledForFarm(FullyQualifiedDomainName, machineName, farmName, enable, forceSet);
    }

	/// <summary>
    /// Tag a monitored resource.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="HostName">Name of the computer host</param>
    /// <param name="Instance">Name of the instance</param>
    /// <param name="Environment">Name of the environment</param>
    /// <param name="Tags">Array of Tags passed in to be used.</param>
    public int TagResource(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, Tag[] Tags)
    {
        return base.Channel.TagResource(FullyQualifiedDomainName, HostName, Instance, Environment, Tags);
    }

    /// <summary>
    /// Update the Use Https setting of a host.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="hostname">FQDN of the host</param>
    /// <param name="instance">The Stack instance for this host</param>
    /// <param name="environment">The environment for this host</param>
    /// <param name="useHttps">Use Https value to set</param>
    /// <returns>1</returns>
    public int UpdateHostHttps(string FullyQualifiedDomainName, string hostname, string instance, string environment, bool useHttps)
    {
        return base.Channel.UpdateHostHttps(FullyQualifiedDomainName, hostname, instance, environment, useHttps);
    }

    /// <summary>
    /// Update the custom network name of a host.
    /// </summary>
    /// <param name="FullyQualifiedDomainName">Describes the server name including computer name and all of its domains.</param>
    /// <param name="hostname">FQDN of the host</param>
    /// <param name="instance">The Stack instance for this host</param>
    /// <param name="environment">The environment for this host</param>
    /// <param name="customNetworkName">Custom network name value to set</param>
    /// <returns>1</returns>
    public int UpdateHostNetworkName(string FullyQualifiedDomainName, string hostname, string instance, string environment, string customNetworkName)
    {
        return base.Channel.UpdateHostNetworkName(FullyQualifiedDomainName, hostname, instance, environment, customNetworkName);
    }
}
