// Stand-in for the data filer's web host: the IIS-hosted service site that receives the agents'
// SOAP calls is not part of this repository. This host serves the operations of the data filer
// contract the agents' DataFilerAmbassador sends (same contract namespace, actions and XML
// format) over basic HTTP, and hands each call to ApplicationLogic.DataFiler, the server logic.
// Start: mono DataFilerServiceHost.exe http://127.0.0.1:PORT/DataFiler.svc
// (the monitoring database is named by SYSTEMPULSE_DB, see DataAccessBase).
using System;
using System.ServiceModel;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationLogic;
using Epic.EnterpriseMonitoring.DataAccessLayer;

namespace DataFilerServiceHost
{
    internal static class Names
    {
        public const string Ns = "urn:fenvelia-com:EnterpriseMonitoring.2007-04.Services";
    }

    [ServiceContract(Name = "IDataFilerService", Namespace = Names.Ns)]
    public interface IDataFilerServiceOperations
    {

        [OperationContract(Action = Names.Ns + "/Ping", ReplyAction = Names.Ns + "/IDataFilerService/PingResponse")]
        [XmlSerializerFormat]
        int Ping();

        [OperationContract(Action = Names.Ns + "/RegisterResource", ReplyAction = Names.Ns + "/IDataFilerService/RegisterResourceResponse")]
        [XmlSerializerFormat]
        int RegisterResource(string HostName, string Instance, string Environment, ResourcePropertiesWrapper DetailInfo);

        [OperationContract(Action = Names.Ns + "/TagResource", ReplyAction = Names.Ns + "/IDataFilerService/TagResourceResponse")]
        [XmlSerializerFormat]
        int TagResource(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, Tag[] Tags);

        [OperationContract(Action = Names.Ns + "/LogData", ReplyAction = Names.Ns + "/IDataFilerService/LogDataResponse")]
        [XmlSerializerFormat]
        int LogData(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries, int Priority);

        [OperationContract(Action = Names.Ns + "/LogOldData", ReplyAction = Names.Ns + "/IDataFilerService/LogOldDataResponse")]
        [XmlSerializerFormat]
        int LogOldData(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries);

        [OperationContract(Action = Names.Ns + "/RegisterHost", ReplyAction = Names.Ns + "/IDataFilerService/RegisterHostResponse")]
        [XmlSerializerFormat]
        int RegisterHost(string FullyQualifiedDomainName, string HostName, string instance, string environment, int Port);

        [OperationContract(Action = Names.Ns + "/HIChkServiceHostConnectivityDetails", ReplyAction = Names.Ns + "/IDataFilerService/HIChkServiceHostConnectivityDetailsResponse")]
        string HIChkServiceHostConnectivityDetails(string FullyQualifiedDomainName, string hostName, string instance, string application, int port, bool useHttps);

        [OperationContract(Action = Names.Ns + "/UpdateHostNetworkName", ReplyAction = Names.Ns + "/IDataFilerService/UpdateHostNetworkNameResponse")]
        int UpdateHostNetworkName(string FullyQualifiedDomainName, string hostname, string instance, string environment, string customNetworkName);

        [OperationContract(Action = Names.Ns + "/UpdateHostHttps", ReplyAction = Names.Ns + "/IDataFilerService/UpdateHostHttpsResponse")]
        int UpdateHostHttps(string FullyQualifiedDomainName, string hostname, string instance, string environment, bool useHttps);

        [OperationContract(Action = Names.Ns + "/DisableAlertingOnResource", ReplyAction = Names.Ns + "/IDataFilerService/DisableAlertingOnResource")]
        [XmlSerializerFormat]
        int DisableAlertingOnResource(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, int DurationInMinutes, bool DisableChildResources);

        [OperationContract(Action = Names.Ns + "/EnableAlertingOnResource", ReplyAction = Names.Ns + "/IDataFilerService/EnableAlertingOnResource")]
        [XmlSerializerFormat]
        int EnableAlertingOnResource(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, bool EnableChildResources);

        [OperationContract(Action = Names.Ns + "/RemoveResource", ReplyAction = Names.Ns + "/IDataFilerService/RemoveResourceResponse")]
        [XmlSerializerFormat]
        int RemoveResource(string FullyQualifiedDomainName, string HostName, string Instance, string Environment);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class DataFilerService : IDataFilerServiceOperations
    {
        public int Ping() => DataFiler.Ping();

        public int RegisterResource(string HostName, string Instance, string Environment, ResourcePropertiesWrapper DetailInfo)
            => DataFiler.InternalRegisterResource(HostName, Instance, Environment, DetailInfo?.rd ?? new ResourceProperties());

        public int TagResource(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, Tag[] Tags)
            => DataFiler.TagResource(FullyQualifiedDomainName, HostName, Instance, Environment, false, Tags ?? new Tag[0]);

        public int LogData(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries, int Priority)
            => (int)DataFiler.InternalLogData(FullyQualifiedDomainName, HostName, Instance, Environment, Entries, true);

        public int LogOldData(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, EntryList Entries)
            => (int)DataFiler.InternalLogData(FullyQualifiedDomainName, HostName, Instance, Environment, Entries, false);

        public int RegisterHost(string FullyQualifiedDomainName, string HostName, string instance, string environment, int Port)
            => DataFiler.RegisterHost(FullyQualifiedDomainName, HostName, instance, environment, Port);

        /// <summary>The server pings the agent's check service back (CheckHelper).</summary>
        public string HIChkServiceHostConnectivityDetails(string FullyQualifiedDomainName, string hostName, string instance, string application, int port, bool useHttps)
            => CheckHelper.HIChkServiceHostConnectivityDetails(FullyQualifiedDomainName, hostName, instance, application, port, useHttps);

        /// <summary>Stores the network name or the https flag on the host row of the registered resource; -1 where none is registered.</summary>
        private static int UpdateHost(string fqdn, string hostname, string instance, string environment, string networkName, bool? useHttps)
        {
            var resource = ResourceDAC.GetInstance().SelectResource(fqdn, hostname, instance, environment);
            return resource == null ? -1 : ResourceDAC.GetInstance().UpdateHostNetworkNameAndHttps(resource.ID, networkName, useHttps);
        }

        public int UpdateHostNetworkName(string FullyQualifiedDomainName, string hostname, string instance, string environment, string customNetworkName)
            => UpdateHost(FullyQualifiedDomainName, hostname, instance, environment, customNetworkName, null);

        public int UpdateHostHttps(string FullyQualifiedDomainName, string hostname, string instance, string environment, bool useHttps)
            => UpdateHost(FullyQualifiedDomainName, hostname, instance, environment, null, useHttps);

        public int DisableAlertingOnResource(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, int DurationInMinutes, bool DisableChildResources)
            => DataFiler.UpdateAlertingDisabledOnResource(FullyQualifiedDomainName, HostName, Instance, Environment, true, DurationInMinutes, DisableChildResources);

        public int EnableAlertingOnResource(string FullyQualifiedDomainName, string HostName, string Instance, string Environment, bool EnableChildResources)
            => DataFiler.UpdateAlertingDisabledOnResource(FullyQualifiedDomainName, HostName, Instance, Environment, false, 0, EnableChildResources);

        public int RemoveResource(string FullyQualifiedDomainName, string HostName, string Instance, string Environment)
            => DataFiler.UpdateResourceDelete(FullyQualifiedDomainName, HostName, Instance, Environment, true);

        /// <summary>Serves the data filer on the URL (http) until the host is closed.</summary>
        public static ServiceHost Open(string url)
        {
            var uri = new Uri(url);
            var host = new ServiceHost(new DataFilerService(), uri);
            host.AddServiceEndpoint(typeof(IDataFilerServiceOperations), HICheckCommon.GetBasicHttpBinding(uri), uri);
            host.Open();
            return host;
        }

        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: DataFilerServiceHost.exe http://127.0.0.1:PORT/DataFiler.svc");
                return 2;
            }
            using (var host = Open(args[0]))
            {
                Console.WriteLine("Data filer listening on " + args[0]);
                Console.ReadLine();
            }
            return 0;
        }
    }
}
