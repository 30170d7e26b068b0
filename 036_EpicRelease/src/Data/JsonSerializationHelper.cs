using System;
using System.Text;
using Newtonsoft.Json;

namespace Epic.Release.Data
{
	/// <summary>
	/// JSON text and UTF-8 JSON bytes to and from objects.
	/// </summary>
	public static class JsonSerializationHelper
	{
		private static readonly Encoding Utf8 = new UTF8Encoding(false);

		public static string ConvertToJson(this object value) => JsonConvert.SerializeObject(value);

		public static T ConvertFromJson<T>(string json) => JsonConvert.DeserializeObject<T>(json);

		public static object ConvertFromJson(string json, Type type) => JsonConvert.DeserializeObject(json, type);

		public static byte[] ConvertToJsonBinary(object value) => Utf8.GetBytes(ConvertToJson(value));

		public static T ConvertFromJsonBinary<T>(byte[] json) => ConvertFromJson<T>(Utf8.GetString(json));
	}
}
