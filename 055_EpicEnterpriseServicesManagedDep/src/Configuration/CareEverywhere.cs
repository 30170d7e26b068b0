using System;
using System.Xml.Serialization;
using System.Net;
using Epic.Release.Data;
using Epic.Release.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    /// Xml configuration class for the CareEverywhere deployment
    /// </summary>
    [XmlRoot("epic.careeverywhere", IsNullable = false)]
    public class CareEverywhereXmlConfig : InterconnectXmlConfigBase
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public CareEverywhereXmlConfig() { }

        /// <summary>
        /// Converts a CareEverywhereConfig object to the xml version
        /// </summary>
        /// <param name="cfg">The CareEverywhereConfig object to convert to xml</param>
        /// <param name="IisDir">The path to the IIS Directory</param>
        public CareEverywhereXmlConfig(CareEverywhereConfig cfg, String IisDir)
        {
            ProxyHostname = cfg.ProxyHostname;
            // Built from this machine's name plus the configured suffix, e.g. "web01" and
            // "org.com" give "web01.org.com".
            interconnectHostname = System.Environment.MachineName + "." + cfg.InterconnectHostSuffix;
            InterconnectIisDirectory = IisDir;
            CaCertificate = cfg.CaCertificate;
            UpdateConnectConfig = cfg.UpdateConnectConfig;
        }

        /// <summary>
        /// Hostname of the interconnect system outside of the firewall.  
        /// This is the server that external devices will contact for CareEverywhere requests.
        /// </summary>
        [XmlElement("proxyHostname")]
        public String ProxyHostname { get; set; }

        /// <summary>
        /// Hostname for users inside the firewall to contact the interconnect system.  
        /// This value is read by desktop machines inside the firewall to determine what address to contact when genearting
        /// CareEverywhere links.
        /// </summary>
        [XmlElement("interconnectHostname")]
        public String interconnectHostname { get; set; }

        /// <summary>
        /// Directory under the IIS website of the interconnect system reserved for CareEverywhere.  
        /// </summary>
        [XmlElement("interconnectIisDirectory")]
        public String InterconnectIisDirectory { get; set; }

        /// <summary>
        /// Location of the CA certificate used for Interconnect demo keys.  
        /// </summary>
        [XmlElement("caCertificate")]
        public String CaCertificate { get; set; }

        /// <summary>
        /// Should the CareEverywhere deployment update the settings in the CareConnect configruation
        /// </summary>
        [XmlElement("updateConnectConfig")]
        public bool UpdateConnectConfig { get; set; }

        [XmlIgnore]
        public override String ConfigFile
        {
            get
            {
                return "CareEverywhere.config";
            }
        }

        [XmlIgnore]
        public override bool DeployEnabled
        {
            get
            {
                return true;
            }
        }

        

        #region Equality overrides

        /// <summary>
        /// Compares two CareEverywhere configs
        /// </summary>
        /// <param name="obj">Other object to compare against</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            CareEverywhereXmlConfig other = obj as CareEverywhereXmlConfig;

            if (other == null)
            {
                return false;
            }

            // Also compares AesEncrypted, DeployEnabled and ConfigFile; the last two are constants
            // in this class, so they only differ in a derived type.
            return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, CaCertificate, other.CaCertificate, true) &&
                   EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, ConfigFile, other.ConfigFile, true) &&
                   this.AesEncrypted == other.AesEncrypted &&
                   this.DeployEnabled == other.DeployEnabled &&
                   EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.interconnectHostname, other.interconnectHostname, true) &&
                   EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.InterconnectIisDirectory, other.InterconnectIisDirectory, true) &&
                   EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, ProxyHostname, other.ProxyHostname, true) &&
                   this.UpdateConnectConfig == other.UpdateConnectConfig;
        }
        
        public override int GetHashCode()
        {
             return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, CaCertificate),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, ConfigFile),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, interconnectHostname),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, InterconnectIisDirectory),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, ProxyHostname),
                this.AesEncrypted.GetHashCode(),
                this.DeployEnabled.GetHashCode(),
                this.UpdateConnectConfig.GetHashCode());
         }
        #endregion //Equality overrides
    }

    /// <summary>
    /// UI-side Care Everywhere Configuration settings
    /// </summary>
    [Serializable]
    public class CareEverywhereConfig : InterconnectXmlConfigBase
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public CareEverywhereConfig()
        {
            // Uses the domain part of the local DNS name as the suffix; if the lookup fails or the
            // name has no dot, falls back to the placeholder below.
            try
            {
                string fullHostname = Dns.GetHostEntry("localhost").HostName;
                int domainQualifierStart = fullHostname.IndexOf('.');
                // Must be greater than 0, so a name that starts with a dot falls back to the
                // placeholder.
                if (domainQualifierStart > 0)
                {
                    // Everything after the first dot, e.g. "host.a.b" gives "a.b", and the proxy
                    // becomes "proxyHost.a.b".
                    string qualifier = fullHostname.Substring(domainQualifierStart + 1);
                    ProxyHostname = string.Join(".", new string[] { "proxyHost", qualifier  });
                    InterconnectHostSuffix = qualifier;
                    return;
                }
            }
            catch
            {
            }
            ProxyHostname = string.Join(".", new string[] { "proxyHost", "your.org.com" });
            InterconnectHostSuffix = "your.org.com";
        }

        /// <summary>
        /// Converts a CareEverywhereXmlConfig object to the normal config used in the UI
        /// </summary>
        /// <param name="xmlObj">The CareEverywhereXmlConfig object to convert from </param>
        public CareEverywhereConfig(CareEverywhereXmlConfig xmlObj)
        {
            if (xmlObj == null)
            {
                throw new ArgumentNullException("xmlObj");
            }

            // The suffix is recovered from the saved full hostname; the machine-name prefix is
            // dropped.
            string cfgIntconnectHostname = xmlObj.interconnectHostname;
            InterconnectHostSuffix = GetHostNameSuffix(cfgIntconnectHostname);
            ProxyHostname = xmlObj.ProxyHostname;
            CaCertificate = xmlObj.CaCertificate;
            UpdateConnectConfig = xmlObj.UpdateConnectConfig;
        }

        private string GetHostNameSuffix(string hostName)
        {
            // Returns an empty string for null, empty or dotless names; a leading dot gives the
            // rest of the name.
            if (!String.IsNullOrEmpty(hostName))
            {
                int idx = hostName.IndexOf('.');
                if (idx > -1)
                {
                    return hostName.Substring(idx+1);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Hostname of the interconnect system outside of the firewall.  
        /// This is the server that external devices will contact for CareEverywhere requests.
        /// </summary>
        public String ProxyHostname { get; set; }

        /// <summary>
        /// This is the domain suffix that will be used to build the hostnames inside the firewall.  
        /// </summary>
        public String InterconnectHostSuffix { get; set; }

        /// <summary>
        /// Location of the CA certificate used for Interconnect demo keys.  
        /// </summary>
        public String CaCertificate { get; set; }

        /// <summary>
        /// Should the CareEverywhere deployment update the settings in the CareConnect configruation
        /// </summary>
        public bool UpdateConnectConfig { get; set; }

        #region Overrides

        public override string ConfigFile
        {
            get { return "CareEverywhere.config"; }
        }

        public override bool DeployEnabled
        {
            get { return true; }
        }

        #endregion //Overrides

        #region Equality Overrides
        public override bool Equals(object obj)
        {
            CareEverywhereConfig other = obj as CareEverywhereConfig;

            if (other == null)
            {
                return false;
            }

            // Passes false as the last flag, unlike the XML class, so the null and empty handling
            // may differ from CareEverywhereXmlConfig.Equals.
            return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, ProxyHostname, other.ProxyHostname, false) &&
                   EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, InterconnectHostSuffix, other.InterconnectHostSuffix, false) &&
                   EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, CaCertificate, other.CaCertificate, false) &&
                   UpdateConnectConfig == other.UpdateConnectConfig; 
        }

        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, ProxyHostname),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, InterconnectHostSuffix),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, CaCertificate),
                UpdateConnectConfig.GetHashCode());
        }
        #endregion //Equality
    }
}
