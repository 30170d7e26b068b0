using System;
using System.Runtime.Serialization;

namespace DorroRio.Shell.Deployment.OperationalDatabase
{
    ///<summary>Represents information about the portal site</summary>
    [DataContract]
    [Serializable]
    public class PortalSitesResponse
    {
        /// <summary>
        /// The full domain including http:// or https:// prefix.
        /// When attached to the path this will establish the full url for the a portal site
        /// Example : Domain + Path = http://portal.example/hyperspace
        /// </summary>
        [DataMember]
        // ReSharper disable once UnusedAutoPropertyAccessor.Local
        public string Domain { get; set; }

        /// <summary>Represents the type of portal site interface from the list of all types of portals</summary>
        /// <example>portalTypeName can be Partner (Pt), Epic (Em), Local (other)</example>
        [DataMember]
        public string PortalTypeName { get; set; }

        ///<summary>The path to the portal application.</summary>
        /// <example>Path is like - /my-chart</example>
        [DataMember]
        public string Path { get; set; }

        ///<summary>The name of portal application.</summary>
        /// <example>Name is like - My Chart</example>
        [DataMember]
        public string Name { get; set; }
    }
}
