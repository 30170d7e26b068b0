using System;
using System.Xml.Serialization;
using Epic.Release.Data;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    /// This class helps to read or write StatusPage.config.
    /// </summary>
    [Serializable]
    [XmlRoot("epic.enterpriseservices.statusPage", IsNullable = false)]
    public class StatusPageConfig : InterconnectXmlConfigBase
    {
        /// <summary>
        /// Developer view section in the file.
        /// </summary>
        [XmlElement("developerView")]
        public DeveloperView DevView = new DeveloperView();

        /// <summary>
        /// Section for administrator view in the file.
        /// </summary>
        [XmlElement("administratorView")]
        public AdministratorView AdminView = new AdministratorView();

        /// <inheritdoc />
        public override bool Equals(object other)
        {
            // Null or a different type is never equal.
            if (other == null || (GetType() != other.GetType())) { return false; }

            var otherStatusPage = (StatusPageConfig)other;
            // Equality compares the serialized XML of both configs, not field by field.
            return ConfigurationHelper.IsEqualXml(this, otherStatusPage);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Hashes the settings of the two views, since the view objects do not override GetHashCode.
            return EqualityHelper.CompositeHashCode(
                DevView == null ? 0 : EqualityHelper.CompositeHashCode(
                    EqualityHelper.CompositeHashCode(DevView.Enabled.GetHashCode(), DevView.CompressWsdl.GetHashCode()),
                    EqualityHelper.CompositeHashCode(DevView.ShowPrivateServices.GetHashCode(), EqualityHelper.SafeGetHashCode(DevView.HttpsHostName))),
                AdminView == null ? 0 : EqualityHelper.CompositeHashCode(
                    EqualityHelper.CompositeHashCode(AdminView.UseSystemPulse.GetHashCode(), EqualityHelper.SafeGetHashCode(AdminView.SystemPulseUrl)),
                    AdminView.NumberOfErrors.GetHashCode()));
        }

        /// Name of config File to edit.
        [XmlIgnore]
        public override string ConfigFile
        {
            get { return "StatusPage.config"; }
        }

        /// <summary>
        /// Developer view section in the file.
        /// </summary>
        [Serializable]
        public class DeveloperView
        {
            /// <summary>
            /// Whether the page will be accessible for developers.
            /// </summary>
            [XmlAttribute("enabled")]
            public bool Enabled { get; set; }

            /// <summary>
            /// Whether the wsdl will be compressed before the page will be shown.
            /// </summary>
            [XmlAttribute("compressWsdl")]
            public bool CompressWsdl { get; set; }

            /// <summary>
            /// Whether the page will show private services.
            /// </summary>
            [XmlElement("showPrivateServices")]
            public bool ShowPrivateServices { get; set; }

            /// <summary>
            /// The HTTPS endpoint URL of the server which hosts the web service for requesting the compressed WSDL.
            /// </summary>
            [XmlElement("httpsHostName")]
            public string HttpsHostName { get; set; }

            /// <summary>
            /// Constructor
            /// </summary>
            public DeveloperView()
            {
                // Defaults if the XML omits them: developer view off, WSDL compression on, private
                // services hidden, no host name.
                Enabled = false;
                CompressWsdl = true;
                ShowPrivateServices = false;
                HttpsHostName = string.Empty;
            }
        }

        /// <summary>
        /// Administrator view section in the file.
        /// </summary>
        [Serializable]
        public class AdministratorView
        {
            /// <summary>
            /// Backing field for NumberOfErrors; the setter keeps it within 0 to 20.
            /// </summary>
            private int _numberOfErrors;

            /// <summary>
            /// Whether a System Pulse indicator will be shown for system status.
            /// </summary>
            [XmlAttribute("useSystemPulse")]
            public bool UseSystemPulse { get; set; }

            /// <summary>
            ///  The URL for accessing the System Pulse page.
            /// </summary>
            [XmlElement("systemPulseUrl")]
            public string SystemPulseUrl { get; set; }

            /// <summary>
            /// The most recent Error Messages.
            /// </summary>
            [XmlElement("numberOfErrors")]
            public int NumberOfErrors
            {
                get
                {
                    return _numberOfErrors;
                }
                // For example, 25 or -1 becomes 10, while 0 and 20 are kept as given.
                set
                {
                    // Replace an out-of-range setting for numberOfErrors with the default of 10
                    if (value < 0 || value > 20) { _numberOfErrors = 10; }

                    else { _numberOfErrors = value; }
                }
            }

            /// <summary>
            /// Constructor
            /// </summary>
            public AdministratorView()
            {
                // Defaults: no System Pulse and an empty URL; NumberOfErrors goes through the
                // setter and becomes 10.
                SystemPulseUrl = "";
                UseSystemPulse = false;
                NumberOfErrors = 10;
            }
        }
    }
}
