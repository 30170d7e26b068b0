using System;
using System.Xml.Serialization;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    /// <summary>
    /// Settings kept as XML under a key of the settings table; LastUpdateAt is the version of the
    /// row they were read from, handed back when they are saved.
    /// </summary>
    [Serializable]
    public abstract class ConfigSettingsBase
    {
        [XmlIgnore]
        public byte[] LastUpdateAt;
    }

    /// <summary>The registration key servers register with.</summary>
    [Serializable]
    public class RegistrationKeySettings : ConfigSettingsBase
    {
        public string Key;
    }

    /// <summary>When SNMP traps are sent for alerts.</summary>
    public enum TrapMode
    {
        TrapsWhenNotifiactionsAreSent,
        TrapsForNotifiedAlertsOnly
    }

    /// <summary>Where and how SNMP traps for alerts are sent.</summary>
    [Serializable]
    public class SNMPTrapSettings : ConfigSettingsBase
    {
        public bool Enabled;

        public bool ClearTrapsEnabled;

        public TrapMode Mode;

        /// <summary>host[:port] of the trap receiver.</summary>
        public string Destination = "";

        public string CommString = "public";
    }

    /// <summary>A vSphere cluster of a vCenter, and whether it is monitored.</summary>
    [Serializable]
    public class VSphereCluster
    {
        public string Id;

        public bool IsMonitored = true;
    }

    /// <summary>How to reach a vCenter (its SDK URL and SSO user) and which of its clusters are monitored.</summary>
    [Serializable]
    public class vSphereSSOSettings
    {
        public string SDKURL;

        public string Username;

        public string Password;

        public VSphereCluster[] VSphereClusters = new VSphereCluster[0];
    }

    /// <summary>The vCenters monitored, as stored.</summary>
    [Serializable]
    public class vSphereSSOSettingsList
    {
        public vSphereSSOSettings[] settingsList;
    }
}
