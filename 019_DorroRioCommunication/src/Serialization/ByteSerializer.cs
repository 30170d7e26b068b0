/*
 * Converts bytes to and from decimal text, writing null as an empty string and reading empty text
 * as zero for a plain byte target or null otherwise. When text cannot be parsed,
 * SerializerExtension decides the outcome: if its ShouldSuppressDeserializingException callback is
 * set and returns true for the command, parent class and property taken from the context values,
 * the same empty default is used instead of an error. In every other case, and always for
 * out-of-range values, an EcfSerializerException wrapping the caught exception is thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorroRio.Communication.Serialization
{
  internal sealed class ByteSerializer : IValueSerializer
  {
    internal ByteSerializer()
    { }

    #region IValueSerializer Members
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string SerializeValue(object valueToSerialize, Dictionary<string, object> contextValues)
    {
      if (valueToSerialize == null)
        return string.Empty;

      return valueToSerialize.ToString();
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public void DeserializeValue(string serializedValue, Type valueType, Dictionary<string, object> contextValues, ref object value)
    {
      if (string.IsNullOrEmpty(serializedValue))
      {
        if (valueType == typeof(byte))
        {
          value = (byte)0;
          return;
        }
        value = null;
        return;
      }
      try
      {
        // Convert.ToByte accepts only 0 to 255, so "256" or "-1" overflows and "abc" fails to
        // parse.
        value = Convert.ToByte(serializedValue);
      }
      catch (FormatException formatEx)
      {
        if (SerializerExtension.ShouldSuppressDeserializingException != null)
        {
          var cmd = SerializerExtension.CommandName(contextValues);
          var className = SerializerExtension.ParentClassName(contextValues);
          var propName = SerializerExtension.PropertyName(contextValues);
          if (SerializerExtension.ShouldSuppressDeserializingException(cmd, className, propName, serializedValue))
          {
            if (valueType == typeof(byte))
              value = (byte)0;
            else
              value = null;
            return;
          }
          throw new EcfSerializerException(serializedValue, typeof(byte), formatEx);
        }
        throw new EcfSerializerException(serializedValue, typeof(byte), formatEx);
      }
      catch (OverflowException overflowEx)
      {
        throw new EcfSerializerException(serializedValue, typeof(byte), overflowEx);
      }
    }

    public bool SupportsAssignableTypes
    {
      get { return false; }
    }
    #endregion
  }
}
