/*
 * Maps the facade XML document onto objects for XmlSerializer: a deployment name, service-list
 * switches and a service-generation schedule. Unlike the other config classes, equality serializes
 * both objects and compares the XML through ConfigurationHelper.IsEqualXml instead of comparing
 * field by field. Most boolean settings are exposed to the serializer as string attributes backed
 * by XmlIgnore'd bool properties. The string setters turn null into a fixed default, and the
 * getters always produce "True" or "False", so the attribute is written out.
 */
namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    using Epic.Release.Data;
    using System;
    using System.Xml.Serialization;

    [Serializable]
    [XmlRoot("epic.enterpriseservices.facade", IsNullable = false)]
    public class FacadeConfig : InterconnectXmlConfigBase
    {
        /// <summary>
        /// All three sections start as new instances, so they are non-null after construction and
        /// after deserializing a document that omits them.
        /// </summary>
        [XmlElement("communications", IsNullable = false)]
        public FacadeConfigCommunications Communications = new FacadeConfigCommunications();

        [XmlElement("services", IsNullable = false)]
        public ServiceList Services = new ServiceList();

        [XmlElement("serviceGeneration", IsNullable = false)]
        public ServiceGenerationConfig ServiceGeneration = new ServiceGenerationConfig();

        public override bool Equals(object other)
        {
            // Null and a mismatched runtime type are rejected before the cast. Everything else is
            // decided by comparing the serialized XML of both objects.
            if (other == null || this.GetType() != other.GetType())
            {
                return false;
            }

            var config = (FacadeConfig)other;
            return ConfigurationHelper.IsEqualXml(this, config);
        }

        /// <summary>
        /// The hash combines one serialized value from each of the three nested sections, so
        /// configs with equal XML produce equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            // The ?. chains turn a null section or a null deployment into a null input rather than
            // an exception.
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(this.Communications?.Deployment?.Name),
                EqualityHelper.SafeGetHashCode(this.Services?.EnableAllServicesAsString),
                EqualityHelper.SafeGetHashCode(this.ServiceGeneration?.EnabledAsString));
        }

        [XmlIgnore]
        public override string ConfigFile
        {
            get { return "Facade.config"; }
        }


        [Serializable]
        public class FacadeConfigCommunications
        {
            [XmlElement("deployment", IsNullable = false)]
            public FacadeConfigCommunicationsDeployment Deployment = new FacadeConfigCommunicationsDeployment();
        }

        [Serializable]
        public class FacadeConfigCommunicationsDeployment
        {
            private string _name = string.Empty;

            [XmlAttribute("name")]
            public string Name {
                get {
                    return this._name;
                }
                set {
                    // Trims the name, so " web01 " and "web01" serialize and hash the same.
                    this._name = value.Trim();
                }
            }
        }

        /// <summary>
        /// XmlType renames the serialized type to FacadeServiceList. The constructor sets both
        /// switches to false.
        /// </summary>
        [Serializable]
        [XmlType("FacadeServiceList")]
        public class ServiceList : ServiceListConfig
        {
            public ServiceList()
            {
                this.EnableAllServices  = false;
                this.InReadOnlyMode = false;
            }

            /// <summary>
            /// The getter yields "True" or "False" from bool.ToString. The setter maps null to
            /// false. Convert.ToBoolean accepts "true" or "false" in any letter case and throws
            /// FormatException on other text such as "1" or "yes".
            /// </summary>
            [XmlAttribute("enableAllServices")]
            public string EnableAllServicesAsString {
                get { return this.EnableAllServices.ToString(); }
                set {
                    string input = value ?? "false";

                    this.EnableAllServices = Convert.ToBoolean(input);
                }
            }

            [XmlIgnore]
            public bool EnableAllServices { get; set; }

            /// <summary>
            /// This setting stays tri-state. The getter returns null while it is unset, so
            /// XmlSerializer writes no attribute. The setter ignores null, so the value changes
            /// only when the attribute carries text.
            /// </summary>
            [XmlAttribute("preserveEnableAllSetting")]
            public string PreserveEnableAllSettingAsString
            {
                get { return this.PreserveEnableAllSetting == null ? null : this.PreserveEnableAllSetting.Value.ToString(); }
                set { if (null != value) { string input = value; this.PreserveEnableAllSetting = Convert.ToBoolean(input); } }
            }

            [XmlIgnore]
            public bool? PreserveEnableAllSetting { get; set; }

            [XmlAttribute("inReadOnlyMode")]
            public string InReadOnlyModeAsString
            {
                get { return this.InReadOnlyMode.ToString(); }
                set
                {
                    // Null maps to "false". The text is lowercased before conversion, so "FALSE"
                    // and "false" read the same.
                    string input = value == null ? "false" : value;

                    // NOTE: Since InReadOnlyMode is a Value-Type variable, we have to make sure that attribute is outputted to the configuration.
                    this.InReadOnlyMode = Convert.ToBoolean(input.ToLower());
                }
            }

            [XmlIgnore]
            public bool InReadOnlyMode { get; set; }
        }

        [Serializable]
        public class ServiceGenerationConfig
        {
            private int _intervalInMinutes;

            /// <summary>
            /// The defaults are enabled, 60 minutes and web-config update on. The interval goes
            /// through the clamping setter.
            /// </summary>
            public ServiceGenerationConfig()
            {
                this.Enabled = true;
                this.IntervalInMinutes = 60;
                this.EnableWebConfigUpdate = true;
            }

            [XmlAttribute("enableWebConfigUpdate")]
            public string EnableWebConfigUpdateAsString
            {
                get { return this.EnableWebConfigUpdate.ToString(); }
                set
                {
                    // Unlike the other flags, null maps to "true" here, which matches the
                    // constructor default of enabled.
                    string input = value == null ? "true" : value;

                    // NOTE: Since EnableWebConfigUpdate is a Value-Type variable, we have to make sure that attribute is outputted to the configuration.
                    this.EnableWebConfigUpdate = Convert.ToBoolean(input.ToLower());
                }
            }

            [XmlIgnore]
            public bool EnableWebConfigUpdate { get; set; }

            [XmlAttribute("enabled")]
            public string EnabledAsString
            {
                get { return this.Enabled.ToString(); }
                set
                {
                    // Null maps to "false" here, even though the constructor default is true.
                    string input = value == null ? "false" : value;

                    // NOTE: Since Enabled is a Value-Type variable, we have to make sure that attribute is outputted to the configuration.
                    this.Enabled = Convert.ToBoolean(input.ToLower());
                }
            }

            [XmlIgnore]
            public bool Enabled { get; set; }

            [XmlAttribute("intervalInMinutes")]
            public int IntervalInMinutes
            {
                get => this._intervalInMinutes;
                // Clamps out-of-range values instead of rejecting them. For example, -5 becomes
                // 60, 2000 becomes 1440, and 30 stays 30. Zero is kept as it is.
                set
                {
                    if (value < 0)
                    {
                        this._intervalInMinutes = 60;
                    }
                    else if (value > 1440)
                    {
                        this._intervalInMinutes = 1440;
                    }
                    else
                    {
                        this._intervalInMinutes = value;
                    }
                }
            }

            /// <summary>
            /// Determines if the <see cref="ServiceGenerationConfig"/> of this <see cref="FacadeConfig"/> is logically the same as the passed in <see cref="ServiceGenerationConfig"/>.
            /// </summary>
            /// <param name="svcGeneration">The <see cref="ServiceGenerationConfig"/> in which to compare to.</param>
            /// <returns>True if logically the same, false otherwise.</returns>
            public bool IsLogicallyTheSameAs(ServiceGenerationConfig svcGeneration)
            {
                // Only Enabled and IntervalInMinutes are compared. Two configs that differ only in
                // EnableWebConfigUpdate count as the same, and a null argument is never the same.
                if (svcGeneration == null)
                {
                    return false;
                }

                return this.Enabled == svcGeneration.Enabled
                    && this.IntervalInMinutes == svcGeneration.IntervalInMinutes;
            }
        }
    }
}
