using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using DorroRio.Extensions;

namespace DorroRio.Communication.Serialization {
    /// <summary>
    /// Supports serializing and deserializing the "Single" (otherwise known as "Double") type.
    /// </summary>
    internal sealed class DoubleSerializer : IValueSerializer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DoubleSerializer"/> class.
        /// </summary>
        internal DoubleSerializer() { }

        /// <summary>
        /// Serializes a float or double value into the "M Val" serialized format.
        /// </summary>
        /// <param name="valueToSerialize">Value to serialize.</param>
        /// <param name="contextValues">The context values.</param>
        /// <returns>The serialized value.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string SerializeValue(object valueToSerialize, Dictionary<string, object> contextValues) {
            // A null value serializes to an empty string, which DeserializeValue reads back as 0
            // for Double and null otherwise.
            if (valueToSerialize == null) {
                return String.Empty;
            }

            // Some uses call DoubleSerializer to serialize floats, while other call it for doubles.  Handle either.
            Type valueType = valueToSerialize.GetType();
            // A boxed float? is boxed as a plain float, so this test is met by float values either
            // way; any other type is unboxed as double and throws InvalidCastException unless it
            // is a double.
            if ((valueType == typeof(float))
                || (valueType == typeof(float?))) {
                return ((float)valueToSerialize).ToMString();
            }
            else {
                return ((double)valueToSerialize).ToMString();
            }
        }

        /// <summary>
        /// Deserializes a string into a double compatible with the M language.
        /// </summary>
        /// <param name="serializedValue">The value to deserialize.</param>
        /// <param name="valueType">The declared runtime type of the value to deserialize.  Doubles can both be created from floats, doubles, and "M doubles".</param>
        /// <param name="contextValues">The context values.</param>
        /// <param name="value">The extracted value.</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void DeserializeValue(string serializedValue, Type valueType, Dictionary<string, object> contextValues, ref object value) {
            if (String.IsNullOrEmpty(serializedValue)) {
                // Only the exact Double type gets 0; any other declared type, such as double?,
                // receives null for an empty value.
                if (valueType == typeof(Double)) {
                    value = 0d;
                }
                else {
                    value = null;
                }
            }
            else {
                try {
                    // double.Parse uses the invariant culture, so the decimal separator does not
                    // depend on the thread culture. An overflowing value does not reach the
                    // handler below on this framework, because it parses to infinity rather than
                    // throwing.
                    value = double.Parse(serializedValue, CultureInfo.InvariantCulture);
                }
                catch (FormatException ex) {
                    // Suppression is opt-in: with no handler registered, every malformed number
                    // throws.
                    if (SerializerExtension.ShouldSuppressDeserializingException != null) {
                        // The command, class and property names are read from the context so the
                        // handler can decide per field whether to tolerate the bad value.
                        string command = contextValues.CommandName();
                        string parentClassName = contextValues.ParentClassName();
                        string propertyName = contextValues.PropertyName();
                        if (SerializerExtension.ShouldSuppressDeserializingException(command, parentClassName, propertyName, serializedValue)) {
                            // A suppressed error yields the same result as an empty input.
                            if (valueType == typeof(Double)) {
                                value = 0d;
                            }
                            else {
                                value = null;
                            }
                        }
                        else {
                            throw new EcfSerializerException(serializedValue, typeof(Double), ex);
                        }
                    }
                    else {
                        throw new EcfSerializerException(serializedValue, typeof(Double), ex);
                    }
                }
            }
        }

        /// <summary>
        /// Indicates whether the type handled by this value serializer can be specifically assigned to an variable of a different type.
        /// </summary>
        /// <value>
        /// True if type handled can be assigned to a variable of a different type, false if only the exact type should match.
        /// </value>
        public bool SupportsAssignableTypes {
            get {
                // Double only represents an exact data type
                return false;
            }
        }
    }
}
