using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorroRio.Communication.Serialization {
    /// <summary>
    /// Supports serializing and deserializing the signed 32 bit integer (Epic "int") type.
    /// </summary>
    internal sealed class Int32Serializer : IValueSerializer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Int32Serializer"/> class.
        /// </summary>
        internal Int32Serializer() { }

        /// <summary>
        /// Serializes a valid run-time int into the "M Val" serialized format.
        /// </summary>
        /// <param name="valueToSerialize">Value to serialize.</param>
        /// <param name="contextValues">The context values.</param>
        /// <returns>The serialized value.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string SerializeValue(object valueToSerialize, Dictionary<string, object> contextValues)
        {
            // An empty string is read back as 0 for Int32 and as null for Int32?.
            if (valueToSerialize == null)
            {
                return String.Empty;
            }

            return valueToSerialize.ToString();
        }

        /// <summary>
        /// Deserializes a string into an int compatible with the M language.
        /// </summary>
        /// <param name="serializedValue">The value to deserialize.</param>
        /// <param name="valueType">The declared runtime type of the value to deserialize.  Ints can both be created from floats, doubles, and "M doubles".</param>
        /// <param name="contextValues">The context values.</param>
        /// <param name="value">The extracted value.</param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void DeserializeValue(string serializedValue, Type valueType, Dictionary<string, object> contextValues, ref object value) {
            if (String.IsNullOrEmpty(serializedValue)) {
                if (valueType == typeof(Int32)) {
                    value = 0;
                }
                else {
                    value = null;
                }
            }
            else {
                try {
                    // Whole numbers only; "3.5" is a format error that the suppression handler may
                    // turn into 0 or null.
                    value = Convert.ToInt32(serializedValue);
                }
                catch (FormatException ex) {
                    if (SerializerExtension.ShouldSuppressDeserializingException != null) {
                        string command = contextValues.CommandName();
                        string parentClassName = contextValues.ParentClassName();
                        string propertyName = contextValues.PropertyName();
                        if (SerializerExtension.ShouldSuppressDeserializingException(command, parentClassName, propertyName, serializedValue)) {
                            if (valueType == typeof(Int32)) {
                                value = 0;
                            }
                            else {
                                value = null;
                            }
                        }
                        else {
                            throw new EcfSerializerException(serializedValue, typeof(Int32), ex);
                        }
                    }
                    else {
                        throw new EcfSerializerException(serializedValue, typeof(Int32), ex);
                    }
                }
                catch (OverflowException ex) {
                    throw new EcfSerializerException(serializedValue, typeof(Int32), ex);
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
                return false;
            }
        }

    }
}
