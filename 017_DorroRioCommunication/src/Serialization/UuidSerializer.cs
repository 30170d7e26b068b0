using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorroRio.Communication.Serialization
{
    /// <summary>
    /// A serializer for the GUID type.
    /// </summary>
    /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
    internal sealed class UuidSerializer : IValueSerializer
    {
        /// <summary>
        /// Initializes an instance of the <see cref="UuidSerializer"/> class.
        /// </summary>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        internal UuidSerializer()
        {
            // Empty.
        }

        #region Members of IValueSerializer

        /// <summary>
        /// Serializes a value into its string equivalent.
        /// </summary>
        /// <param name="valueToSerialize">The value to serialize.</param>
        /// <param name="contextValues">An optional collection of context values about the EcfSerializer currently processing the value.</param>
        /// <returns>The string equivalent of the specified value.</returns>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string SerializeValue(object valueToSerialize, Dictionary<string, object> contextValues)
        {
            // Null serializes as an empty string. DeserializeValue maps empty to Guid.Empty for
            // Guid and null for Guid?.
            if (valueToSerialize == null)
                return string.Empty;

            // Guid.ToString() uses the "D" format: 32 lower-case hex digits grouped 8-4-4-4-12
            // with hyphens. The Guid(string) constructor below reads this back.
            return valueToSerialize.ToString();
        }

        /// <summary>
        /// Deserializes a string into its object equivalent.
        /// </summary>
        /// <param name="serializedValue">The serialized value to turn into an object.</param>
        /// <param name="valueType">The type of value to be deserialized.</param>
        /// <param name="contextValues">An optional collection of context values about the EcfSerializer currently processing the value.</param>
        /// <param name="value">An out parameter which indicates the deserialized value.</param>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void DeserializeValue(string serializedValue, Type valueType, Dictionary<string, object> contextValues, ref object value)
        {
            // Null and empty input are treated alike. Only non-nullable Guid gets Guid.Empty; any
            // other requested type gets null.
            if (string.IsNullOrEmpty(serializedValue))
            {
                // For backward compatibility, we return Guid.Empty instead of null when serializing (and the value does not permit nulls.)
                if (valueType == typeof(Guid))
                {
                    value = Guid.Empty;
                    return;
                }

                value = null;
                return;
            }

            try
            {
                // The Guid(string) constructor accepts the N, D, B, P and X forms. Any other text
                // throws FormatException. Null cannot reach here because of the check above.
                value = new Guid(serializedValue);
            }
            catch (FormatException e)
            {
                // Unlike SingleSerializer there is no suppression hook, so every malformed Guid
                // throws.
                throw new EcfSerializerException(serializedValue, typeof(Guid), e);
            }
        }

        /// <summary>
        /// Gets a value which indicates whether this serializer also supports serializing assignable types, or if only direct types are allowed.
        /// </summary>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        public bool SupportsAssignableTypes => false;

        #endregion
    }
}
