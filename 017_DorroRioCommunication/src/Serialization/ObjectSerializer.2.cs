using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using DorroRio.Serialization;

namespace DorroRio.Communication.Serialization
{
	/// <summary>
	/// Serializes and deserializes 'complex' objects. Once an object has been identified as being database
	/// serializable, the serializer uses reflection to discover its serializable properties and
	/// serializes/deserializes them on an individual basis.
	/// </summary>
	internal sealed class ObjectSerializer : IComplexSerializer, IObjectBuilder
	{
		#region Public Methods

		internal ObjectSerializer()
		{ }

		#region IComplexSerializer

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		void IComplexSerializer.Serialize(Object value, List<String> propertiesToSerialize, IEcfSerializer ecfSerializer)
		{
			// A null object is still written, as a single-store property under the current
			// parent's datastore, so the reader can tell it apart from an absent property.
			if (value == null)
			{
				EcfSerializer ecf = ecfSerializer as EcfSerializer;
				if (ecf != null) ecf.GenerateNewProperty(DataStore.Single, ecf.SerializationState.GetParentDatastore(), true, true);
				return;
			}

			SerializableTypeInfo typeInfo = SerializableTypeInfo.GetTypeInfo(value);
			// Only types marked as database serializable may be written; anything else fails
			// before any output starts.
			if (!typeInfo.IsDatabaseSerializable)
			{
				throw new EcfSerializerException(
					String.Format(Properties.Resources.ObjectSerializer_SerializeNoDataContract,
					typeInfo.Type));
			}

			ecfSerializer.StartObjectSerialization();

			foreach (PropertyInfo property in typeInfo.GetDatabaseSerializableProperties())
			{
				Boolean mandatority;
				if (typeInfo.AllowSendToDatabase(property.Name, out mandatority))
				{
					// Mandatory properties are always sent; a null filter list means every allowed
					// property is sent.
					if (mandatority || (propertiesToSerialize == null) || propertiesToSerialize.Contains(property.Name))
					{
						SerializeChildProperty(value, property, ecfSerializer);
					}
				}
			}
		}

		private static void SerializeChildProperty(Object parent, PropertyInfo childProperty, IEcfSerializer ecfSerializer)
		{
			Dictionary<String, Object> contextValues = null;
			object requiresUtc, serverTZ;
			contextValues = new Dictionary<String, Object>();
			// RequiresUtc takes precedence over ServerTimeZone, so at most one time-zone hint is
			// added, and a false RequiresUtc falls through to the time-zone check.
			if(ecfSerializer.ConnectionContexts.TryGetValue("RequiresUtc", out requiresUtc) && (bool)requiresUtc)
				contextValues.Add("RequiresUtc", (bool)requiresUtc);
			else if(ecfSerializer.ConnectionContexts.TryGetValue("ServerTimeZone", out serverTZ))
				contextValues.Add("ServerTimeZone", (string)serverTZ);

		    object suppressInstant;
            // Both the stored flag and its bool value must be true before the hint is passed on.
            if (ecfSerializer.ConnectionContexts.TryGetValue(InstantEcfUtils.InstantTypesNotSupportedContextKey, out suppressInstant) && (bool)suppressInstant)
                contextValues.Add(InstantEcfUtils.InstantTypesNotSupportedContextKey, true);
            
			// if the property is flagged w/ DateOnly, then it's just the date (YYYYMMDD) we want to deserialize.
            if (childProperty.IsDefined(typeof(DateOnlyAttribute), false))
            {
                contextValues.Add("DateOnly", true);
            }

			String propertyName = childProperty.Name;
			Object propertyValue = childProperty.GetValue(parent, null);

			ecfSerializer.SerializeProperty(propertyName, propertyValue, contextValues);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		void IComplexSerializer.StartObjectDeserialization(Object deserializedObject)
		{
			// The data-contract check runs only when a debugger was attached at type load, since
			// the value is captured once in a static field.
			if (s_isDebuggerAttached)
			{
				SerializableTypeInfo typeInfo = SerializableTypeInfo.GetTypeInfo(deserializedObject);
				if (!typeInfo.IsDatabaseSerializable)
				{
					throw new InvalidOperationException(
						String.Format(Properties.Resources.ObjectSerializer_DeserializeNoDataContract,
						typeInfo.Type));
				}
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		void IComplexSerializer.DeserializeProperty(Object parentObject, Object parentTypeInfoObject, string propertyName, String serializedValue, IEcfSerializer ecfSerializer)
		{
			SerializableTypeInfo parentTypeInfo = parentTypeInfoObject as SerializableTypeInfo;
			// A missing or wrong-type info object makes the property silently ignored.
			if (parentTypeInfo == null) { return; }

			if (!parentTypeInfo.AllowReceiveFromDatabase(propertyName)) { return; }

			// SerializableTypeInfo uses FlattenHierarchy which works well in copying/sending; however, it can only
			// be used to receive from server/database where only public properties are allowed.
			PropertyInfo property = parentTypeInfo.GetProperty(propertyName);

			try
			{
                // The current value is passed in by ref so a deserializer can fill an existing
                // object in place instead of replacing it.
                Object originalValue = property.GetValue(parentObject, null);
                Object propertyValue = originalValue;
				var contextValues = new Dictionary<String, Object>();
			    object requiresUtc, serverTZ;
			    if (ecfSerializer.ConnectionContexts.TryGetValue("RequiresUtc", out requiresUtc) && (bool)requiresUtc)
                    contextValues.Add("RequiresUtc", (bool)requiresUtc);
			    else if (ecfSerializer.ConnectionContexts.TryGetValue("ServerTimeZone", out serverTZ))
			        contextValues.Add("ServerTimeZone", (string)serverTZ);
			    
                if (!InstantEcfUtils.SupportsECFSerialization(ecfSerializer.ConnectionContexts))
			        contextValues.Add(InstantEcfUtils.InstantTypesNotSupportedContextKey, true);

				// if the property is flagged w/ DateOnly, then it's just the date (YYYYMMDD) we want to deserialize.
                if (property.IsDefined(typeof(DateOnlyAttribute), false))
                {
                    contextValues.Add("DateOnly", true);
                }

				ecfSerializer.DeserializeProperty(serializedValue, property.PropertyType, contextValues, ref propertyValue);

				// if the values are different, then set it (don't just set every time b/c then the original
				// references don't get chained through if you have objects that serialize into each other)
				if (propertyValue != originalValue
					|| propertyValue == null
					|| !property.PropertyType.IsClass
					|| property.PropertyType == typeof(String))
				{
					property.SetValue(parentObject, propertyValue, null);
				}
			}
			catch (EcfSerializerException exception)
			{
				// The inner error is wrapped again with the property name and type, so nested
				// failures build a chain down to the failing property.
				throw new EcfSerializerException(propertyName, property.PropertyType, exception);
			}
		}



		[EditorBrowsable(EditorBrowsableState.Advanced)]
		void IComplexSerializer.ResetProperty(Object parentObject, String propertyName)
		{
			SerializableTypeInfo typeInfo = SerializableTypeInfo.GetTypeInfo(parentObject);
			if (!typeInfo.AllowReceiveFromDatabase(propertyName)) { return; }

			// SerializableTypeInfo uses FlattenHierarchy which works well in copying/sending; however, it can only
			// be used to receive from server/database where only public properties are allowed.
			PropertyInfo property = typeInfo.GetProperty(propertyName);

			// Value-type properties are reset to their default instance, such as 0 or false;
			// reference-type properties are reset to null.
			Object value = property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null;
			property.SetValue(parentObject, value, null);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		void IComplexSerializer.EndObjectDeserialization(Object deserializedObject)
		{ }

		#endregion

		#region IObjectBuilder

		System.Type IObjectBuilder.InitializeProperty(Object parentObject, Object parentTypeInfoObject, string propertyName, out Object propertyValue, Dictionary<String, Object> context)
		{
			propertyValue = null;

			SerializableTypeInfo parentTypeInfo = parentTypeInfoObject as SerializableTypeInfo;
			// parentTypeInfoObject must be a SerializableTypeInfo here; unlike
			// DeserializeProperty, a mismatch is not guarded against.
			if (!parentTypeInfo.AllowReceiveFromDatabase(propertyName)) { return null; }

			// SerializableTypeInfo uses FlattenHierarchy which works well in copying/sending; however, it can only
			// be used to receive from server/database where only public properties are allowed.
			PropertyInfo property = parentTypeInfo.GetProperty(propertyName, true);
			if (property == null) return null;

			if (parentTypeInfo.IsPropertyUTF8(propertyName))
			{
				context.Add("UTF8", true);
			}

			System.Type propertyType = property.PropertyType;
			// Only non-array, non-primitive properties have an existing value read, so nested
			// objects are reused rather than rebuilt.
			if (!propertyType.IsArray && !DeserializationProperty.IsDataTypePrimitive(propertyType))
			{
			    propertyValue = property.GetValue(parentObject, null);
			}

		    // if the property is flagged w/ DateOnly, then it's just the date (YYYYMMDD) we want to deserialize.
		    if (property.IsDefined(s_dateOnlyAttributeType, false))
		    {
		        context.Add("DateOnly", true);
		    }

		    // if the property already had a value, use the more specialized type from it if there is one
		    if (propertyValue != null) {
		        // The runtime type of an existing value wins over the declared type, for example a
		        // subclass held in a base-typed property.
		        propertyType = propertyValue.GetType();
            }

		    // Exactly IEnumerable<T> is mapped to T[] so a concrete collection can be built; other
		    // generic interfaces such as IList<T> stay unchanged.
		    if (propertyType.IsInterface && propertyType.IsGenericType
                                         && typeof (System.Collections.IEnumerable).IsAssignableFrom(propertyType))
		    {
		        System.Type[] genericTypes = propertyType.GenericTypeArguments;
		        if (genericTypes != null && genericTypes.Length == 1)
		        {
		            System.Type makeType = typeof (System.Collections.Generic.IEnumerable<>).MakeGenericType(genericTypes);
		            if (makeType == propertyType)
		                propertyType = genericTypes[0].MakeArrayType();
		        }
		    }

			return propertyType;
		}

		void IObjectBuilder.SetProperty(Object parentObject, Object parentTypeInfoObject, string propertyName, Object propertyValue, Boolean isAppend)
		{
			SerializableTypeInfo parentTypeInfo = parentTypeInfoObject as SerializableTypeInfo;

			// SerializableTypeInfo uses FlattenHierarchy which works well in copying/sending; however, it can only
			// be used to receive from server/database where only public properties are allowed.
			PropertyInfo property = parentTypeInfo.GetProperty(propertyName, true);

			// Appending is allowed only for string properties; the chunk is concatenated onto the
			// current value, and a null current value concatenates as empty.
			if (isAppend)
			{
				if (property.PropertyType != typeof(String))
				{
					throw new EcfSerializerException(propertyName, property.PropertyType, null);
				}
				propertyValue = property.GetValue(parentObject, null) + (String)propertyValue;
			}

			property.SetValue(parentObject, propertyValue, null);
		}

		void IObjectBuilder.StartObjectDeserialization(Object objectToDeserialize, Object typeInfoObject)
		{
			SerializableTypeInfo typeInfo = typeInfoObject as SerializableTypeInfo;
			if (!typeInfo.IsDatabaseSerializable)
			{
				throw new InvalidOperationException(
					String.Format(Properties.Resources.ObjectSerializer_DeserializeNoDataContract,
					typeInfo.Type));
			}
		}

		void IObjectBuilder.ResetProperty(Object parentObject, Object parentTypeInfoObject, String propertyName)
		{
			SerializableTypeInfo parentTypeInfo = parentTypeInfoObject as SerializableTypeInfo;
			if (!parentTypeInfo.AllowReceiveFromDatabase(propertyName)) { return; }

			// SerializableTypeInfo uses FlattenHierarchy which works well in copying/sending; however, it can only
			// be used to receive from server/database where only public properties are allowed.
			PropertyInfo property = parentTypeInfo.GetProperty(propertyName);

			Object value = property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null;
			property.SetValue(parentObject, value, null);
		}

		void IObjectBuilder.EndObjectDeserialization(Object deserializedObject, Object typeInfoObject)
		{ }

		#endregion

		#endregion

		#region Private Fields

		/// <summary>
		/// Captured once per process; attaching a debugger later does not turn the check on.
		/// </summary>
		private static readonly Boolean s_isDebuggerAttached = Debugger.IsAttached;

        private static Type s_dateOnlyAttributeType = typeof(DateOnlyAttribute);

		#endregion
	}
}
