/*
 * Maps the error-logging XML document onto objects for XmlSerializer and names its file through
 * ConfigFile. The document holds an error server with a connection string, a system-pulse switch
 * and a list of error filters. Every class compares field by field, with strings compared
 * case-insensitively through StringComparer.OrdinalIgnoreCase. Each builds its hash from the same
 * fields with the same comparer, so objects that are equal hash alike. The root Equals hands the
 * nested sections to ConfigurationHelper.IsEqual and the filter array to HasSameElements, so any
 * change to a nested class's equality also changes the root's.
 */
namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    using Epic.Release.Data;
    using Epic.Release.Xml;
    using System;
    using System.Xml.Serialization;

    [Serializable]
    [XmlRoot("epic.enterpriseservices.errorlogging", IsNullable = false)]
    public class ErrorLoggingXmlConfig : InterconnectXmlConfigBase
    {
        /// <summary>
        /// ErrorServer and SystemPulseConfig start as new instances, so a document without those
        /// elements still deserializes to non-null sections, because XmlSerializer sets only the
        /// members it finds. ExclusionList has no initializer and stays null when errorFilters is
        /// absent.
        /// </summary>
        [XmlElement("errorLoggingServer", IsNullable = false)]
        public ErrorLoggingServer ErrorServer = new ErrorLoggingServer();

        [XmlElement("systemPulseLogging")]
        public SystemPulseLogging SystemPulseConfig = new SystemPulseLogging();

        [XmlArray("errorFilters")]
        [XmlArrayItem("filter")]
        public FilterCriteria[] ExclusionList;

        /// <summary>
        /// XmlIgnore keeps the file name out of the serialized document; the override returns one
        /// fixed name.
        /// </summary>
        [XmlIgnore]
        public override string ConfigFile {
            get {
                return "ErrorLogging.config";
            }
        }

        [Serializable]
        public class ErrorLoggingServer
        {
            /// <summary>
            /// This default stays until a connectionString element is read. The setter trims
            /// surrounding whitespace, so a value padded by XML indentation compares and hashes the
            /// same as the bare string.
            /// </summary>
            private string _connectionString = "server=machinename;User Id=username;Password=password;database=databasename;";

            [XmlAttribute("instance")]
            public bool Instance;

            [XmlElement("connectionString")]
            [SensitiveConfigurationDataAttribute]
            public string ConnectionString {
                get {
                    return this._connectionString;
                }
                set {
                    this._connectionString = value.Trim();
                }
            }

            /// <summary>
            /// The exact GetType match means an instance of a derived class never equals a base
            /// instance, even when every field matches. Connection strings that differ only in
            /// letter case count as equal.
            /// </summary>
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

                var server = (ErrorLoggingServer)other;

                if (this.Instance != server.Instance
                    || !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.ConnectionString, server.ConnectionString))
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// The hash passes the same OrdinalIgnoreCase comparer that Equals uses. For example,
            /// "Server=A" and "server=a" are equal, so they must produce one hash.
            /// </summary>
            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(
                    this.Instance.GetHashCode(),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.ConnectionString));
            }
        }

        /// <summary>
        /// One filter element whose four attributes all default to the empty string, so an omitted
        /// attribute reads as "" rather than null.
        /// </summary>
        [Serializable]
        public class FilterCriteria
        {
            [XmlAttribute("businessService")]
            public string BusinessService = string.Empty;

            [XmlAttribute("errorCode")]
            public string ErrorCode = string.Empty;

            [XmlAttribute("exceptionType")]
            public string ExceptionType = string.Empty;

            [XmlAttribute("errorDescription")]
            public string ErrorDescription = string.Empty;

            /// <summary>
            /// All four attributes must match, ignoring case. A filter that differs in any one
            /// attribute is a different filter.
            /// </summary>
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

                var filter = (FilterCriteria)other;

                if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.BusinessService, filter.BusinessService)
                    || !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.ErrorCode, filter.ErrorCode)
                    || !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.ExceptionType, filter.ExceptionType)
                    || !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.ErrorDescription, filter.ErrorDescription))
                {
                    return false;
                }

                return true;
            }

            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.BusinessService),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.ErrorCode),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.ExceptionType),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.ErrorDescription));
            }
        }

        [Serializable]
        public class SystemPulseLogging
        {
            /// <summary>
            /// The flag is set to false here, and it stays false when the logErrorsToSystemPulse
            /// attribute is absent.
            /// </summary>
            public SystemPulseLogging()
            {
                this.LogErrorsToSystemPulse = false;
            }

            [XmlAttribute("logErrorsToSystemPulse")]
            public bool LogErrorsToSystemPulse { get; set; }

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

                var config = (SystemPulseLogging)other;

                if (this.LogErrorsToSystemPulse != config.LogErrorsToSystemPulse)
                {
                    return false;
                }

                return true;
            }

            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(
                    this.LogErrorsToSystemPulse.GetHashCode());
            }
        }

        /// <summary>
        /// The three checks run in order, and the first mismatch returns false. The filter arrays
        /// are compared through HasSameElements rather than by reference.
        /// </summary>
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

            var config = (ErrorLoggingXmlConfig)other;

            if (!ConfigurationHelper.IsEqual(this.ErrorServer, config.ErrorServer)
                || !ConfigurationHelper.HasSameElements(this.ExclusionList, config.ExclusionList)
                || !ConfigurationHelper.IsEqual(this.SystemPulseConfig, config.SystemPulseConfig))
            { 
                return false;
            }

            return true;
        }

        /// <summary>
        /// A new comparer is built on each call. The filter array is hashed through it, as the
        /// hashing counterpart of the HasSameElements check in Equals.
        /// </summary>
        public override int GetHashCode()
        {
            var comparer = new CollectionContentEqualityComparer<FilterCriteria[], FilterCriteria>();

            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(this.ErrorServer),
                EqualityHelper.SafeGetHashCode(comparer, this.ExclusionList),
                EqualityHelper.SafeGetHashCode(this.SystemPulseConfig));
        }
    }
}
