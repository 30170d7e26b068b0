namespace DorroRio.Communication.Serialization
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using DorroRio.Communication.Properties;

    /// <summary>
    /// Handles serialization and deserialization of System.Char.
    /// </summary>
    internal sealed class CharSerializer : IValueSerializer
    {
        /// <summary>
        /// Initializes a new instance of the System.Char serializer.
        /// </summary>
        internal CharSerializer()
        {
        }

        /// <summary>
        /// Serializes an object into a string.
        /// </summary>
        /// <param name="valueToSerialize">Object to serialize.</param>
        /// <param name="contextValues">Optional extra information about the serialization request.</param>
        /// <returns>The serialized object.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string SerializeValue(object valueToSerialize, Dictionary<string, object> contextValues)
        {
            // A null value and the character with code zero are written differently: null gives an
            // empty string, while char.MinValue gives a one-character string.
            if (valueToSerialize == null)
            {
                return string.Empty;
            }

            // The cast throws InvalidCastException for anything that is not a boxed char; a boxed
            // string of length one is not converted.
            char longValue = (char)valueToSerialize;
            return longValue.ToString();
        }

        /// <summary>
        /// Deserializes the provided serialized value.
        /// </summary>
        /// <param name="serializedValue">String representation of the value. </param>
        /// <param name="valueType">The type of the value being deserialized.</param>
        /// <param name="contextValues">Optional extra information about the deserialization request.</param>
        /// <param name="value">Where to place the deserialized value. </param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void DeserializeValue(string serializedValue, System.Type valueType, Dictionary<string, object> contextValues, ref object value)
        {
            // Empty input is read back as char.MinValue for a plain char target and as null for
            // any other target such as char?, so a null char? round-trips but a zero char does not
            // come back as null.
            if (string.IsNullOrEmpty(serializedValue))
            {
                if (valueType == typeof(char))
                {
                    value = char.MinValue;
                }
                else
                {
                    value = null;
                }

                return;
            }

            // Exactly one UTF-16 code unit is accepted; a surrogate pair or any longer text is
            // rejected rather than truncated.
            if (serializedValue.Length > 1)
            {
                throw new EcfSerializerException(string.Format(Resources.Serializer_Char_InvalidValue, serializedValue));
            }

            value = serializedValue.ToCharArray()[0];
        }

        /// <summary>
        /// Gets whether or not this serializer supports serializing assignable types
        /// (e.g., a request containing typeof(int?) and the value 5 would be able to use
        ///  Int32Serializer if SupportsAssignableTypes is true for it).
        /// </summary>
        public bool SupportsAssignableTypes
        {
            // Only an exact char target uses this serializer; assignable types are not matched.
            get
            {
                return false;
            }
        }
    }
}
