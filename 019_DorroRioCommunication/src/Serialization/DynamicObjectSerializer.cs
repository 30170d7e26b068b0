using System;
using System.Collections.Generic;
using System.Linq;

namespace DorroRio.Communication.Serialization
{
    /// <summary>
    /// Serializes and deserializes dynamic objects
    /// </summary>
    internal sealed class DynamicObjectSerializer : IComplexSerializer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DynamicObjectSerializer"/> class.
        /// </summary>
        internal DynamicObjectSerializer() { }

        /// <summary>
        /// Serializes the specified complex object
        /// </summary>
        /// <param name="value">Value to serialize</param>
        /// <param name="propertiesToSerialize">Not used by this serializer</param>
        /// <param name="ecfSerializer">Calling serializer for this derived type.  Used to serialize contained properties</param>
        void IComplexSerializer.Serialize(object value, List<string> propertiesToSerialize, IEcfSerializer ecfSerializer)
        {
            // The object is started even when value is not an IEcfDynamicObject, in which case no
            // properties are written.
            ecfSerializer.StartObjectSerialization();

            IEcfDynamicObject complexObject = value as IEcfDynamicObject;
            if (complexObject != null)
            {
                foreach (KeyValuePair<string, object> property in complexObject.GetPropertiesToSerialize())
                {
                    // Each property gets its own copy of the connection contexts, so the DateOnly
                    // flag added here never leaks into the shared dictionary or onto the next
                    // property.
                    Dictionary<string, object> contextValues = new Dictionary<string, object>(ecfSerializer.ConnectionContexts);

                    // Indicate whether this property is a date only struct or not
                    bool? newDateOnly = (bool?)complexObject.GetMetaData(property.Key, "DateOnly", typeof(bool));
                    // Missing metadata counts as false. The key is always added, so a value
                    // serializer can rely on DateOnly being present.
                    if (newDateOnly.HasValue && newDateOnly.Value)
                    {
                        contextValues.Add("DateOnly", true);
                    }
                    else
                    {
                        contextValues.Add("DateOnly", false);
                    }

                    ecfSerializer.SerializeProperty(property.Key, property.Value, contextValues);
                }
            }
        }

        /// <summary>
        /// Indicate that deserialization has started
        /// </summary>
        /// <param name="deserializedObject">The deserialized object.</param>
        void IComplexSerializer.StartObjectDeserialization(object deserializedObject)
        {
            IEcfDynamicObject complexObject = deserializedObject as IEcfDynamicObject;
            if (complexObject != null)
            {
                complexObject.BeforeDeserialized();
            }
        }


        /// <summary>
        /// Value for new dynamic objects to deserialize
        /// </summary>
        /// <param name="parentObject">The parent object</param>
        /// <param name="parentTypeInfoObject">Unused, as DynamicObject is not a typed structure</param>
        /// <param name="propertyName">Name of the property to deserialize</param>
        /// <param name="serializedValue">The value of the property to deserialize</param>
        /// <param name="ecfSerializer">The ecf serializer</param>
        void IComplexSerializer.DeserializeProperty(object parentObject,
                                                    object parentTypeInfoObject,
                                                    string propertyName,
                                                    string serializedValue,
                                                    IEcfSerializer ecfSerializer)
        {
            IEcfDynamicObject complexObject = parentObject as IEcfDynamicObject;

            if (complexObject != null)
            {
                object childObject = null;
                // The property type is resolved before any child object is created, so unknown
                // properties are skipped without side effects.
                Type propertyType = complexObject.GetPropertyType(propertyName);

                if (propertyType == null)
                {
                    // A deserialize can be passed a property that the current ECF object does not have,
                    // which is most likely to happen when rolling new code out onto a system where the dependencies
                    // already exist.
                    return;
                }

                // Only dynamic-object children are created on demand; an existing child is reused
                // so that the nested values are merged into it.
                if (propertyType.GetInterfaces().Contains(typeof(IEcfDynamicObject)))
                {
                    object currentChildObject = complexObject.GetChildProperty(propertyName);
                    if (currentChildObject == null)
                    {
                        // Generate one by using the CreateInstanceWrapper.  This will create an EcfDynamicObject derived
                        // object of the type specified by the propertyInfo object if possible and return it
                        childObject = complexObject.Create(parentObject, propertyName);
                    }
                    else
                    {
                        childObject = currentChildObject;
                    }
                }
                else
                {
                    // For other types the current value is passed by reference, and the value
                    // serializer may replace or keep it.
                    childObject = complexObject.GetChildProperty(propertyName);
                }

                try
                {
                    // The connection contexts are passed unchanged here, so no DateOnly flag is
                    // added on the way in.
                    ecfSerializer.DeserializeProperty(serializedValue, complexObject, propertyName, propertyType, ecfSerializer.ConnectionContexts, ref childObject);
                }
                catch(EcfSerializerException ex)
                {
                    // Serializer errors are wrapped again with the property name, so nested
                    // failures build a chain down to the failing value.
                    throw new EcfSerializerException(propertyName, propertyType, ex);
                }
                catch(Exception ex)
                {
                    // Other exceptions are first wrapped with the raw value and then with the
                    // property name, giving the same two-level shape as serializer errors.
                    EcfSerializerException serializerException = new EcfSerializerException(serializedValue, propertyType, ex);
                    throw new EcfSerializerException(propertyName, propertyType, serializerException);
                }

                // SetValue runs only after deserialization succeeds; any failure above leaves the
                // property untouched.
                complexObject.SetValue(propertyName, childObject);
            }
        }

        /// <summary>
        /// Resets a property.
        /// </summary>
        /// <param name="parentObject">The parent object.</param>
        /// <param name="propertyName">Name of the property.</param>
        void IComplexSerializer.ResetProperty(object parentObject, string propertyName)
        {
            IEcfDynamicObject dynamicObject = parentObject as IEcfDynamicObject;

            if (dynamicObject != null)
            {
                dynamicObject.ResetProperty(propertyName);
            }
        }

        /// <summary>
        /// Indicate that deserialization has completed
        /// </summary>
        /// <param name="deserializedObject">The deserialized object.</param>
        void IComplexSerializer.EndObjectDeserialization(object deserializedObject)
        {
            IEcfDynamicObject complexObject = deserializedObject as IEcfDynamicObject;
            if (complexObject != null)
            {
                try
                {
                    complexObject.Deserialized();
                }
                catch (Exception ex)
                {
                    // Errors raised by the object's own Deserialized hook are wrapped so that
                    // callers see a single exception type.
                    throw new EcfSerializerException("An error occurred inside Deserialized()", ex);
                }
            }
        }
    }
}
