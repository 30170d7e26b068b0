using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Reflection;

namespace Epic.Release.Remoting
{
	/// <summary>
	/// Reads objects that came back through PowerShell remoting (deserialized property bags) and prepares objects
	/// for that trip.
	/// </summary>
	public static class RehydrationHelper
	{
		/// <summary>
		/// The named property converted to T, or defaultValue when the object, the property or its value is missing.
		/// A value that does not convert throws PSInvalidCastException.
		/// </summary>
		public static T GetPropertyOrDefault<T>(object deserializedObject, string propertyName, T defaultValue = default)
		{
			if (deserializedObject == null)
			{
				return defaultValue;
			}

			PSPropertyInfo property = PSObject.AsPSObject(deserializedObject).Properties[propertyName];
			object value = property?.Value;
			if (value == null)
			{
				return defaultValue;
			}

			if (value is PSObject wrapped && typeof(T) != typeof(PSObject) && typeof(T) != typeof(object))
			{
				value = wrapped.BaseObject;
			}

			return value is T typed ? typed : LanguagePrimitives.ConvertTo<T>(value);
		}

		/// <summary>
		/// The items of a deserialized collection, each as a PSObject; none for null.
		/// </summary>
		public static IEnumerable<PSObject> EnumeratePSObject(PSObject collection)
		{
			object baseObject = collection?.BaseObject;
			if (baseObject == null)
			{
				return Enumerable.Empty<PSObject>();
			}

			if (baseObject is IEnumerable items && !(baseObject is string))
			{
				return items.Cast<object>().Select(PSObject.AsPSObject).ToList();
			}

			return new[] { collection };
		}

		public static object PreserializeObject(object value, MaxSerializationDepth depth) => PreserializeObject(value, (int)depth);

		/// <summary>
		/// Copies the object into nested property bags down to the given depth; below it values are kept as text.
		/// Plain values (strings, numbers, enums, dates, GUIDs, versions) stay as they are; collections keep their
		/// items at the same depth.
		/// </summary>
		public static object PreserializeObject(this object value, int depth)
		{
			if (value == null || IsPlain(value.GetType()))
			{
				return value;
			}

			if (value is IEnumerable items && !(value is IDictionary))
			{
				return items.Cast<object>().Select(item => PreserializeObject(item, depth)).ToArray();
			}

			if (depth <= 0)
			{
				return value.ToString();
			}

			var bag = new PSObject();
			if (value is IDictionary dictionary)
			{
				foreach (DictionaryEntry entry in dictionary)
				{
					bag.Properties.Add(new PSNoteProperty(Convert.ToString(entry.Key), PreserializeObject(entry.Value, depth - 1)));
				}

				return bag;
			}

			foreach (PropertyInfo property in value.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
				.Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
			{
				bag.Properties.Add(new PSNoteProperty(property.Name, PreserializeObject(property.GetValue(value), depth - 1)));
			}

			return bag;
		}

		private static bool IsPlain(Type type)
		{
			return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime)
				|| type == typeof(DateTimeOffset) || type == typeof(TimeSpan) || type == typeof(Guid) || type == typeof(Version);
		}
	}
}
