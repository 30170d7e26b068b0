namespace DorroRio.Communication.Serialization
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// Handles serialization and deserialization of DBNull.
    /// </summary>
    internal sealed class DBNullSerializer : IValueSerializer
    {
        /// <summary>
        /// Initializes a new instance of the System.DBNull serializer.
        /// </summary>
        internal DBNullSerializer()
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
            // DBNull carries no data, so its wire form is always the empty string, whatever value
            // is passed in.
            return string.Empty;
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
            // Any input, including a non-empty string, is read as DBNull.Value; the target type is
            // ignored.
            value = DBNull.Value;
        }

        /// <summary>
        /// Gets whether or not this serializer supports serializing assignable types
        /// (e.g., a request containing typeof(int?) and the value 5 would be able to use
        ///  Int32Serializer if SupportsAssignableTypes is true for it).
        /// </summary>
        public bool SupportsAssignableTypes
        {
            // Only an exact DBNull target uses this serializer.
            get
            {
                return false;
            }
        }
    }
}
