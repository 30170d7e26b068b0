/*
 * Declares the client-side contract for talking to the data filer. It exposes the configured
 * filing mode, the filer URL, write-only credentials and a ping. It then groups operations for
 * opening and closing check service hosts, registering, disabling, removing and tagging hosts and
 * resources, writing and resending entry lists, reading web filing statistics, and turning farm
 * features and resource alerting on or off. Most operations return an int, and the farm setters
 * return a string.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;

using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring
{
  /// <summary>
  /// Interface containing the main entry points for interacting with the Epic Enterprise Data Filer.
  /// </summary>
  public interface IDataFilerAmbassador
  {
    /// <summary>
    /// Returns the mode of data filing that is currently configured.
    /// </summary>
    DataFilingMode FilingMode { get; }

    /// <summary>
    /// Credentials that we will use when connecting to the data filer.
    /// </summary>
    ClientSecret Credentials { set; }

    /// <summary>
    /// Url that we are configured to connect to.
    /// </summary>
    string DataFilerUrl { get; }

    /// <summary>
    /// Simple connectivity test method.
    /// </summary>
    string Ping();

    /// <summary>
    /// The two outputs differ only in form: these overloads report the round trip as a bool, while
    /// those on the next lines report it as an error message string. Overloads without instance and
    /// resType identify the target by host and application alone.
    /// </summary>
    ServiceHost OpenCheckServiceHost(string hostName, string instance, ResourceTypes resType, string application, int port, string pathToChecks, out bool roundTripFailed);

    ServiceHost OpenCheckServiceHost(string hostName, string application, int port, string pathToChecks, out bool roundTripFailed);

    ServiceHost OpenCheckServiceHost(string hostName, string instance, ResourceTypes resType, string application, int port, string pathToChecks, out string roundTripErrorMessage);

    ServiceHost OpenCheckServiceHost(string hostName, string application, int port, string pathToChecks, out string roundTripErrorMessage);

    /// <summary>
    /// The secure variant adds an X509Certificate2 and a custom network name, and is offered only
    /// with the string error output and the full instance and resource type identification.
    /// </summary>
    ServiceHost OpenSecureCheckServiceHost(string hostName, string instance, ResourceTypes resType, string application, int port, string pathToChecks, X509Certificate2 certificate, string customNetworkName, out string roundTripErrorMessage);

    /// <summary>
    /// Takes a ServiceHost back, such as one returned by the open methods, together with the host,
    /// instance and application names that identified it.
    /// </summary>
    void CloseCheckServiceHost(string hostName, string instance, string application, ServiceHost svcHost);

    EntryList GetWebFilingStats(LevelOfDetail level);

    int RegisterHost(string hostName, int port);

    int RegisterHost(string hostname, string instance, string environment, int port);

    int RegisterWebAppHost(string hostname, string instance, string hostSetting, int port, bool useHttps);

    int DisableHost(string hostName);

    int DisableHost(string hostName, string instance, string environment);

    int RegisterResource(string hostname, ResourceTypes resType);

    int RegisterResource(string hostname, string instance, string environment, ResourceTypes resType);

    int RegisterResource(string hostname, string instance, string environment, ResourceTypes resType, out string status);

    int RemoveResource(string hostName, string instance, string environment);

    int TagResource(string HostName, string Instance, string Environment, params Tag[] Tags);

    /// <summary>
    /// The richest WriteEntryList form carries appid, description, xmldata and isOldData. Each
    /// shorter form drops some of these identifying or timing arguments, and every form has a twin
    /// that adds an int priority.
    /// </summary>
    int WriteEntryList(string hostname, string instance, string environment, DateTime timestamp, int appid, string description, string xmldata, EntryList entries, bool isOldData);

    int WriteEntryList(string hostname, string instance, string environment, DateTime timestamp, int appid, string description, string xmldata, EntryList entries, bool isOldData, int priority);

    int WriteEntryList(string hostname, EntryList entries);

    int WriteEntryList(string hostname, EntryList entries, int priority);

    int WriteEntryList(string hostname, DateTime timestamp, EntryList entries);

    int WriteEntryList(string hostname, DateTime timestamp, EntryList entries, int priority);

    int WriteEntryList(string hostname, string instance, EntryList entries);

    int WriteEntryList(string hostname, string instance, EntryList entries, int priority);

    int WriteEntryList(string hostname, string instance, DateTime timestamp, EntryList entries);

    int WriteEntryList(string hostname, string instance, DateTime timestamp, EntryList entries, int priority);

    int WriteEntryList(string hostname, string instance, string environment, EntryList entries);

    int WriteEntryList(string hostname, string instance, string environment, EntryList entries, int priority);

    int WriteEntryList(string hostname, string instance, string environment, DateTime timestamp, EntryList entries);

    int WriteEntryList(string hostname, string instance, string environment, DateTime timestamp, EntryList entries, int priority);

    /// <summary>
    /// Both resend methods take a retryTime and an isOldData flag. On the service contract, every
    /// resend operation is declared one-way, so no reply comes back.
    /// </summary>
    void LogDataAsyncResend(string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime, bool isOldData);

    void LogDataResend(string HostName, string Instance, string Environment, EntryList Entries, DateTime retryTime, bool isOldData);

    bool CanLogEmptyPayloadAsync();

    string SetConfigurationAuditorEnabledForFarm(string machineName, string farmName, bool enable, bool forceSet);

    string SetLoginTimeCollectionEnabledForFarm(string machineName, string farmName, bool enable, bool forceSet);

    /// <summary>
    /// Disabling takes a duration in minutes, while enabling has none. Each call carries a flag
    /// saying whether child resources are affected too.
    /// </summary>
    int DisableAlertingOnResource(string hostName, string instance, string environment, int durationInMinutes, bool disableChildResources);

    int EnableAlertingOnResource(string hostName, string instance, string environment, bool enableChildResources);
  }
}
