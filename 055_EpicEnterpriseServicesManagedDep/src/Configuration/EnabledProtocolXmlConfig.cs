// ReSharper disable All

using System;
using System.Xml.Serialization;

using Epic.Release.Data;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration {
    /// <summary>
    /// Root of the protocol switches file. It holds one schannel element with an enabled flag for
    /// each of SSL 3.0 and TLS 1.0, 1.1 and 1.2.
    /// </summary>
    [Serializable]
    [XmlRootAttribute("epic.enabled.protocols", IsNullable=false)]
    public class EnabledProtocolXmlConfig : InterconnectXmlConfigBase
    {
        
        /// <summary>
        /// Creating SChannel here means every new or deserialized instance has all four protocols
        /// enabled unless the XML says otherwise.
        /// </summary>
        public EnabledProtocolXmlConfig()
        {
            SChannel = new SChannelProtocols();
        }

        [XmlElement("schannel")]
        public SChannelProtocols SChannel { get; set; }

        [Serializable]
        public class SChannelProtocols
        {
            /// <summary>
            /// Each protocol starts enabled through the bool constructor. XmlElement with no name
            /// uses the property name, so the elements are &lt;SSL30&gt;, &lt;TLS10&gt;,
            /// &lt;TLS11&gt; and &lt;TLS12&gt;.
            /// </summary>
            public SChannelProtocols()
            {
                SSL30 = new ProtocolEnabled(true);
                TLS10 = new ProtocolEnabled(true);
                TLS11 = new ProtocolEnabled(true);
                TLS12 = new ProtocolEnabled(true);
            }

            [XmlElement]
            public ProtocolEnabled SSL30 { get; set; }

            [XmlElement]
            public ProtocolEnabled TLS10 { get; set; }

            [XmlElement]
            public ProtocolEnabled TLS11 { get; set; }

            [XmlElement]
            public ProtocolEnabled TLS12 { get; set; }

            /// <summary>
            /// Compares the four protocol flags one at a time through ConfigurationHelper.IsEqual
            /// and returns false at the first difference.
            /// </summary>
            public override bool Equals(object other) {
                // ReSharper disable once MergeCastWithTypeCheck
                if (other == null) return false;
                if (GetType() != other.GetType()) return false;
                EnabledProtocolXmlConfig.SChannelProtocols serInstance = (EnabledProtocolXmlConfig.SChannelProtocols)other;

                if (!ConfigurationHelper.IsEqual(SSL30, serInstance.SSL30)) return false;
                if (!ConfigurationHelper.IsEqual(TLS10, serInstance.TLS10)) return false;
                if (!ConfigurationHelper.IsEqual(TLS11, serInstance.TLS11)) return false;
                if (!ConfigurationHelper.IsEqual(TLS12, serInstance.TLS12)) return false;

                return true;
            }

            public override int GetHashCode() {
                return EqualityHelper.CompositeHashCode(
                    EqualityHelper.SafeGetHashCode(SSL30),
                    EqualityHelper.SafeGetHashCode(TLS10),
                    EqualityHelper.SafeGetHashCode(TLS11),
                    EqualityHelper.SafeGetHashCode(TLS12));
            }
        }

        /// <summary>
        /// XmlSerializer needs the parameterless constructor, and it defaults to false. So an
        /// element such as &lt;TLS10/&gt; with no enabled attribute reads as disabled, while
        /// leaving the element out keeps the true set by SChannelProtocols.
        /// </summary>
        [Serializable]
        public class ProtocolEnabled
        {
            public ProtocolEnabled()
                : this(false) { }

            public ProtocolEnabled(bool enabled)
            {
                Enabled = enabled;
            }

            [XmlAttribute("enabled")]
            public bool Enabled { get; set; }

            public override bool Equals(object other) {
                // ReSharper disable once MergeCastWithTypeCheck
                if (other == null) return false;
                if (GetType() != other.GetType()) return false;
                EnabledProtocolXmlConfig.ProtocolEnabled serInstance = (EnabledProtocolXmlConfig.ProtocolEnabled)other;

                if (Enabled != serInstance.Enabled) return false;

                return true;
            }

            public override int GetHashCode() {
                return EqualityHelper.CompositeHashCode(
                    Enabled.GetHashCode());
            }
        }
    
        /// <summary>
        /// Equality rests on SChannel alone, and GetHashCode hashes the same member, so the two
        /// methods agree.
        /// </summary>
        public override bool Equals(object other) {
            // ReSharper disable once MergeCastWithTypeCheck
            if (other == null) return false;
            if (GetType() != other.GetType()) return false;
            EnabledProtocolXmlConfig serInstance = (EnabledProtocolXmlConfig)other;

            if (!ConfigurationHelper.IsEqual(SChannel, serInstance.SChannel)) return false;

            return true;
        }
        
        public override int GetHashCode() {
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(SChannel));
        }

        [XmlIgnore]
        public override string ConfigFile {
            get {
                return "EnabledProtocols.config";
            }
        }
    }
}
