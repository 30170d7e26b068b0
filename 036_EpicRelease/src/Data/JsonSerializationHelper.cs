using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Epic.Release.Data
{
	/// <summary>
	/// JSON text and UTF-8 JSON bytes to and from objects. A member declared as an interface or abstract class (or a
	/// collection of them) carries the type name of what it holds, so it reads back as the object that was written.
	/// </summary>
	public static class JsonSerializationHelper
	{
		private static readonly Encoding Utf8 = new UTF8Encoding(false);
		private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { ContractResolver = new TypeNamingContractResolver() };

		public static string ConvertToJson(this object value) => JsonConvert.SerializeObject(value, Settings);

		public static T ConvertFromJson<T>(string json) => JsonConvert.DeserializeObject<T>(json, Settings);

		public static object ConvertFromJson(string json, Type type) => JsonConvert.DeserializeObject(json, type, Settings);

		public static byte[] ConvertToJsonBinary(object value) => Utf8.GetBytes(ConvertToJson(value));

		public static T ConvertFromJsonBinary<T>(byte[] json) => ConvertFromJson<T>(Utf8.GetString(json));

		private class TypeNamingContractResolver : DefaultContractResolver
		{
			protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization) =>
				NameTypes(base.CreateProperty(member, memberSerialization));

			protected override JsonProperty CreatePropertyFromConstructorParameter(JsonProperty matchingMemberProperty, ParameterInfo parameterInfo) =>
				NameTypes(base.CreatePropertyFromConstructorParameter(matchingMemberProperty, parameterInfo));

			private static JsonProperty NameTypes(JsonProperty property)
			{
				Type type = property.PropertyType;
				if (type == typeof(string) || !typeof(IEnumerable).IsAssignableFrom(type))
				{
					property.TypeNameHandling = IsOpen(type) ? TypeNameHandling.Auto : property.TypeNameHandling;
					return property;
				}

				Type item = type.IsArray ? type.GetElementType()
					: new[] { type }.Concat(type.GetInterfaces()).Where(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>))
						.Select(t => t.GetGenericArguments()[0]).FirstOrDefault();
				property.ItemTypeNameHandling = item != null && IsOpen(item) ? TypeNameHandling.Auto : property.ItemTypeNameHandling;
				return property;
			}

			private static bool IsOpen(Type type) => type != null && (type.IsInterface || type.IsAbstract);
		}
	}
}
