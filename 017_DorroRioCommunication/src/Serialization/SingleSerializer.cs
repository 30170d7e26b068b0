using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using DorroRio.Extensions;

namespace DorroRio.Communication.Serialization
{
    /// <summary>
    /// A serializer for the float type.
    /// </summary>
    /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
    internal sealed class SingleSerializer : IValueSerializer
    {
        /// <summary>
        /// Initializes an instance of the <see cref="SingleSerializer"/> class.
        /// </summary>
        /// <version number="1.0.0" date="2019-10-31">Added to support the DorroRio.Communication package</version>
        internal SingleSerializer()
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
            // Null becomes an empty string. DeserializeValue turns empty back into 0 for float and
            // null for float?, so a null float? round-trips.
            if (valueToSerialize == null)
                return string.Empty;

            return ((float)valueToSerialize).ToMString();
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
            // Null and empty input are treated alike. A non-nullable float gets 0 because null
            // cannot be stored in it, and any other requested type (float?) gets null.
            if (string.IsNullOrEmpty(serializedValue))
            {
                // For backward compatibility, we return zero instead of null when serializing (and the value does not permit nulls.)
                if (valueType == typeof(float))
                {
                    value = default(float);
                    return;
                }

                value = null;
                return;
            }

            try
            {
                // float.Parse uses the invariant culture, so the result does not depend on
                // locale. Only FormatException is caught below; on .NET Framework an
                // out-of-range value such as "1e39" throws OverflowException to the caller
                // unchanged.
                value = float.Parse(serializedValue, CultureInfo.InvariantCulture);
            }
            catch (FormatException e)
            {
                // The suppression hook is optional. When it is unset, every malformed value is
                // rethrown wrapped in EcfSerializerException.
                if (SerializerExtension.ShouldSuppressDeserializingException != null)
                {
                    // Command, class and property names from the context let the hook decide per
                    // field whether to tolerate bad data.
                    string commandName = SerializerExtension.CommandName(contextValues);
                    string parentClassName = SerializerExtension.ParentClassName(contextValues);
                    string propertyName = SerializerExtension.PropertyName(contextValues);

                    if (SerializerExtension.ShouldSuppressDeserializingException(commandName, parentClassName, propertyName, serializedValue))
                    {
                        // A suppressed error yields the same defaults as empty input: 0 for float,
                        // null otherwise.
                        if (valueType == typeof(float))
                            value = default(float);
                        else
                            value = null;

                        return;
                    }

                    // The hook exists but declined to suppress this value.
                    throw new EcfSerializerException(serializedValue, typeof(float), e);
                }

                throw new EcfSerializerException(serializedValue, typeof(float), e);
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
