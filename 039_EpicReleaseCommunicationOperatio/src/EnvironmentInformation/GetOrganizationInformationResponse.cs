/*
 * Data contract describing an organization and its environment: customer identity, environment
 * name and versions, licence flags, timezones, an environment GUID and TLS preferences.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.EnvironmentInformation
{
    [DataContract, Serializable]
    public class GetOrganizationInformationResponse
    {
        /// <summary>
        /// Nullable, so a missing customer id can be told apart from zero.
        /// </summary>
        [DataMember]
        public int? CustomerID { get; set; }
        [DataMember]
        public string CustomerName { get; set; }
        [DataMember]
        public string EnvironmentName { get; set; }
        [DataMember]
        public string EnvironmentVersion { get; set; }
        [DataMember]
        public string EnvironmentVersionName { get; set; }
        [DataMember]
        public string EUID { get; set; }
        [DataMember]
        public Dictionary<string, bool> CustomerLicenseDictionary { get; set; }
        [DataMember]
        public string DefaultTimezone { get; set; }

        [DataMember]
        public string[] OtherTimezones { get; set; }

        [DataMember]
        public Guid? EnvironmentGuid { get; set; }

        [DataMember]
        public bool CogitoCloudOnly { get; set; }

        /// <summary>
        /// Nullable like PreferTlsByDefault below, so the sender can leave either one unset.
        /// </summary>
        [DataMember]
        public ServerTlsPreferenceOptions? TlsPreference { get; set; }

        [DataMember]
        public bool? PreferTlsByDefault { get; set; }
    }
}
