using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorroRio.Communication.Serialization
{
    /// <summary>
    /// A serializer for the string type.
    /// </summary>
    /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
    internal sealed class StringSerializer : IValueSerializer
    {
        internal const string Utf8ContextKey = "UTF8";

        /// <summary>
        /// Initializes an instance of the <see cref="StringSerializer"/> class.
        /// </summary>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        internal StringSerializer()
        {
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
            // Null serializes as an empty string. DeserializeValue does not map empty back to
            // null, so a null string comes back as "".
            if (valueToSerialize == null)
                return string.Empty;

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
            // For properties flagged as UTF-8, each character is turned back into a byte with
            // Connection.Windows1252Encoding, and those bytes are decoded with
            // Connection.UTF8Encoding. Example, assuming those encodings match their names: the
            // two characters "Ã©" become the bytes C3 A9, which decode to "é".
            if (EcfSerializer.IsPropertyUtf8(contextValues))
            {
                value = Connection.UTF8Encoding.GetString(Connection.Windows1252Encoding.GetBytes(serializedValue));
                return;
            }

            // No conversion otherwise: empty stays empty and null stays null.
            value = serializedValue;
        }

        /// <summary>
        /// Gets a value which indicates whether this serializer also supports serializing assignable types, or if only direct types are allowed.
        /// </summary>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        public bool SupportsAssignableTypes => false;

        #endregion
    }
}
