namespace DorroRio.Communication.Serialization
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using DorroRio.Extensions;

    /// <summary>
    /// Handles serialization and deserialization of System.Decimal.
    /// </summary>
    internal sealed class DecimalSerializer : IValueSerializer
    {
        /// <summary>
        /// Initializes a new instance of the System.Decimal serializer.
        /// </summary>
        internal DecimalSerializer()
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
            // Null is written as an empty string, which reads back as 0 for decimal and null for
            // decimal?.
            if (valueToSerialize == null)
            {
                return string.Empty;
            }

            decimal longValue = (decimal)valueToSerialize;
            // ToMString sets the text form written on the wire, and reading it back depends on
            // decimal.Parse accepting that form.
            return longValue.ToMString();
        }

        /// <summary>
        /// Deserializes the provided serialized value.
        /// </summary>
        /// <param name="serializedValue">String representation of the value. </param>
        /// <param name="valueType">The type of the value being deserialized.</param>
        /// <param name="contextValues">Optional extra information about the deserialization request.</param>
        /// <param name="value">Where to place the deserialized value. </param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void DeserializeValue(string serializedValue, Type valueType, Dictionary<string, object> contextValues, ref object value)
        {
            // Empty input gives zero for a plain decimal target and null for a nullable one.
            if (string.IsNullOrEmpty(serializedValue))
            {
                if (valueType == typeof(decimal))
                {
                    value = 0m;
                }
                else
                {
                    value = null;
                }

                return;
            }

            try
            {
                // decimal.Parse uses the invariant culture here, so decimal and group separators
                // do not depend on the process culture.
                value = decimal.Parse(serializedValue, CultureInfo.InvariantCulture);
            }
            catch (FormatException formatException)
            {
                // The suppression hook can turn a bad value into the default instead of an error;
                // without a hook the error is always thrown.
                if (SerializerExtension.ShouldSuppressDeserializingException != null)
                {
                    string command = SerializerExtension.CommandName(contextValues);
                    string parent = SerializerExtension.ParentClassName(contextValues);
                    string property = SerializerExtension.PropertyName(contextValues);
                    if (SerializerExtension.ShouldSuppressDeserializingException(command, parent, property, serializedValue))
                    {
                        if (valueType == typeof(decimal))
                        {
                            value = 0m;
                        }
                        else
                        {
                            value = null;
                        }

                        return;
                    }
                    else
                    {
                        throw new EcfSerializerException(serializedValue, typeof(decimal), formatException);
                    }
                }
                else
                {
                    // Only FormatException is caught; an OverflowException from a too-large value
                    // passes through unwrapped.
                    throw new EcfSerializerException(serializedValue, typeof(decimal), formatException);
                }
            }
        }

        /// <summary>
        /// Gets whether or not this serializer supports serializing assignable types
        /// (e.g., a request containing typeof(int?) and the value 5 would be able to use
        ///  Int32Serializer if SupportsAssignableTypes is true for it).
        /// </summary>
        public bool SupportsAssignableTypes
        {
            get
            {
                return false;
            }
        }
    }
}
