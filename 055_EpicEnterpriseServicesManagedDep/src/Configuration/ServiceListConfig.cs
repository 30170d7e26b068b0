using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Epic.Release.Data;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    /// Helper for parsing and storing data in ServiceList.config
    /// </summary>
    [Serializable]
    public class ServiceListConfig
    {
        /// <summary>
        /// List of allowed service class names (explicit)
        /// </summary>
        [XmlElement("serviceClass")]
        public List<ServiceClass> ServiceClasses = new List<ServiceClass>();

        /// <summary>
        /// List of allowed service names (explicit)
        /// </summary>
        [XmlElement("service")]
        public List<NameWithEnabledFlag> Services = new List<NameWithEnabledFlag>();

        /// <summary>
        /// List of service categories (wildcard)
        /// </summary>
        [XmlElement("serviceCategory")]
        public TrimmedStringList ServiceCategories = new TrimmedStringList();

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // Any object that is not a ServiceListConfig, including null, is unequal.
            var configToCheck = obj as ServiceListConfig;
            if (configToCheck == null)
            {
                return false;
            }

            // All three lists must match element by element; the false argument is passed through
            // unchanged to the helper for each list.
            return EqualityHelper.AreEnumerablesEqual(ServiceClasses, configToCheck.ServiceClasses, false) &&
                   EqualityHelper.AreEnumerablesEqual(Services, configToCheck.Services, false) &&
                   EqualityHelper.AreEnumerablesEqual(ServiceCategories, configToCheck.ServiceCategories, false);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Hashes the contents of the three lists that Equals compares, in any order, so equal configs hash alike.
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetCollectionHashCode(null, ServiceClasses),
                EqualityHelper.SafeGetCollectionHashCode(null, Services),
                EqualityHelper.SafeGetCollectionHashCode(null, ServiceCategories));
        }

        /// <summary>
        /// Service Class helper
        /// </summary>
        [Serializable]
        public class ServiceClass : NameWithEnabledFlag
        {
            /// <summary>
            /// Service Class's category
            /// </summary>
            [XmlAttribute("serviceCategory")]
            public string ServiceCategory = string.Empty;

            /// <summary>
            /// The Parent Service Class if this object is an override
            /// </summary>
            [XmlAttribute("parentServiceClass")]
            public string ParentServiceClass;

            /// <summary>
            /// If the Service Class is generated from the WSDL Scripting Service, this flag will be true,
            /// else it will be false.
            /// </summary>
            [XmlAttribute("isAutoGenWebScriptService")]
            public bool IsAutoGenWebScriptService;

            /// <inheritdoc />
            public override bool Equals(object obj)
            {
                // Null or a different type gives false before any field is read.
                var objectToCheck = obj as ServiceClass;
                if (objectToCheck == null)
                {
                    return false;
                }

                // Category and parent name compare without regard to case; the flag must match
                // exactly, and the base name and enabled flag are checked last.
                return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, ServiceCategory, objectToCheck.ServiceCategory, true) &&
                       EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, ParentServiceClass, objectToCheck.ParentServiceClass, true) &&
                       IsAutoGenWebScriptService == objectToCheck.IsAutoGenWebScriptService &&
                       base.Equals(obj);
            }

            /// <inheritdoc />
            public override int GetHashCode()
            {
                // Case-insensitive string hashes match the comparers used in Equals.
                return EqualityHelper.CompositeHashCode(
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, ServiceCategory),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, ParentServiceClass),
                    IsAutoGenWebScriptService.GetHashCode(),
                    base.GetHashCode());
            }
        }
    }
}
