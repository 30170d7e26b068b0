using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorroRio.M;

namespace DorroRio.Communication.Serialization
{
	/// <summary>
	/// Serializes and deserializes MVals. Serializing uses the string representation of the MVal.
	/// </summary>
	internal sealed class MValSerializer : IValueSerializer
	{
		#region Public Methods

		internal MValSerializer()
		{ }

		/// <summary>
		/// Serializes a value into its values string representation.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public String SerializeValue(Object valueToSerialize, Dictionary<String, Object> contextValues)
		{
			// ToString may return null for some values, so null is folded into an empty string
			// rather than sent as null.
			String result = valueToSerialize != null ? valueToSerialize.ToString() : null;
			if (result == null)
				result = String.Empty;
			return result;
		}

		/// <summary>
		/// Deserializes a serialized string value into an actual value.
		/// </summary>
		/// <param name="serializedValue">The serialized representation of a value we're deserializing.</param>
		/// <param name="valueType">The type of value we're supposed to get back from the serializedValue.</param>
		/// <param name="contextValues">A dictionary of context values.</param>
		/// <param name="value">
		/// May not be null. Receives the deserialized value. If serializedValue is null, this remains untouched and
		/// the caller is expected to fill it in with some sort of default fallback.
		/// </param>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void DeserializeValue(String serializedValue, Type valueType,
			Dictionary<String, Object> contextValues, ref Object value)
		{
			// noop when serializedValue is null; caller should fill in property with some nominal default
			if (serializedValue == null) { return; }

			// Any non-null string, including an empty one, produces a new MVal; only null leaves
			// the incoming value untouched.
			value = new MVal(serializedValue);
		}

		/// <summary>
		/// The data type that the serializer can work with is just of 'MVal'; this should be considered in situations
		/// where a data type of 'object' is provided instead.
		/// </summary>
		public Boolean SupportsAssignableTypes
		{
			get { return false; }
		}

		#endregion
	}
}
