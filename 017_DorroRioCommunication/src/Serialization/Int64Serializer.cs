/*
 * Converts 64-bit integers to and from their string form for the ECF serializer. A null value is
 * written as an empty string. Empty input reads back as 0 when the target type is Int64, or null
 * for any other target type. Parse errors are wrapped in EcfSerializerException, except format
 * errors that a registered suppression hook chooses to accept.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorroRio.Communication.Serialization
{
    internal sealed class Int64Serializer : IValueSerializer
    {
        #region Construction methods

        internal Int64Serializer()
        {
        }

        #endregion Construction methods

        #region Type Specific methods

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string SerializeValue(object valueToSerialize, Dictionary<string, object> contextValues)
        {
            if (valueToSerialize == null)
                return string.Empty;
            else
                return valueToSerialize.ToString();
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void DeserializeValue(string serializedValue, Type valueType, Dictionary<string, object> contextValues, ref object value)
        {
            if (string.IsNullOrEmpty(serializedValue))
            {
                // An exact Int64 target cannot hold null, so it gets 0; any other valueType, such
                // as a nullable long, gets null instead.
                if (valueType == typeof(Int64))
                    value = (Int64)0;
                else
                    value = null;
            }
            else
            {
                try
                {
                    // Convert.ToInt64 parses using the current culture: "42" gives 42L, "abc"
                    // raises FormatException and "9223372036854775808" raises OverflowException.
                    value = Convert.ToInt64(serializedValue);
                }
                catch (FormatException ex)
                {
                    // If we hit a format exception, value is invalid.
                    if (SerializerExtension.ShouldSuppressDeserializingException == null)
                        throw new EcfSerializerException(serializedValue, typeof(Int64), ex);

                    // The hook receives the command, parent class and property names read from
                    // contextValues, plus the raw text; if it returns false the error is rethrown.
                    string key = SerializerExtension.CommandName(contextValues);
                    string className = SerializerExtension.ParentClassName(contextValues);
                    string propertyName = SerializerExtension.PropertyName(contextValues);

                    if (!SerializerExtension.ShouldSuppressDeserializingException.Invoke(key, className, propertyName, serializedValue))
                        throw new EcfSerializerException(serializedValue, typeof(Int64), ex);

                    // A suppressed format error leaves the same default that empty input would.
                    if (valueType == typeof(Int64))
                        value = (Int64)0;
                    else
                        value = null;
                }
                catch (OverflowException ex)
                {
                    // Overflow is never offered to the suppression hook, so out-of-range text
                    // always throws.
                    throw new EcfSerializerException(serializedValue, typeof(Int64), ex);
                }
            }
        }

        public bool SupportsAssignableTypes 
        {
            get 
            {
                return false;
            }
        }
        #endregion Type Specific methods
    }
}
