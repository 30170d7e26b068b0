using System;
using System.Runtime.Serialization;
using Epic.Release.Communication.OperationalDatabase;

namespace DorroRio.Shell.Deployment.OperationalDatabase
{
    /// <summary>Describes a registered Application in the CMG</summary>
    [Serializable]
    [DataContract]
    public class RegisteredApplication
    {
        /// <summary>Hyperspace version.</summary>
        [DataMember]
        public string Version { get; set; }

        /// <summary>
        ///  For .Net Applications: contains the status of the currently running application (based on
        /// OperationalDatabase.Controller.Status)
        /// For Java Applications:  contains the status of the currently running application (based on
        /// OperationalDatabase::CMGApplication::GetValue("PLATFORM_STATUS"))
        /// </summary>
        [DataMember]
// ReSharper disable once UnusedAutoPropertyAccessor.Global
        public ApplicationStatus Status { get; set; }

        /// <summary>
        ///  For .Net Applications: contains the status of the currently running application (based on
        /// OperationalDatabase.Controller.Status)
        /// For Java Applications:  contains the status of the currently running application (based on
        /// OperationalDatabase::CMGApplication::GetValue("PLATFORM_STATUS"))
        /// </summary>
        [DataMember]
        public ApplicationStatus ExternalStatus { get; set; }

        /// <summary>
        ///  For .Net applications: true (checks if the site is marked as Disabled or not)
        /// For Java applications: checks if the status of the application is SYS_ENA
        /// </summary>
        [DataMember]
        // ReSharper disable once UnusedAutoPropertyAccessor.Global
        public bool Allowed { get; set; }

        /// <summary>For .Net Applications: contains fully-qualified domain name that can be used to access the application.</summary>
        [DataMember]
        public string Url { get; set; }

        /// <summary>For .Net Applications: contains the fully-qualified external domain name.</summary>
        [DataMember]
        public string ExternalUrl { get; set; }
    }
}
