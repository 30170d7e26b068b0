/*
 * Data contract describing an environment's host, cache instance and namespace, node name and TCP
 * port.
 */
using System;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace Epic.Release.Communication.OperationalDatabase.EnvironmentInformation
{
    [DataContract, Serializable]
    public class GetEnvironmentInformationResponse
    {
        [DataMember]
        public string HostName { get; set; }
        [DataMember]
        public string CacheInstance { get; set; }
        [DataMember]
        public string CacheNamespace { get; set; }
        [DataMember]
        public string EpicNodeName { get; set; }
        [DataMember]
        public int EpicTcpPort { get; set; }

        public bool IsNamespaceGTM
        {
            get
            {
                // True when the namespace ends in ".gld" or starts with "/", for example "X.gld"
                // or "/data"; a null CacheNamespace makes Regex.Matches throw.
                return Regex.Matches(CacheNamespace, @"^(.*)\.gld$").Count > 0
                       || Regex.Matches(CacheNamespace, @"^\/(.*)$").Count > 0;
            }
        }
    }
}
