/*
 * Stores a single host name string, persisted as ServerKnownHostname.json through a data accessor;
 * the property is a plain pass-through to its backing field, with no validation.
 */
using Epic.Release.Distributed.Registry;
using Newtonsoft.Json;

namespace Epic.Release.Distributed.RunContext.Settings
{
    class ServerKnownHostname
    {
        private string _hostname;

        [JsonConstructor]
        public ServerKnownHostname(string hostname)
        {
            Hostname = hostname;
        }

        public string Hostname
        {
            get => _hostname;
            set => _hostname = value;
        }

        public static DataAccessor<ServerKnownHostname> GetDataAccessor(IRegistryModule registry)
        {
            return new DataAccessor<ServerKnownHostname>(@"ServerKnownHostname.json", registry);
        }
    }
}
