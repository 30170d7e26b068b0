using System;
using System.Collections.Generic;
using System.Reflection;

namespace DorroRio.Communication.Serialization {
    /// <summary>
    /// Supports serializing and deserializing the LocalDate type.
    /// </summary>
    internal sealed class LocalDateSerializer : IValueSerializer {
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
        /// Deserializes the specified value for a LocalDate.
        /// </summary>
        /// <param name="serializedValue">The serialized value</param>
        /// <param name="valueType">Type of the value.</param>
        /// <param name="contextValues">The context values.</param>
        /// <param name="value">The value.</param>
        public void DeserializeValue(string serializedValue, Type valueType, Dictionary<string, object> contextValues, ref object value) {
            // The type check and the support check run before parsing, so an unsupported database
            // rejects even empty values.
            if (!typeof(ILocalDateEcfValue).IsAssignableFrom(valueType)) {
                throw new EcfSerializerException(string.Format("The {0} cannot deserialize the type {1} because it does not implement {2}.",
                        nameof(LocalDateSerializer), valueType, typeof(ILocalDateEcfValue)));
            }
            if (!InstantEcfUtils.SupportsECFSerialization(contextValues)) {
                throw new EcfSerializerException(string.Format("LocalDate serialization isn't supported on the database"));
            }

            FactoryDelegate factory = _factoryDelegate;
            if (factory == null || factory.Method.DeclaringType != valueType) {
                // This looks up a public static CreateFromMDate(int) on the target type. If no
                // such method exists, the lookup returns null and CreateDelegate throws.
                MethodInfo factoryStaticMethod = valueType.GetMethod(s_factoryMethod, new Type[] { typeof(Int32) });
                factory = (FactoryDelegate)Delegate.CreateDelegate(typeof(FactoryDelegate), null, factoryStaticMethod);
                _factoryDelegate = factory;
            }
            int? mDate = ParseMDate(serializedValue);
            if (!mDate.HasValue) {
                value = null;
            } else {
                value = factory(mDate.Value);
            }
        }

        /// <summary>
        /// Serializes the specified value for a LocalDate.
        /// </summary>
        /// <param name="valueToSerialize">The value to serialize.</param>
        /// <param name="contextValues">The context values.</param>
        /// <returns>The serialized value.</returns>
        public string SerializeValue(object valueToSerialize, Dictionary<string, object> contextValues) {
            // The support check comes before the null check, so even a null value throws when
            // instant types are disabled.
            if (!InstantEcfUtils.SupportsECFSerialization(contextValues)) {
                throw new EcfSerializerException(string.Format("LocalDate serialization isn't supported on the database"));
            }

            if (valueToSerialize == null) {
                return String.Empty;
            }

            ILocalDateEcfValue localDate = (ILocalDateEcfValue)valueToSerialize;
            // The date is written as the 'D' prefix followed by the M date number; for example,
            // 12345 becomes "D12345".
            return s_serializationPrefixString + localDate.ToMDate();
        }

        private static int? ParseMDate(string serializedValue) {
            if (String.IsNullOrEmpty(serializedValue)) {
                return null;
            } else if (serializedValue[0] != s_serializationPrefix) { // not our prefix serialized value, or just actually invalid
                throw new EcfSerializerException("Error deserializing LocalDate from " + serializedValue + ". Value doesn't start with the expected prefix.");
            }

            int result;
            // Dates accept only whole numbers. Unlike times and instants, a fractional value such
            // as "D12.5" throws here.
            if (!Int32.TryParse(serializedValue.Substring(1), out result)) {
                throw new EcfSerializerException("Error deserializing LocalDate from " + serializedValue + ". Unable to parse M date.");
            }
            return result;
        }

        internal static readonly char s_serializationPrefix = 'D';
        internal static readonly string s_serializationPrefixString = s_serializationPrefix.ToString();
        internal static readonly String s_factoryMethod = "CreateFromMDate";

        public delegate ILocalDateEcfValue FactoryDelegate(int mDate);
    }
}
