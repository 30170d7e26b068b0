using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace DorroRio.Communication.Serialization {
    /// <summary>
    /// Supports serializing and deserializing the LocalTime type.
    /// </summary>
    internal sealed class LocalTimeSerializer : IValueSerializer {
        /// <summary>
        /// This is cached from the last valueType seen. It is built again when a later type's
        /// factory method is declared on a different type.
        /// </summary>
        private FactoryDelegate _factoryDelegate;

        /// <summary>
        /// This serializer supports the serialization of a type or its assignable types.
        /// </summary>
        public bool SupportsAssignableTypes {
            get { return true; }
        }

        /// <summary>
        /// Deserializes the specified value for a LocalTime.
        /// </summary>
        /// <param name="serializedValue">The serialized value</param>
        /// <param name="valueType">Type of the value.</param>
        /// <param name="contextValues">The context values.</param>
        /// <param name="value">The value.</param>
        public void DeserializeValue(string serializedValue, Type valueType, Dictionary<string, object> contextValues, ref object value) {
            if (!typeof(ILocalTimeEcfValue).IsAssignableFrom(valueType)) {
                throw new EcfSerializerException(string.Format("The {0} cannot deserialize the type {1} because it does not implement {2}.",
                        nameof(LocalTimeSerializer), valueType, typeof(ILocalTimeEcfValue)));
            }

            if (!InstantEcfUtils.SupportsECFSerialization(contextValues)) {
                throw new EcfSerializerException(string.Format("LocalTime serialization isn't supported on the database"));
            }

            FactoryDelegate factory = _factoryDelegate;
            if (factory == null || factory.Method.DeclaringType != valueType) {
                // The factory must be a public static CreateFromMTime(int).
                MethodInfo factoryStaticMethod = valueType.GetMethod(s_factoryMethod, new Type[] { typeof(Int32) });
                factory = (FactoryDelegate)Delegate.CreateDelegate(typeof(FactoryDelegate), null, factoryStaticMethod);
                _factoryDelegate = factory;
            }
            int? mTime = ParseMTime(serializedValue);
            if (!mTime.HasValue) {
                value = null;
            } else {
                value = factory(mTime.Value);
            }
        }

        /// <summary>
        /// Serializes the specified value for a LocalTime.
        /// </summary>
        /// <param name="valueToSerialize">The value to serialize.</param>
        /// <param name="contextValues">The context values.</param>
        /// <returns>The serialized value.</returns>
        public string SerializeValue(object valueToSerialize, Dictionary<string, object> contextValues) {
            if (!InstantEcfUtils.SupportsECFSerialization(contextValues)) {
                throw new EcfSerializerException(string.Format("LocalTime serialization isn't supported on the database"));
            }

            if (valueToSerialize == null) {
                return String.Empty;
            }

            ILocalTimeEcfValue localTime = (ILocalTimeEcfValue)valueToSerialize;
            // The time is written as the 'T' prefix followed by the M time number; for example,
            // 3600 becomes "T3600".
            return s_serializationPrefixString + localTime.ToMTime();
        }

        private static int? ParseMTime(string serializedValue) {
            if (String.IsNullOrEmpty(serializedValue)) {
                return null;
            } else if (serializedValue[0] != s_serializationPrefix) { // not our prefix serialized value, or just actually invalid
                throw new EcfSerializerException("Error deserializing LocalTime from " + serializedValue + ". Value doesn't start with the expected prefix.");
            }

            int result;
            // Fractional times are floored, so "T59.7" gives 59. Values outside the int range make
            // Convert.ToInt32 throw OverflowException rather than EcfSerializerException.
            if (!Int32.TryParse(serializedValue.Substring(1), out result)) {
                double doubleValue;
                if (!Double.TryParse(serializedValue.Substring(1), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out doubleValue)) {
                    throw new EcfSerializerException("Error deserializing LocalTime from " + serializedValue + ". Unable to parse M time.");
                } else {
                    result = Convert.ToInt32(Math.Floor(doubleValue));
                }
            }
            return result;
        }

        internal static readonly char s_serializationPrefix = 'T';
        internal static readonly string s_serializationPrefixString = s_serializationPrefix.ToString();
        internal static readonly String s_factoryMethod = "CreateFromMTime";

        public delegate ILocalTimeEcfValue FactoryDelegate(int mTime);
    }
}
