using System;
using System.Runtime.Serialization;

namespace DorroRio.Shell.Deployment.OperationalDatabase
{
    /// <summary>Parameters required to construct get registered applications request.</summary>
    [Serializable]
    [DataContract]
    public class GetRegisteredAppsRequest
    {
        /// <summary>Hyperspace version to limit results to matching value.</summary>
        [DataMember]
        public string Version { get; set; }
    }
}
