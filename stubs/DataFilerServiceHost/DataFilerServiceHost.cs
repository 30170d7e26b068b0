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
            => (int)DataFiler.InternalLogData(FullyQualifiedDomainName, HostName, Instance, Environment, Entries, true);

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
