using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using DorroRio.Extensions;

namespace DorroRio.Communication.Serialization
{
    /// <summary>
    /// Serializer to handle float values
    /// </summary>
    internal sealed class SingleSerializer : IValueSerializer
    {
        /// <summary>
        /// Internal constructor
        /// </summary>
        internal SingleSerializer()
        {
        }

        /// <summary>
        /// Serializes a float value for transmission over the network
        /// </summary>
        /// <param name="valueToSerialize">The float value to serialize</param>
        /// <param name="contextValues">The context values needed for serialization.</param>
        /// <returns>The serialized value</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string SerializeValue(object valueToSerialize, Dictionary<string, object> contextValues)
        {
            if (valueToSerialize == null)
            {
                return string.Empty;
            }

            return ((float)valueToSerialize).ToMString();
        }

        /// <summary>
        /// Deserializes a float that was sent over the network.
        /// </summary>
        /// <param name="serializedValue">The serialized form of the float</param>
        /// <param name="valueType">The parameter type, useful for things like ints to figure out 16 vs 32 vs 64 bits</param>
        /// <param name="contextValues">The context values needed for serialization.</param>
        /// <param name="value">The output deserialized type</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void DeserializeValue(string serializedValue, Type valueType, Dictionary<string, object> contextValues, ref object value)
        {
            // Empty input gives 0 for float and null for any other requested type, such as float?.
            if (string.IsNullOrEmpty(serializedValue))
            {
                if (valueType == typeof(float))
                {
                    value = 0.0f;
                }
                else
                {
                    value = null;
                }
                return;
            }

            try
            {
                // InvariantCulture makes "1.5" parse the same whatever the thread culture is. Only
                // FormatException is handled below.
                value = float.Parse(serializedValue, CultureInfo.InvariantCulture);
            }
            catch (FormatException ex)
            {
                // Without a callback, a malformed value always throws. When the callback returns
                // true, the result is the same default used for empty input.
                if (SerializerExtension.ShouldSuppressDeserializingException != null)
                {
                    var commandName = SerializerExtension.CommandName(contextValues);
                    var parentClassName = SerializerExtension.ParentClassName(contextValues);
                    var propertyName = SerializerExtension.PropertyName(contextValues);

                    if (SerializerExtension.ShouldSuppressDeserializingException(commandName, parentClassName, propertyName, serializedValue))
                    {
                        if (valueType == typeof(float))
                        {
                            value = 0.0f;
                        }
                        else
                        {
                            value = null;
                        }
                        return;
                    }
                    throw new EcfSerializerException(serializedValue, typeof(float), ex);
                }
                throw new EcfSerializerException(serializedValue, typeof(float), ex);
            }
        }

        /// <inheritdoc/>
        public bool SupportsAssignableTypes => false;
    }
}
