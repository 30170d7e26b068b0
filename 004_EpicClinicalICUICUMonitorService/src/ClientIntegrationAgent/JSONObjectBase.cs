/*
 * Serializes derived objects to indented JSON with null properties omitted. It also builds
 * "context" arrays of JTokens from plain objects or JSON strings, and reads an element back by
 * index as a typed value, giving the type's default when that fails.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent
{
    public abstract class JSONObjectBase
    {
        public override string ToString()
        {
            JsonSerializerSettings settings = new JsonSerializerSettings();
            // Null-valued properties are left out, so a derived object with unset fields produces
            // shorter JSON rather than "name": null entries.
            settings.NullValueHandling = NullValueHandling.Ignore;
            return JsonConvert.SerializeObject(this, Formatting.Indented, settings);
        }

        public string ToFormattedString()
        {
            // Re-parses the ToString output and indents it again, so the layout matches what
            // ToString already produced.
            return (JToken.Parse(this.ToString()).ToString(Formatting.Indented));
        }

        public static T ReadContextElementAsObject<T>(JToken[] context, int index)
        {
            try
            {
                // Any failure returns default(T) instead of throwing: a null array, an
                // out-of-range index, or an element that cannot convert to T. Callers therefore
                // cannot tell a failure from a stored default such as null or 0.
                return context[index].ToObject<T>();
            }
            catch
            {
                return default(T);
            }
        }

        public static JToken[] BuildContextFromObjects(params object[] list)
        {
            return Array.ConvertAll<object, JToken>(
                list,
                delegate (object obj) { return JToken.FromObject(obj); }
            );
        }

        public static JToken[] BuildContextFromJson(params string[] list)
        {
            // A malformed string makes JToken.Parse throw, so no partial array is returned.
            return Array.ConvertAll<string, JToken>(
                list,
                delegate (string str) { return JToken.Parse(str); }
            );
        }
    }
}
