/*
 * Converts booleans to and from the single-character text "1" or "0". Null is written as an empty
 * string, and empty text reads back as false for a plain bool target or as null for any other
 * target type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorroRio.Communication.Serialization
{
  internal sealed class BooleanSerializer : IValueSerializer
  {
    internal BooleanSerializer()
    { }

    #region IValueSerializer Members
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string SerializeValue(object valueToSerialize, Dictionary<string, object> contextValues)
    {
      if (valueToSerialize == null)
        return string.Empty;

      return ((bool)valueToSerialize) ? "1" : "0";
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public void DeserializeValue(string serializedValue, Type valueType, Dictionary<string, object> contextValues, ref object value)
    {
      if (string.IsNullOrEmpty(serializedValue))
      {
        if (valueType == typeof(bool))
        {
          value = false;
          return;
        }
        value = null;
        return;
      }

      // Only the exact string "0" reads as false, so "1", "true" and even "false" all read as
      // true.
      value = serializedValue != "0";
    }

    public bool SupportsAssignableTypes
    {
      get { return false; }
    }
    #endregion
  }
}
