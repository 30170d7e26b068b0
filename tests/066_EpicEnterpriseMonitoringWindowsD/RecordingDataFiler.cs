using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Epic.EnterpriseMonitoring;
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Proofs.Tests.EnterpriseMonitoring
{
    /// <summary>
    /// A data filer connection for the collectors (the ambassador's own filing proxy needs WCF
    /// client members Mono lacks): it answers pings and registrations and keeps what is filed.
    /// </summary>
    internal class RecordingDataFiler : RealProxy
    {
        public readonly List<(string Host, EntryList Entries)> Filed = new List<(string, EntryList)>();

        public RecordingDataFiler() : base(typeof(IDataFilerAmbassador))
        {
        }

        public IDataFilerAmbassador Ambassador => (IDataFilerAmbassador)GetTransparentProxy();

        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage)message;
            var args = call.Args.ToArray();
            object result = null;
            switch (call.MethodName)
            {
                case "Ping":
                    result = "";
                    break;
                case "RegisterResource":
                    if (args.Length == 5) args[4] = "";
                    result = 1;
                    break;
                case "WriteEntryList":
                    lock (Filed) Filed.Add(((string)args[0], args.OfType<EntryList>().Single()));
                    result = 0;
                    break;
                case "get_DataFilerUrl":
                    result = "http://127.0.0.1/DataFiler.svc";
                    break;
                default:
                    var type = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                    result = type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
                    break;
            }
            return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
        }
    }
}
