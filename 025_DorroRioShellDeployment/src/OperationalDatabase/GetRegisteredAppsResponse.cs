using System;
using System.Runtime.Serialization;
using Epic.Release.Communication.OperationalDatabase;

namespace DorroRio.Shell.Deployment.OperationalDatabase
{
    /// <summary>Represents a response from the ODB command to get registered applications.</summary>
    [Serializable]
    [DataContract]
    public class GetRegisteredAppsResponse : SiteMaintenanceResponse
    {
        /// <summary>
        /// The list of applications registered on the specified operational database that exist on the specified server.
        /// Since 7.4 the type changed from "C2:DEPLOYMENT:REG_CMG_APPLICATION" to "C2:DEPLOYMENT:REG_HE_APPLICATION"
        /// </summary>
        [DataMember]
        public RegisteredApplication[] Applications { get; set; }

        /// <summary>The URL in web that is used to access the latest version of the application</summary>
        [DataMember]
        // ReSharper disable once UnusedAutoPropertyAccessor.Global
        public string VersionIndependentUrlPath { get; set; }

        ///<summary>Represents a dataMember to store all information related to portal sites</summary>
        [DataMember]
        public PortalSitesResponse[] PortalInformation { get; set; }
    }
}
