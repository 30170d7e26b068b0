/*
 * Serializes and rebuilds [DataContract] objects by reflection on behalf of an ECF serializer,
 * through two interfaces. Serialization rejects types without the attribute, opens an object on
 * the serializer, and passes each selected public property to SerializeChildProperty together with
 * a context dictionary built from the connection contexts and any DateOnly marking. The
 * IComplexSerializer path decodes each string value into its property's type through the ECF
 * serializer. The IObjectBuilder path reports each property's target type and lets the caller set
 * or append the built value. Lookups by name quietly skip properties that are missing or lack
 * [DataMember].
 */
using DorroRio.Communication.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;

namespace DorroRio.Communication.Serialization
{
    internal sealed class ObjectSerializer : IComplexSerializer, IObjectBuilder
    {
        private static Type s_dateOnlyAttributeType = typeof(DorroRio.Communication.Serialization.DateOnlyAttribute);
        /// <summary>
        /// Read once when the type is initialized, so attaching a debugger later does not turn on
        /// the check in IComplexSerializer.StartObjectDeserialization.
        /// </summary>
        private static readonly bool s_isDebuggerAttached = System.Diagnostics.Debugger.IsAttached;

        internal ObjectSerializer()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        void IComplexSerializer.Serialize(object value, List<string> propertiesToSerialize, IEcfSerializer ecfSerializer)
        {
            // A null value writes no object. Only when the serializer is the concrete
            // EcfSerializer is a single-store property generated under the current parent data
            // store; any other implementation receives nothing.
            if (value == null)
            {
                EcfSerializer ecfSerializerObject = ecfSerializer as EcfSerializer;
                if (ecfSerializerObject != null)
                {
                    ecfSerializerObject.GenerateNewProperty(DataStore.Single, ecfSerializerObject.SerializationState.GetParentDatastore(), true, true);
                }
                return;
            }

            Type valueType = value.GetType();

            // Because inherit is false, the attribute must sit on the runtime type itself, so a
            // subclass of a contract type that lacks its own attribute is rejected.
            if (!valueType.IsDefined(typeof(DataContractAttribute), false))
            {
                throw new EcfSerializerException(String.Format(CultureInfo.CurrentCulture, Resources.ObjectSerializer_SerializeNoDataContract, valueType));
            }

            ecfSerializer.StartObjectSerialization();

            // Only public instance properties are considered, so non-public [DataMember]
            // properties are never written, although the deserialization members do look up
            // non-public ones.
            PropertyInfo[] properties = valueType.GetProperties(BindingFlags.Instance | BindingFlags.Public);

            foreach (PropertyInfo property in properties)
            {
                Boolean shouldProcessProperty = false;

                // An explicit list takes precedence over the attribute. Listed names are written
                // whether or not they carry [DataMember], names that match no property are
                // ignored, and an empty list writes nothing.
                if (propertiesToSerialize != null)
                {
                    if (propertiesToSerialize.Contains(property.Name))
                    {
                        shouldProcessProperty = true;
                    }
                }
                else if (property.IsDefined(typeof(DataMemberAttribute), false))
                {
                    shouldProcessProperty = true;
                }

                if (shouldProcessProperty)
                {
                    SerializeChildProperty(value, property, ecfSerializer);
                }
            }
        }

        /// <summary>
        /// Builds a fresh context for each property. A true RequiresUtc adds only that key;
        /// otherwise ServerTimeZone is copied if present, so at most one of the two is sent. The
        /// casts throw if a context value holds some other type.
        /// </summary>
        private static void SerializeChildProperty(object parent, PropertyInfo childProperty, IEcfSerializer ecfSerializer)
        {
            Dictionary<string, object> context = null;
            context = new System.Collections.Generic.Dictionary<string, object>();
            Object contextValue = null;

            if (ecfSerializer.ConnectionContexts.TryGetValue("RequiresUtc", out contextValue) &&
                (bool)contextValue)
            {
                context.Add("RequiresUtc", (bool)contextValue);
            }
            else if (ecfSerializer.ConnectionContexts.TryGetValue("ServerTimeZone", out contextValue))
            {
                context.Add("ServerTimeZone", (string)contextValue);
            }

            // If we're communicating with a database version that doesn't support the Instant types,
            // we want to send them as DateTimeOffset instead.
            if (ecfSerializer.ConnectionContexts.TryGetValue(InstantEcfUtils.InstantTypesNotSupportedContextKey, out contextValue) &&
                (bool)contextValue)
            {
                context.Add(InstantEcfUtils.InstantTypesNotSupportedContextKey, true);
            }

            // With inherit false, only an attribute declared directly on this property adds the
            // flag.
            if (childProperty.IsDefined(typeof(DateOnlyAttribute), false))
            {
                context.Add("DateOnly", true);
            }
            
            string childPropertyName = childProperty.Name;
            // The getter runs here, and any exception it throws propagates without being wrapped.
            Object childValue = childProperty.GetValue(parent, (Object[])null);

            ecfSerializer.SerializeProperty(childPropertyName, childValue, context);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        void IComplexSerializer.StartObjectDeserialization(object deserializedObject)
        {
            // The contract check runs only when a debugger was attached at startup; otherwise any
            // object is accepted.
            if (s_isDebuggerAttached)
            {
                Type deserializedType = deserializedObject.GetType();

                if (!deserializedType.IsDefined(typeof(DataContractAttribute), false))
                {
                    throw new InvalidOperationException(String.Format(CultureInfo.CurrentCulture, Resources.ObjectSerializer_DeserializeNoDataContract, deserializedType));
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        void IComplexSerializer.DeserializeProperty(object parentObject, object parentTypeInfoObject, string propertyName, string serializedValue, IEcfSerializer ecfSerializer)
        {
            Type parentObjectType = parentObject.GetType();

            // Non-public properties are included, but [DataMember] is still required, so unknown
            // or unmarked names in the input are dropped without error.
            PropertyInfo property = parentObjectType.GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

            if (property == null || !property.IsDefined(typeof(DataMemberAttribute), false))
            {
                return;
            }

            try
            {
                // The current value is passed by ref so the ECF serializer can fill an existing
                // instance in place instead of replacing it.
                Object originalPropertyValue = property.GetValue(parentObject, (Object[])null);
                Object propertyValue = originalPropertyValue;

                Dictionary<string, object> context = new System.Collections.Generic.Dictionary<string, object>();
                Object contextValue = null;

                if (ecfSerializer.ConnectionContexts.TryGetValue("RequiresUtc", out contextValue) &&
                    (bool)contextValue)
                {
                    context.Add("RequiresUtc", (bool)contextValue);
                }
                else if (ecfSerializer.ConnectionContexts.TryGetValue("ServerTimeZone", out contextValue))
                {
                    context.Add("ServerTimeZone", (string)contextValue);
                }

                // If we're communicating with a database version that doesn't support the Instant types,
                // we want to send them as DateTimeOffset instead.
                if (!InstantEcfUtils.SupportsECFSerialization(ecfSerializer.ConnectionContexts))
                {
                    context.Add(InstantEcfUtils.InstantTypesNotSupportedContextKey, true);
                }

                if (property.IsDefined(typeof(DateOnlyAttribute), false))
                {
                    context.Add("DateOnly", true);
                }

                ecfSerializer.DeserializeProperty(serializedValue, property.PropertyType, context, ref propertyValue);

                // The value is written back unless decoding returned the same non-null instance of
                // a reference type other than string. For example, a collection filled in place is
                // not reassigned, so a property without a setter holding such an instance does not
                // throw. Value types are always written back.
                if ((propertyValue != originalPropertyValue) ||
                    (propertyValue == null) ||
                    (!property.PropertyType.IsClass) ||
                    (property.PropertyType == typeof(string)))
                {
                    property.SetValue(parentObject, propertyValue, (Object[])null);
                }
            }
            catch (EcfSerializerException ex)
            {
                // throw a wrapped exception that provides more meaningful context information
                throw new EcfSerializerException(propertyName, property.PropertyType, ex);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        void IComplexSerializer.ResetProperty(object parentObject, string propertyName)
        {
            Type parentObjectType = parentObject.GetType();

            PropertyInfo property = parentObjectType.GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

            if (property == null || !property.IsDefined(typeof(DataMemberAttribute), false))
            {
                return;
            }

            // Value types get their default through Activator.CreateInstance, such as 0 for int,
            // and reference types get null.
            Object propertyValue = property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null;

            property.SetValue(parentObject, propertyValue, (Object[])null);
        }

        /// <summary>
        /// Nothing to finish after IComplexSerializer deserialization.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        void IComplexSerializer.EndObjectDeserialization(object deserializedObject)
        {
        }

        /// <summary>
        /// Returns the type the caller should build for the named property, or null when the
        /// property is missing or unmarked. For non-array, non-primitive types the existing value
        /// is fetched, and its runtime type overrides the declared one: a property declared
        /// IList&lt;T&gt; that holds a List&lt;T&gt; yields List&lt;T&gt;. Adding DateOnly throws
        /// if the context already holds that key.
        /// </summary>
        Type IObjectBuilder.InitializeProperty(object parentObject, object parentTypeInfoObject, string propertyName, out object propertyValue, Dictionary<string, object> context)
        {
            // The out parameter must be assigned before the early return below.
            propertyValue = null;

            Type parentObjectType = parentObject.GetType();

            PropertyInfo property = parentObjectType.GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

            if (property == null || !property.IsDefined(typeof(DataMemberAttribute), false))
            {
                return null;
            }

            Type propertyType = property.PropertyType;

            if (!propertyType.IsArray && !DeserializationProperty.IsDataTypePrimitive(propertyType))
            {
                propertyValue = property.GetValue(parentObject, (Object[])null);
            }

            if (property.IsDefined(ObjectSerializer.s_dateOnlyAttributeType, false))
            {
                context.Add("DateOnly", true);
            }

            if (propertyValue != null)
            {
                propertyType = propertyValue.GetType();
            }

            // If the type is an interface that is type of IEnumerable<T>, determine the array type that inherits from type
            if (propertyType.IsInterface && propertyType.IsGenericType && typeof(IEnumerable).IsAssignableFrom(propertyType))
            {
                Type[] arguments = propertyType.GenericTypeArguments;
                if (arguments != null && arguments.Length == 1 && typeof(IEnumerable<>).MakeGenericType(arguments) == propertyType)
                {
                    propertyType = arguments[0].MakeArrayType();
                }
            }

            return propertyType;
        }

        /// <summary>
        /// Unlike the other lookups, this one does not check [DataMember] before assigning.
        /// </summary>
        void IObjectBuilder.SetProperty(object parentObject, object parentTypeInfoObject, string propertyName, object propertyValue, Boolean isAppend)
        {
            Type parentObjectType = parentObject.GetType();

            PropertyInfo property = parentObjectType.GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

            // Appending concatenates onto the current string: "ab" plus "cd" gives "abcd". A null
            // current value becomes null through ?. and concatenates as empty, leaving just the
            // new text.
            if (isAppend)
            {
                // Only allow strings to be appended to, for now.
                if (property.PropertyType != typeof(string))
                {
                    // We should end up with a meaningful exception if we use this constructor
                    // since we don't know what object type we were appending to or what object
                    // type was being passed in.
                    throw new EcfSerializerException(propertyName, property.PropertyType, null);
                }

                // Append it to the property that already exists.
                propertyValue = property.GetValue(parentObject, (Object[])null)?.ToString() + (string)propertyValue;
            }

            property.SetValue(parentObject, propertyValue, (Object[])null);
        }

        /// <summary>
        /// Unlike the IComplexSerializer variant, this check runs whether or not a debugger is
        /// attached.
        /// </summary>
        void IObjectBuilder.StartObjectDeserialization(object objectToDeserialize, object typeInfoObject)
        {
            Type deserializedType = objectToDeserialize.GetType();

            if (!deserializedType.IsDefined(typeof(DataContractAttribute), false))
            {
                throw new InvalidOperationException(String.Format(CultureInfo.CurrentCulture, Resources.ObjectSerializer_DeserializeNoDataContract, deserializedType));
            }
        }

        /// <summary>
        /// Same defaulting rule as IComplexSerializer.ResetProperty: value types get their default,
        /// reference types get null.
        /// </summary>
        void IObjectBuilder.ResetProperty(object parentObject, object parentTypeInfoObject, string propertyName)
        {
            Type parentObjectType = parentObject.GetType();

            PropertyInfo property = parentObjectType.GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

            if (property == null || !property.IsDefined(typeof(DataMemberAttribute), false))
            {
                return;
            }

            Object propertyValue = property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null;

            property.SetValue(parentObject, propertyValue, (Object[])null);
        }

        /// <summary>
        /// Nothing to finish after IObjectBuilder deserialization.
        /// </summary>
        void IObjectBuilder.EndObjectDeserialization(object deserializedObject, object typeInfoObject)
        {
        }
    }
}
