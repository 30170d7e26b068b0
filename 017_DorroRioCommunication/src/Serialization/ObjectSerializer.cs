/*
 * Serializes and deserializes objects whose SerializableTypeInfo marks them as
 * database-serializable, one property at a time through an IEcfSerializer. Outbound, Serialize
 * filters properties by send rules and an optional name list, then hands each value on together
 * with a context dictionary. Inbound, DeserializeProperty, or the IObjectBuilder pair
 * InitializeProperty and SetProperty, read and assign properties by reflection. Both directions
 * build per-property contexts from the connection contexts (UTC or server time zone, instant-type
 * support) and from attributes (DateOnly, UTF8), and skip properties the type info does not allow
 * to be received.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using DorroRio.Attributes;
using DorroRio.Communication.Properties;
using DorroRio.Serialization;

namespace DorroRio.Communication.Serialization
{
    internal sealed class ObjectSerializer : IComplexSerializer, IObjectBuilder
    {
        /// <summary>
        /// Read once, when the type is initialised; attaching a debugger later does not turn on the
        /// extra check in IComplexSerializer.StartObjectDeserialization.
        /// </summary>
        private static readonly bool s_isDebuggerAttached = Debugger.IsAttached;
        private static readonly Type s_dateOnlyAttributeType = typeof(DateOnlyAttribute);

        internal ObjectSerializer()
        {
        }

        /// <summary>
        /// A null object is written as an empty Single-store property under the parent data store,
        /// but only when the serializer is the concrete EcfSerializer; with other implementations
        /// nothing is written.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        void IComplexSerializer.Serialize(object value, List<string> propertiesToSerialize, IEcfSerializer ecfSerializer)
        {
            if (value == null)
            {
                EcfSerializer ecfSerializerCore = ecfSerializer as EcfSerializer;
                if (ecfSerializerCore != null)
                {
                    ecfSerializerCore.GenerateNewProperty(DataStore.Single, ecfSerializerCore.SerializationState.GetParentDatastore(), true, true);
                }
                return;
            }

            SerializableTypeInfo typeInfo = SerializableTypeInfo.GetTypeInfo(value);
            if (!typeInfo.IsDatabaseSerializable)
            {
                throw new EcfSerializerException(string.Format(Resources.ObjectSerializer_SerializeNoDataContract, typeInfo.Type));
            }

            // Object serialization is started before any property is written, and the connection
            // context is built once and then copied for each property.
            ecfSerializer.StartObjectSerialization();
            Dictionary<string, object> connectionContext = GetConnectionContextForSerialization(ecfSerializer);

            // alwaysSend is passed by ref, so AllowSendToDatabase may change it for each property,
            // and each call starts from the value left by the previous one.
            bool alwaysSend = false;
            foreach (PropertyInfo childProperty in typeInfo.GetDatabaseSerializableProperties())
            {
                if (typeInfo.AllowSendToDatabase(SerializableTypeInfo.GetDataMemberName(childProperty), ref alwaysSend))
                {
                    // A property is written when sending is allowed and either alwaysSend is set,
                    // no name list was given, or the list holds its CLR name; with ["Name"], only
                    // Name is written unless alwaysSend is set.
                    if (alwaysSend || propertiesToSerialize == null || propertiesToSerialize.Contains(childProperty.Name))
                    {
                        SerializeChildProperty(value, typeInfo, childProperty, ecfSerializer, connectionContext);
                    }
                }
            }
        }

        private static void SerializeChildProperty(object parent, SerializableTypeInfo typeInfo, PropertyInfo childProperty, IEcfSerializer ecfSerializer, Dictionary<string, object> connectionContext)
        {
            Dictionary<string, object> propertyContext = GetChildPropContextForSerialization(childProperty, connectionContext);

            string propertyName = SerializableTypeInfo.GetDataMemberName(childProperty);

            UTF8Direction utf8Direction = default(UTF8Direction);
            // UTF8 is flagged on the outbound side only when the direction is INBOUND; the copied
            // context holds no "UTF8" key yet, so Add does not collide.
            if (typeInfo.IsPropertyUTF8(propertyName, ref utf8Direction) && utf8Direction == UTF8Direction.INBOUND)
            {
                propertyContext.Add("UTF8", true);
            }
            
            object propertyValue = childProperty.GetValue(parent, null);
            ecfSerializer.SerializeProperty(propertyName, propertyValue, propertyContext);
        }

        /// <summary>
        /// A true RequiresUtc takes precedence, and ServerTimeZone is copied only when RequiresUtc
        /// is absent or false, so a context never carries both.
        /// </summary>
        private static Dictionary<string, object> GetConnectionContextForSerialization(IEcfSerializer ecfSerializer)
        {
            Dictionary<string, object> childContext = new Dictionary<string, object>();

            object obj;
            if (ecfSerializer.ConnectionContexts.TryGetValue("RequiresUtc", out obj)
                && (bool)obj)
            {
                childContext.Add("RequiresUtc", (bool)obj);
            }
            else if (ecfSerializer.ConnectionContexts.TryGetValue("ServerTimeZone", out obj))
            {
                childContext.Add("ServerTimeZone", (string)obj);
            }

            // The instant-types flag is copied only when the connection holds it as true.
            if (ecfSerializer.ConnectionContexts.TryGetValue(InstantEcfUtils.InstantTypesNotSupportedContextKey, out obj)
                && (bool)obj)
            {
                childContext.Add(InstantEcfUtils.InstantTypesNotSupportedContextKey, true);
            }

            return childContext;
        }

        private static Dictionary<string, object> GetChildPropContextForSerialization(PropertyInfo childProperty, Dictionary<string,object> connectionContext)
        {
            
            // Each property gets its own copy, so its DateOnly and UTF8 entries do not leak into
            // sibling properties.
            Dictionary<string, object> propertyContext = new Dictionary<string, object>(connectionContext);
            if (childProperty.IsDefined(typeof(DateOnlyAttribute), false))
            {
                propertyContext.Add("DateOnly", true);
            }
            return propertyContext;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        void IComplexSerializer.StartObjectDeserialization(object deserializedObject)
        {
            // Without an attached debugger this method does nothing;
            // IObjectBuilder.StartObjectDeserialization runs the same check unconditionally.
            if (s_isDebuggerAttached)
            {
                SerializableTypeInfo typeInfo = SerializableTypeInfo.GetTypeInfo(deserializedObject);
                if (!typeInfo.IsDatabaseSerializable)
                {
                    throw new InvalidOperationException(string.Format(Resources.ObjectSerializer_DeserializeNoDataContract, typeInfo.Type));
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        void IComplexSerializer.DeserializeProperty(object parentObject, object parentTypeInfoObject, string propertyName, string serializedValue, IEcfSerializer ecfSerializer)
        {
            // A parent type info of any other type makes the call a silent no-op.
            SerializableTypeInfo typeInfo = parentTypeInfoObject as SerializableTypeInfo;
            if (typeInfo == null)
            {
                return;
            }

            // Do not deserialize property if the property has a ReceiveFromDb attribute set to false
            if (!typeInfo.AllowReceiveFromDatabase(propertyName))
            {
                return;
            }

            PropertyInfo propertyInfo = typeInfo.GetProperty(propertyName);
            try
            {
                // The old value is kept so the later check can tell whether a new reference came
                // back.
                object oldValue = propertyInfo.GetValue(parentObject, null);
                object newValue = oldValue;

                Dictionary<string, object> propertyContext = new Dictionary<string, object>();
                
                // Retrieve the timezone from the connection for deserialization
                object obj;
                if (ecfSerializer.ConnectionContexts.TryGetValue("RequiresUtc", out obj)
                    && (bool)obj)
                {
                    propertyContext.Add("RequiresUtc", (bool)obj);
                }
                else if (ecfSerializer.ConnectionContexts.TryGetValue("ServerTimeZone", out obj))
                {
                    propertyContext.Add("ServerTimeZone", (string)obj);
                }

                // Unlike serialization, the instant-types flag here is derived from
                // InstantEcfUtils.SupportsECFSerialization rather than read directly from the
                // context.
                if (!InstantEcfUtils.SupportsECFSerialization(ecfSerializer.ConnectionContexts))
                {
                    propertyContext.Add(InstantEcfUtils.InstantTypesNotSupportedContextKey, true);
                }

                if (propertyInfo.IsDefined(typeof(DateOnlyAttribute), false))
                {
                    propertyContext.Add("DateOnly", true);
                }

                // newValue starts as the current value and is passed by ref, so the deserializer
                // receives the existing instance.
                ecfSerializer.DeserializeProperty(serializedValue, propertyInfo.PropertyType, propertyContext, ref newValue);
                // SetValue is skipped only when a non-string class result is the same reference as
                // before; a value type, string, null or new reference is always assigned.
                if (newValue != oldValue || newValue == null
                    || !propertyInfo.PropertyType.IsClass || propertyInfo.PropertyType == typeof(string))
                {
                    propertyInfo.SetValue(parentObject, newValue, null);
                }
            }
            catch (EcfSerializerException ex)
            {
                // The inner exception is wrapped with the property name and declared type so the
                // error identifies which member failed.
                throw new EcfSerializerException(propertyName, propertyInfo.PropertyType, ex);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        void IComplexSerializer.ResetProperty(object parentObject, string propertyName)
        {
            SerializableTypeInfo typeInfo = SerializableTypeInfo.GetTypeInfo(parentObject);

            // Do not reset the property if it has a ReceiveFromDb attribute set to false.
            if (!typeInfo.AllowReceiveFromDatabase(propertyName))
            {
                return;
            }

            PropertyInfo property = typeInfo.GetProperty(propertyName);
            // Value types get their default via Activator.CreateInstance, for example 0 for int or
            // null for int?; reference types get null.
            object newValue = (property.PropertyType.IsValueType) ? Activator.CreateInstance(property.PropertyType) : null;
            property.SetValue(parentObject, newValue, null);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        void IComplexSerializer.EndObjectDeserialization(object deserializedObject)
        {
            // Do nothing.
        }

        /// <summary>
        /// Returns the type the builder should parse into and outputs the current value to reuse; a
        /// null return means the property is skipped, either because it may not be received or
        /// because GetProperty found nothing.
        /// </summary>
        Type IObjectBuilder.InitializeProperty(object parentObject, object parentTypeInfoObject, string propertyName, out object propertyValue, Dictionary<string, object> context)
        {
            propertyValue = null;
            SerializableTypeInfo typeInfo = parentTypeInfoObject as SerializableTypeInfo;

            // Do not deserialize property if it has a ReceiveFromDb attribute set to false.
            if (!typeInfo.AllowReceiveFromDatabase(propertyName))
            {
                return null;
            }

            PropertyInfo propertyInfo = typeInfo.GetProperty(propertyName, true);

            if (propertyInfo == null)
            {
                return null;
            }

            UTF8Direction utf8Direction = default(UTF8Direction);
            // Here UTF8 is flagged for any direction, unlike the INBOUND-only check used when
            // serializing.
            if (typeInfo.IsPropertyUTF8(propertyName, ref utf8Direction))
            {
                context.Add("UTF8", true);
            }

            Type returnType = propertyInfo.PropertyType;

            // The current instance is read only for non-array, non-primitive types, so an existing
            // object can be filled and its runtime type used, for example a derived class held in
            // a base-typed property.
            if(!returnType.IsArray && !DeserializationProperty.IsDataTypePrimitive(returnType))
                propertyValue = propertyInfo.GetValue(parentObject, null);

            if (propertyInfo.IsDefined(s_dateOnlyAttributeType, false))
            {
                context.Add("DateOnly", true);
            }

            if (propertyValue != null)
            {
                returnType = propertyValue.GetType();
            }

            // Because a runtime type from GetType is never an interface, this applies only when no
            // current value exists: IEnumerable<int> becomes int[], while IList<int> stays
            // unchanged since it is not exactly IEnumerable<T>.
            if (returnType.IsInterface && returnType.IsGenericType && typeof(IEnumerable).IsAssignableFrom(returnType))
            {
                Type[] genericTypeArgs = returnType.GenericTypeArguments;
                if (genericTypeArgs != null && genericTypeArgs.Length == 1 && typeof(IEnumerable<>).MakeGenericType(genericTypeArgs) == returnType)
                {
                    returnType = genericTypeArgs[0].MakeArrayType();
                }
            }

            return returnType;
        }

        void IObjectBuilder.SetProperty(object parentObject, object parentTypeInfoObject, string propertyName, object propertyValue, bool isAppend)
        {
            SerializableTypeInfo typeInfo = parentTypeInfoObject as SerializableTypeInfo;

            PropertyInfo propertyInfo = typeInfo.GetProperty(propertyName, true);

            // Appending is allowed only for string properties; "ab" followed by "cd" becomes
            // "abcd", and a null existing value contributes nothing. Any other type throws with no
            // inner exception.
            if (isAppend)
            {
                if (propertyInfo.PropertyType != typeof(string))
                {
                    throw new EcfSerializerException(propertyName, propertyInfo.PropertyType, null);
                }
                else
                {
                    // We have the "append" value, append it to the initial value.
                    propertyValue = propertyInfo.GetValue(parentObject, null)?.ToString() + (string)propertyValue;
                }
            }

            propertyInfo.SetValue(parentObject, propertyValue, null);
        }

        /// <summary>
        /// Unlike the IComplexSerializer version, this check runs whether or not a debugger is
        /// attached.
        /// </summary>
        void IObjectBuilder.StartObjectDeserialization(object objectToDeserialize, object typeInfoObject)
        {
            SerializableTypeInfo typeInfo = typeInfoObject as SerializableTypeInfo;

            if (!typeInfo.IsDatabaseSerializable)
            {
                throw new InvalidOperationException(string.Format(Resources.ObjectSerializer_DeserializeNoDataContract, typeInfo.Type));
            }
        }

        /// <summary>
        /// Same reset as IComplexSerializer.ResetProperty, but it uses the supplied type info
        /// instead of looking it up from the object.
        /// </summary>
        void IObjectBuilder.ResetProperty(object parentObject, object parentTypeInfoObject, string propertyName)
        {
            SerializableTypeInfo typeInfo = parentTypeInfoObject as SerializableTypeInfo;
            
            // Do not reset the property if it has a ReceiveFromDb attribute set to false.
            if (!typeInfo.AllowReceiveFromDatabase(propertyName))
            {
                return;
            }

            PropertyInfo property = typeInfo.GetProperty(propertyName);
            object newValue = (property.PropertyType.IsValueType) ? Activator.CreateInstance(property.PropertyType) : null;
            property.SetValue(parentObject, newValue, null);
        }

        void IObjectBuilder.EndObjectDeserialization(object deserializedObject, object typeInfoObject)
        {
            // Do nothing.
        }
    }
}
