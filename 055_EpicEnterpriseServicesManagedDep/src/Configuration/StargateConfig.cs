/*
 * Maps Stargate.config to and from objects through XmlSerializer attributes: under the
 * epic.stargate root sit handler types, message classes, default request activity limits and
 * per-client limit overrides. Each class overrides Equals and GetHashCode over the same members,
 * so a loaded config can be compared with another by content. Every string member is compared
 * under an ordinal, case-insensitive comparer, and GetHashCode passes that same comparer.
 * StargateConfig itself hands member comparison to ConfigurationHelper and folds member hashes
 * through EqualityHelper.CompositeHashCode.
 */
using System;
using System.Xml.Serialization;
using Epic.Release.Data;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    /// This class helps to read or write Stargate.config.
    /// </summary>
    [Serializable]
    [XmlRoot("epic.stargate", IsNullable = false)]
    public class StargateConfig : InterconnectXmlConfigBase
    {
        /// <inheritdoc />
        [XmlIgnore]
        public override string ConfigFile
        {
            // Only the file name is reported here; XmlIgnore on the property keeps it out of the
            // serialized XML.
            get { return "Stargate.config"; }
        }

            /// <summary>
        /// HandlerTypes element in Stargate.config
        /// </summary>
        [XmlArray("HandlerTypes")]
        [XmlArrayItem("HandlerType")]
        public HandlerType[] HandlerTypes = new HandlerType[0];

        /// <summary>
        /// MessageClasses element in Stargate.config
        /// </summary>
        [XmlArray("MessageClasses")]
        [XmlArrayItem("MessageClass")]
        public MessageClass[] MessageClasses = new MessageClass[0];

        /// <summary>
        /// Has no initializer, unlike the two arrays above, so it stays null when the file has no
        /// RequestActivityLimits element.
        /// </summary>
        [XmlElement("RequestActivityLimits")]
        public RequestActivityLimits ReqActivityLimits;

        /// <summary>
        /// Each override comes from a child element also named RequestActivityLimits; this array
        /// has no initializer, so unlike HandlerTypes it does not start as an empty array.
        /// </summary>
        [XmlArray("RequestActivityOverrides")]
        [XmlArrayItem("RequestActivityLimits")]
        public RequestActivityLimitsWithClientId[] ReqActivityOverrides;

        /// <inheritdoc />
        public override bool Equals(object other)
        {
            // The exact runtime type must match, so a subclass instance never equals a
            // StargateConfig; null also returns false.
            if (other == null || GetType() != other.GetType()) { return false; }
            // After the type check above, this cast cannot yield null.
            var otherStarGate = other as StargateConfig;
           
            // Compares the default limits first, then the three arrays, stopping at the first
            // mismatch; all four members must match.
            return ConfigurationHelper.IsEqual(ReqActivityLimits, otherStarGate.ReqActivityLimits) &&
                ConfigurationHelper.HasSameElements(ReqActivityOverrides, otherStarGate.ReqActivityOverrides) &&
                ConfigurationHelper.HasSameElements(HandlerTypes, otherStarGate.HandlerTypes) &&
                ConfigurationHelper.HasSameElements(MessageClasses, otherStarGate.MessageClasses);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Combines one hash for each of the four members Equals compares; each array is hashed
            // through a CollectionContentEqualityComparer typed for its elements.
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(ReqActivityLimits),
                EqualityHelper.SafeGetHashCode(
                    new CollectionContentEqualityComparer<RequestActivityLimitsWithClientId[], RequestActivityLimitsWithClientId>(),
                    ReqActivityOverrides),
                EqualityHelper.SafeGetHashCode(
                    new CollectionContentEqualityComparer<HandlerType[], HandlerType>(),
                    HandlerTypes),
                EqualityHelper.SafeGetHashCode(
                    new CollectionContentEqualityComparer<MessageClass[], MessageClass>(),
                    MessageClasses));
        }

        /// <summary>
        /// Holds four optional limit values; nullable ints let an absent element stay null instead
        /// of becoming 0.
        /// </summary>
        [Serializable]
        public class RequestActivityLimits
        {
            [XmlElement("IntervalLengthInSeconds")]
            public int? IntervalLengthInSeconds { get; set; }

            [XmlElement("MaxSuspectActivities")]
            public int? MaxSuspectActivities { get; set; }

            [XmlElement("MaxKilobytesInInterval")]
            public int? MaxKilobytesInInterval { get; set; }

            /// <summary>
            /// The XML element is MaxRequestPerMnemonic, without the s in the property name, so
            /// existing files depend on that exact spelling.
            /// </summary>
            [XmlElement("MaxRequestPerMnemonic")]
            public int? MaxRequestsPerMnemonic { get; set; }

            /// <inheritdoc />
            public override bool Equals(object other)
            {
                // Requires the exact runtime type, so a RequestActivityLimitsWithClientId never
                // equals a plain RequestActivityLimits even with the same values.
                if (other == null || GetType() != other.GetType()) { return false; }
                var otherRequestActivityLimits = other as RequestActivityLimits;

                // All four limits must match through ConfigurationHelper.IsEqual; evaluation stops
                // at the first difference.
                return ConfigurationHelper.IsEqual(IntervalLengthInSeconds, otherRequestActivityLimits.IntervalLengthInSeconds) &&
                       ConfigurationHelper.IsEqual(MaxSuspectActivities, otherRequestActivityLimits.MaxSuspectActivities) &&
                       ConfigurationHelper.IsEqual(MaxKilobytesInInterval, otherRequestActivityLimits.MaxKilobytesInInterval) &&
                       ConfigurationHelper.IsEqual(MaxRequestsPerMnemonic, otherRequestActivityLimits.MaxRequestsPerMnemonic);
            }

            /// <inheritdoc />
            public override int GetHashCode()
            {
                // Nullable GetHashCode returns 0 for a missing value, so an unset limit and an
                // explicit 0 hash alike.
                return EqualityHelper.CompositeHashCode(
                    IntervalLengthInSeconds.GetHashCode(),
                    MaxSuspectActivities.GetHashCode(),
                    MaxKilobytesInInterval.GetHashCode(),
                    MaxRequestsPerMnemonic.GetHashCode());
            }
        }

        /// <summary>
        /// Adds a client identifier to the limit values; instances fill the
        /// RequestActivityOverrides array.
        /// </summary>
        [Serializable]
        public class RequestActivityLimitsWithClientId : RequestActivityLimits
        {
            /// <summary>
            /// Read from and written to the clientID attribute of each override element.
            /// </summary>
            [XmlAttribute("clientID")]
            public string ClientId { get; set; }

            /// <inheritdoc />
            public override bool Equals(object other)
            {
                // Same exact-type check as the base class, so the cast below is never null.
                if (other == null || GetType() != other.GetType()) { return false; }
                var otherRequestActivityLimits = other as RequestActivityLimitsWithClientId;

                // Repeats the four limit comparisons and adds ClientId under ordinal,
                // case-insensitive rules, so clientID values abc and ABC count as equal.
                return ConfigurationHelper.IsEqual(IntervalLengthInSeconds, otherRequestActivityLimits.IntervalLengthInSeconds) &&
                       ConfigurationHelper.IsEqual(MaxSuspectActivities, otherRequestActivityLimits.MaxSuspectActivities) &&
                       ConfigurationHelper.IsEqual(MaxKilobytesInInterval, otherRequestActivityLimits.MaxKilobytesInInterval) &&
                       ConfigurationHelper.IsEqual(MaxRequestsPerMnemonic, otherRequestActivityLimits.MaxRequestsPerMnemonic) &&
                       EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, ClientId, otherRequestActivityLimits.ClientId, true);
            }

            /// <inheritdoc />
            public override int GetHashCode()
            {
                // Folds the base hash of the four limits with a ClientId hash that uses the same
                // case-insensitive comparer Equals uses.
                return EqualityHelper.CompositeHashCode(
                    base.GetHashCode(),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, ClientId));
            }
        }

        /// <summary>
        /// Helper class for a handler type
        /// </summary>
        [Serializable]
        public class HandlerType
        {
            [XmlAttribute("name")]
            public string Name { get; set; }

            /// <summary>
            /// Each factory is a child element whose typeName attribute is held in a TypeName
            /// object; a missing element leaves the property null.
            /// </summary>
            [XmlElement("MessageHandlerFactory")]
            public TypeName MessageHandlerFactory { get; set; }

            [XmlElement("ErrorReporterFactory")]
            public TypeName ErrorReporterFactory { get; set; }

            [XmlElement("LoggerFactory")]
            public TypeName LoggerFactory { get; set; }

            [XmlElement("IntentQueueFactory")]
            public TypeName IntentQueueFactory { get; set; }

            /// <inheritdoc />
            public override bool Equals(object other)
            {
                // Null or a different runtime type is unequal; after this check the as-cast cannot
                // return null.
                if (other == null || GetType() != other.GetType()) { return false; }

                var otherHandlerType = other as HandlerType;
                // Name matches ignoring case; the four factories are then compared by
                // ConfigurationHelper.IsEqual in declaration order.
                return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Name, otherHandlerType.Name, true) &&
                    ConfigurationHelper.IsEqual(MessageHandlerFactory, otherHandlerType.MessageHandlerFactory) &&
                    ConfigurationHelper.IsEqual(ErrorReporterFactory, otherHandlerType.ErrorReporterFactory) &&
                    ConfigurationHelper.IsEqual(LoggerFactory, otherHandlerType.LoggerFactory) &&
                    ConfigurationHelper.IsEqual(IntentQueueFactory, otherHandlerType.IntentQueueFactory);
            }

            /// <inheritdoc />
            public override int GetHashCode()
            {
                // Hashes the same five members Equals compares, with Name under the
                // case-insensitive comparer.
                return EqualityHelper.CompositeHashCode(
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Name),
                    EqualityHelper.SafeGetHashCode(MessageHandlerFactory),
                    EqualityHelper.SafeGetHashCode(ErrorReporterFactory),
                    EqualityHelper.SafeGetHashCode(LoggerFactory),
                    EqualityHelper.SafeGetHashCode(IntentQueueFactory));
            }
        }

        /// <summary>
        /// Helper class for a message class
        /// </summary>
        [Serializable]
        public class MessageClass
        {
            /// <summary>
            /// Each of the three attributes is compared and hashed ignoring case.
            /// </summary>
            [XmlAttribute("mnemonic")]
            public string Mnemonic { get; set; }

            [XmlAttribute("fileFilter")]
            public string FileFilter { get; set; }

            [XmlAttribute("handlerType")]
            public string HandlerType { get; set; }

            /// <inheritdoc />
            public override bool Equals(object other)
            {
                // Rejects null and any other runtime type before the cast below.
                if (other == null || GetType() != other.GetType()) { return false; }

                var otherMessageClass = other as MessageClass;
                // All three strings must match under ordinal, case-insensitive comparison, so
                // fileFilter values differing only in case are equal.
                return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Mnemonic, otherMessageClass.Mnemonic, true) &&
                       EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, FileFilter, otherMessageClass.FileFilter, true) &&
                       EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, HandlerType, otherMessageClass.HandlerType, true);
            }

            /// <inheritdoc />
            public override int GetHashCode()
            {
                // Uses the same case-insensitive comparer for every string, keeping hashes in step
                // with Equals.
                return EqualityHelper.CompositeHashCode(
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Mnemonic),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, FileFilter),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, HandlerType));
            }
        }

        /// <summary>
        /// Helper for a type name
        /// </summary>
        [Serializable]
        public class TypeName
        {
            /// <summary>
            /// Stored from the typeName attribute of each factory element in HandlerType.
            /// </summary>
            [XmlAttribute("typeName")]
            public string Name { get; set; }

            /// <inheritdoc />
            public override bool Equals(object other)
            {
                // Exact type match is required; the cast after it cannot yield null.
                if (other == null || GetType() != other.GetType()) { return false; }

                var otherTypeName = other as TypeName;
                // Equality rests only on Name, ignoring case.
                return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Name, otherTypeName.Name, true);
            }

            /// <inheritdoc />
            public override int GetHashCode()
            {
                // Returns the single Name hash directly, without CompositeHashCode, under the
                // comparer Equals uses.
                return EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Name);
                    
            }
        }
    }
}
