using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace DorroRio.Communication.Serialization
{
    /// <summary>
    /// Serializer to handle string values
    /// </summary>
    internal sealed class StringSerializer : IValueSerializer
    {
        /// <summary>
        /// Internal constructor
        /// </summary>
        internal StringSerializer()
        {
        }

        /// <summary>
        /// Serializes a string value for transmission over the network
        /// </summary>
        /// <param name="valueToSerialize">The string value to serialize</param>
        /// <param name="contextValues">The context values needed for serialization.</param>
        /// <returns>The serialized value</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string SerializeValue(object valueToSerialize, Dictionary<string, object> contextValues)
        {
            // Null is sent as an empty string, and deserializing gives back an empty string, not
            // null.
            if (valueToSerialize == null)
            {
                return string.Empty;
            }

            string value = valueToSerialize.ToString();

            return value;
        }

        /// <summary>
        /// Deserializes a string that was sent over the network.
        /// </summary>
        /// <param name="serializedValue">The serialized form of the string</param>
        /// <param name="valueType">The parameter type, useful for things like ints to figure out 16 vs 32 vs 64 bits</param>
        /// <param name="contextValues">The context values needed for serialization.</param>
        /// <param name="value">The output deserialized type</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void DeserializeValue(string serializedValue, Type valueType, Dictionary<string, object> contextValues, ref object value)
        {
            if (UseUTF8Encoding(contextValues))
            {
                // The text arrived decoded as code page 1252. Its bytes are recovered and decoded
                // again as UTF-8, so "Ã©" becomes "é".
                value = Connection.UTF8Encoding.GetString(Connection.Windows1252Encoding.GetBytes(serializedValue));
                return;
            }

            value = serializedValue;
        }

        /// <inheritdoc/>
        public bool SupportsAssignableTypes => false;

        private bool UseUTF8Encoding(Dictionary<string, object> context)
        {
            var result = false;
            if (context != null)
            {
                object output = null;
                // A missing context or missing key means no conversion. The value goes through
                // Convert.ToBoolean, so true or "true" both enable it.
                if (context.TryGetValue("UTF8", out output))
                {
                    result = Convert.ToBoolean(output);
                }
            }

            return result;
        }
    }
}
