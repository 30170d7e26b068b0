using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorroRio.M;

namespace DorroRio.Communication.Serialization
{
    /// <summary>
    /// Serializes MVals as is
    /// </summary>
    internal sealed class MValSerializer : IValueSerializer
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="MValSerializer"/> class.
        /// </summary>
        internal MValSerializer()
        {
        }

        /// <summary>
        /// Returns a string representation of an MVal
        /// </summary>
        /// <param name="valueToSerialize">The value to serialize.</param>
        /// <param name="contextValues">The context values.</param>
        /// <returns>The string representation of the M Value</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string SerializeValue(object valueToSerialize, Dictionary<string, object> contextValues)
        {
            // Both a null value and a ToString that returns null are written as an empty string.
            return (valueToSerialize != null ? valueToSerialize.ToString() : null) ?? string.Empty;
        }

        /// <summary>
        /// Handles deserialization of fields that are defined as type MVal
        /// </summary>
        /// <param name="serializedValue">The value to deserialize.</param>
        /// <param name="valueType">Declared type.  Always MVal unless custom serialization by developer.</param>
        /// <param name="contextValues">The context values.</param>
        /// <param name="value">The extracted value.</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void DeserializeValue(string serializedValue, Type valueType, Dictionary<string, object> contextValues, ref object value)
        {
            // An empty string still becomes an MVal. Only null leaves the incoming value
            // unchanged, so no 0 or null default is applied here.
            if (serializedValue != null)
            {
                value = new MVal(serializedValue);
            }
        }

        /// <summary>
        /// Indicates whether the type handled by this value serializer can be specifically assigned to an variable of a different type.
        /// </summary>
        /// <value>
        /// True if type handled can be assigned to a variable of a different type, false if only the exact type should match.
        /// </value>
        public bool SupportsAssignableTypes
        {
            get
            {
                return false;
            }
        }
	}
}
