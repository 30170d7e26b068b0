using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorroRio.Communication.Serialization
{
    /// <summary>
    /// Serializes and deserializes a Guid (uuid).
    /// </summary>
    internal sealed class UuidSerializer : IValueSerializer
    {
        /// <summary>
        /// Constructs the uuid serializer.  This is internal because this is controlled by the communication core.
        /// </summary>
        internal UuidSerializer()
        {
        }

        /// <summary>
        /// Serializes the given uuid into a string for transmission
        /// </summary>
        /// <param name="valueToSerialize">The uuid to serialize or pack</param>
        /// <param name="contextValues">The context values needed for serialization.</param>
        /// <returns>The uuid in serialized form</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string SerializeValue(object valueToSerialize, Dictionary<string, object> contextValues)
        {
            if (valueToSerialize == null)
            {
                return string.Empty;
            }
            // Guid.ToString gives the 36-character hyphenated form.
            return valueToSerialize.ToString();
        }

        /// <summary>
        /// Deserializes a string into a Guid.
        /// </summary>
        /// <param name="serializedValue">The serialized/transmitted form of the uuid</param>
        /// <param name="valueType">The parameter type (ignored)</param>
        /// <param name="contextValues">The context values needed for serialization.</param>
        /// <param name="value">The uuid, suitable for use anywhere uuids are needed.</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void DeserializeValue(string serializedValue, Type valueType, Dictionary<string, object> contextValues, ref object value)
        {
            // Empty input gives Guid.Empty for Guid and null for any other requested type, such as
            // Guid?.
            if (string.IsNullOrEmpty(serializedValue))
            {
                if (valueType == typeof(Guid))
                {
                    value = Guid.Empty;
                }
                else
                {
                    value = null;
                }
                return;
            }

            try
            {
                // Unlike SingleSerializer, there is no suppression callback here, so a malformed
                // value always throws.
                value = new Guid(serializedValue);
            }
            catch (FormatException ex)
            {
                throw new EcfSerializerException(serializedValue, typeof(Guid), ex);
            }
        }

        /// <inheritdoc/>
        public bool SupportsAssignableTypes => false;
    }
}
