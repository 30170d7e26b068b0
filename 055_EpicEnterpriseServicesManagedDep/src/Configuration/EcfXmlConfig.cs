/*
 * Models the application-connection XML section for XmlSerializer: a root element wrapping one
 * namespaced ApplicationConnectionConfiguration element. That element holds a version, a list of
 * environment directories, and the workstation-id, network-traffic-tracing and CA certificate
 * settings. Each declared constructor creates its nested objects, so a new config serializes with
 * the defaults given in the field initializers. Equality works top-down: each level checks the
 * exact runtime type, compares its own strings, and passes nested objects to
 * ConfigurationHelper.IsEqual. GetHashCode combines the nested objects' own hashes in the same
 * way.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Epic.Release.Data;
using Epic.Release.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    [Serializable]
    [XmlRoot("epic.core.ecf.appconnection")]
    public class EcfXmlConfig : InterconnectXmlConfigBase
    {
        /// <summary>
        /// Creates the nested section up front; deserialization replaces it when the element is
        /// present.
        /// </summary>
        public EcfXmlConfig()
        {
            ApplicationConnectionConfiguration = new ApplicationConnectionConfigurationConfig();
        }

        /// <summary>
        /// The element is written and matched in the given XML namespace. An element with this name
        /// in another namespace is not bound, and the constructor's default instance remains.
        /// </summary>
        [XmlElement(Namespace = "http://vendor.example/Schemas/Foundations/2007-04/ECF/AppConnectionConfig")]
        public ApplicationConnectionConfigurationConfig ApplicationConnectionConfiguration;
        
        /// <summary>
        /// Not serialized; always returns the fixed name Ecf.config.
        /// </summary>
        [XmlIgnore]
        public override string ConfigFile { get { return "Ecf.config"; } }

        public override bool Equals(object other)
        {
            if (other == null || GetType() != other.GetType())
            {
                return false;
            }
            var otherXml = (EcfXmlConfig)other;

            if (!ConfigurationHelper.IsEqual(this.ApplicationConnectionConfiguration, otherXml.ApplicationConnectionConfiguration))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses a single hash component, matching Equals, which compares only the nested section.
        /// </summary>
        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(ApplicationConnectionConfiguration));
        }

        [Serializable]
        public class ApplicationConnectionConfigurationConfig
        {
            public ApplicationConnectionConfigurationConfig()
            {
                EnvironmentDirectories = new List<string>();
                WorkstationId = new WorkstationIdConfig();
                NetworkTrafficTracing = new NetworkTrafficTracingConfig();
                CaCertificateFile = new CaCertificateConfig();
            }


            /// <summary>
            /// Written as an attribute, defaulting to 1.0.0 and compared ignoring case.
            /// </summary>
            [XmlAttribute]
            public string Version ="1.0.0";
            
            /// <summary>
            /// Serialized as an EnvironmentDirectories element that contains one Directory element
            /// per entry.
            /// </summary>
            [XmlArray]
            [XmlArrayItem("Directory")]
            public List<string> EnvironmentDirectories;
            
            [XmlElement]
            public WorkstationIdConfig WorkstationId;

            [XmlElement]
            public NetworkTrafficTracingConfig NetworkTrafficTracing;

            [XmlElement(Namespace = "http://vendor.example/Schemas/Foundations/2007-04/ECF/AppConnectionConfig")]
            public CaCertificateConfig CaCertificateFile;

            public override bool Equals(object other)
            {
                if (other == null)
                {
                    return false;
                }
                if (this.GetType() != other.GetType())
                {
                    return false;
                }

                var otherXml = (ApplicationConnectionConfigurationConfig)other;
                // Directory lists are compared with the current-culture comparer, which is
                // case-sensitive, while Version ignores case. Nested sections are compared by
                // their own Equals through ConfigurationHelper.IsEqual.
                if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Version, otherXml.Version) ||
                    !EqualityHelper.AreEnumerablesEqual(StringComparer.CurrentCulture, EnvironmentDirectories, otherXml.EnvironmentDirectories) ||
                    !ConfigurationHelper.IsEqual(WorkstationId, otherXml.WorkstationId) ||
                    !ConfigurationHelper.IsEqual(NetworkTrafficTracing, otherXml.NetworkTrafficTracing) ||
                    !ConfigurationHelper.IsEqual(CaCertificateFile, otherXml.CaCertificateFile))
                {
                    return false;
                }
                return true;
            }

            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Version),
                                                        EqualityHelper.SafeGetHashCode(new CollectionContentEqualityComparer<List<string>, string>(StringComparer.OrdinalIgnoreCase), EnvironmentDirectories),
                                                        EqualityHelper.SafeGetHashCode(WorkstationId),
                                                        EqualityHelper.SafeGetHashCode(NetworkTrafficTracing),
                                                        EqualityHelper.SafeGetHashCode(CaCertificateFile));
            }

            [Serializable]
            public class WorkstationIdConfig
            {
                /// <summary>
                /// The element's text content is the workstation id, and UseComputerName is an
                /// attribute that defaults to true.
                /// </summary>
                [XmlText]
                public string Text;

                [XmlAttribute("UseComputerName")]
                public bool UseComputerName = true;

                public override bool Equals(object other)
                {
                    if (other == null || GetType() != other.GetType())
                    {
                        return false;
                    }
                    var otherXml = (WorkstationIdConfig)other;
                    if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Text, otherXml.Text) ||
                        UseComputerName != otherXml.UseComputerName)
                    {
                        return false;
                    }
                    return true;
                }

                public override int GetHashCode()
                {
                    return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Text), 
                                                            UseComputerName.GetHashCode());
                }
            }

            [Serializable]
            public class NetworkTrafficTracingConfig
            {
                /// <summary>
                /// Enabled is an attribute that defaults to false. Directory is a child element
                /// whose default keeps the %ProgramData% token unexpanded, so Equals compares that
                /// literal text ignoring case.
                /// </summary>
                [XmlAttribute]
                public bool Enabled;

                [XmlElement]
                public string Directory = @"%ProgramData%\Epic\Interconnect\NetworkTrafficTrace";

                public override bool Equals(object other)
                {
                    if (other == null || GetType() != other.GetType())
                    {
                        return false;
                    }
                    var otherXml = (NetworkTrafficTracingConfig)other;
                    if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Directory, otherXml.Directory) ||
                        Enabled != otherXml.Enabled)
                    {
                        return false;
                    }
                    return true;
                }

                public override int GetHashCode()
                {
                    return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Directory),
                                                            Enabled.GetHashCode());
                }
            }

            [Serializable]
            public class CaCertificateConfig
            {
                /// <summary>
                /// Location is the element's text content and password is an attribute.
                /// </summary>
                [XmlText]
                public string Location;

                [XmlAttribute]
                [SensitiveConfigurationData]
                public string password;

                public override bool Equals(object other)
                {
                    if (other == null || GetType() != other.GetType())
                    {
                        return false;
                    }
                    var otherXml = (CaCertificateConfig)other;
                    // The location ignores case but the password must match exactly, so Secret and
                    // secret are different.
                    if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Location, otherXml.Location) ||
                        !EqualityHelper.AreStringsEqual(StringComparer.Ordinal, password, otherXml.password))
                    {
                        return false;
                    }
                    return true;
                }

                public override int GetHashCode()
                {
                    // Hashing the password ignoring case still gives the same hash to passwords
                    // that are exactly equal, which keeps the hash consistent with the stricter
                    // Equals.
                    return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Location),
                                                            EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, password));
                }
            }
        }
    }
}
