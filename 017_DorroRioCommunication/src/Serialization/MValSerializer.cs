/*
 * Converts MVal values to text with ToString and back by constructing a new MVal from the received
 * string, treating null specially in both directions.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

using DorroRio.M;

namespace DorroRio.Communication.Serialization
{
    internal sealed class MValSerializer : IValueSerializer
    {
        internal MValSerializer()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string SerializeValue(object valueToSerialize, Dictionary<string, object> contextValues)
        {
            string value = valueToSerialize?.ToString();
            // Both a null input and a ToString that returns null produce an empty string.
            if (value == null)
            {
                value = string.Empty;
            }
            return value;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void DeserializeValue(string serializedValue, Type valueType, Dictionary<string, object> contextValues, ref object value)
        {
            // On null input, value keeps whatever the caller passed in; any other string,
            // including an empty one, yields a new MVal.
            if (serializedValue != null)
            {
                value = new MVal(serializedValue);
            }
        }

        public bool SupportsAssignableTypes 
        {
            get 
            {
                return false;
            }
        }
    }
}
