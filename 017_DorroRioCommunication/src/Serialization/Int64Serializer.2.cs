using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorroRio.Communication.Serialization
{
	/// <summary>
	/// Serializes Int64 values. Empty or null strings get deserialized into 0.
	/// </summary>
	internal sealed class Int64Serializer : IValueSerializer
	{
		#region Public Methods

		internal Int64Serializer()
		{ }

		/// <summary>
		/// Serializes a value into its values string representation.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public String SerializeValue(Object valueToSerialize, Dictionary<String, Object> contextValues)
		{
			if(valueToSerialize == null)
				return String.Empty;

			return valueToSerialize.ToString();
		}

		/// <summary>
		/// Deserializes a serialized string value into an actual value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void DeserializeValue(String serializedValue, Type valueType, Dictionary<String, Object> contextValues, ref Object value)
		{
			// handle empty strings
			if(String.IsNullOrEmpty(serializedValue))
			{
                // A non-nullable Int64 target cannot hold null, so an empty string becomes 0
                // there; any other target type (such as a nullable) gets null instead.
                if (valueType == typeof(Int64))
                {
                    value = 0L;
                }
                else
                {
                    value = null;
                }

				return;
			}

			try
			{
				// Convert.ToInt64 parses with the current culture; text outside the Int64 range
				// raises OverflowException, which is handled below.
				value = Convert.ToInt64(serializedValue);
			}
			catch(FormatException e)
			{
				// Bad formats are only forgiven when a suppression hook is installed and approves
				// this command, class, property and value; otherwise the error is wrapped and
				// rethrown.
				if (SerializerExtension.ShouldSuppressDeserializingException != null)
				{
					var serializedCommandName = SerializerExtension.CommandName(contextValues);
					var parentClass = SerializerExtension.ParentClassName(contextValues);
					var property = SerializerExtension.PropertyName(contextValues);

					if (SerializerExtension.ShouldSuppressDeserializingException(serializedCommandName, parentClass, property, serializedValue))
					{
                        // A suppressed format error falls back to the same default as empty input.
                        if (valueType == typeof(Int64))
                        {
                            value = 0L;
                        }
                        else
                        {
                            value = null;
                        }

						return;
					}
					throw new EcfSerializerException(serializedValue, typeof(Int64), e);
				}
				throw new EcfSerializerException(serializedValue, typeof(Int64), e);
			}
			catch (OverflowException ex)
			{
				// Overflow is never offered to the suppression hook; it is always wrapped and
				// rethrown.
				throw new EcfSerializerException(serializedValue, typeof(Int64), ex);
			}
		}

		/// <summary>
		/// The data type that the serializer can work with is just of 'Int64'; this should be considered in situations
		/// where a data type of 'object' is provided instead.
		/// </summary>
		public Boolean SupportsAssignableTypes
		{
			get { return false; }
		}

		#endregion
	}
}
