using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace DorroRio.Communication.Serialization {
    /// <summary>
    /// Supports serializing and deserializing the LocalInstant type.
    /// </summary>
    internal sealed class LocalInstantSerializer : IValueSerializer {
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
        /// Deserializes the specified value for a LocalInstant.
        /// </summary>
        /// <param name="serializedValue">The serialized value</param>
        /// <param name="valueType">Type of the value.</param>
        /// <param name="contextValues">The context values.</param>
        /// <param name="value">The value.</param>
        public void DeserializeValue(string serializedValue, Type valueType, Dictionary<string, object> contextValues, ref object value) {
            if (!typeof(ILocalInstantEcfValue).IsAssignableFrom(valueType)) {
                throw new EcfSerializerException(string.Format("The {0} cannot deserialize the type {1} because it does not implement {2}.",
                        nameof(LocalInstantSerializer), valueType, typeof(ILocalInstantEcfValue)));
            }

            if (!InstantEcfUtils.SupportsECFSerialization(contextValues)) {
                throw new EcfSerializerException(string.Format("LocalInstant serialization isn't supported on the database"));
            }

            FactoryDelegate factory = _factoryDelegate;
            if (factory == null || factory.Method.DeclaringType != valueType) {
                // The factory must be a public static CreateFromMInstant(long) on the value type.
                MethodInfo factoryStaticMethod = valueType.GetMethod(s_factoryMethod, new Type[] { typeof(Int64) });
                factory = (FactoryDelegate)Delegate.CreateDelegate(typeof(FactoryDelegate), null, factoryStaticMethod);
                _factoryDelegate = factory;
            }
            long? mInstant = ParseMInstant(serializedValue);
            if (!mInstant.HasValue) {
                value = null;
            } else {
                value = factory(mInstant.Value);
            }
        }

        /// <summary>
        /// Serializes the specified value for a LocalInstant.
        /// </summary>
        /// <param name="valueToSerialize">The value to serialize.</param>
        /// <param name="contextValues">The context values.</param>
        /// <returns>The serialized value.</returns>
        public string SerializeValue(object valueToSerialize, Dictionary<string, object> contextValues) {
            if (!InstantEcfUtils.SupportsECFSerialization(contextValues)) {
                throw new EcfSerializerException(string.Format("LocalInstant serialization isn't supported on the database"));
            }

            if (valueToSerialize == null) {
                return String.Empty;
            }

            ILocalInstantEcfValue localInstant = (ILocalInstantEcfValue)valueToSerialize;
            // The instant is written as "I" followed by the M instant number; for example,
            // 987654321 becomes "I987654321".
            return s_serializationPrefixString + localInstant.ToMInstant();
        }

        private static long? ParseMInstant(string serializedValue) {
            if (String.IsNullOrEmpty(serializedValue)) {
                return null;
            } else if (serializedValue[0] != s_serializationPrefix) { // not our prefix serialized value, or just actually invalid
                throw new EcfSerializerException("Error deserializing LocalInstant from " + serializedValue + ". Value doesn't start with the expected prefix.");
            }

            long result;
            // Fractional instants are accepted by rounding down, so "I100.9" gives 100 and "I-1.5"
            // gives -2. Convert.ToInt64 throws OverflowException beyond the long range.
            if (!Int64.TryParse(serializedValue.Substring(1), out result)) {
                double doubleValue;
                if (!Double.TryParse(serializedValue.Substring(1), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out doubleValue)) {
                    throw new EcfSerializerException("Error deserializing LocalInstant from " + serializedValue + ". Unable to parse M instant.");
                } else {
                    result = Convert.ToInt64(Math.Floor(doubleValue));
                }
            }
            return result;
        }

        internal static readonly char s_serializationPrefix = 'I';
        /// <summary>
        /// This is kept as a literal and must stay equal to s_serializationPrefix.
        /// </summary>
        internal static readonly string s_serializationPrefixString = "I";
        internal static readonly String s_factoryMethod = "CreateFromMInstant";
        public delegate ILocalInstantEcfValue FactoryDelegate(long mInstant);
    }
}
