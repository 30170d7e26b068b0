/*
 * Shared JSON helpers. Subclasses render themselves through Newtonsoft.Json with null members
 * dropped, and static helpers build and read arrays of JToken context values.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal abstract class JSONObjectBase
    {
        public override string ToString()
        {
            var serializerSettings = new JsonSerializerSettings()
            {
                NullValueHandling = NullValueHandling.Ignore
            };
            return JsonConvert.SerializeObject(this, Formatting.Indented, serializerSettings);
        }

        public string ToFormattedString()
        {
            return JToken.Parse(ToString()).ToString(Formatting.Indented);
        }

        public static T ReadContextElementAsObject<T>(JToken[] context, int index)
        {
            try
            {
                // Any failure yields default(T), for example null for classes or 0 for int.
                // Failures include an index past the end of the array, a null array, or a value
                // that cannot convert to T.
                return context[index].ToObject<T>();
            }
            catch
            {
                return default(T);
            }
        }

        public static JToken[] BuildContextFromObjects(params object[] list)
        {
            return Array.ConvertAll(list, obj => JToken.FromObject(obj));
        }

        public static JToken[] BuildContextFromJson(params string[] list)
        {
            // A malformed string throws from JToken.Parse, and nothing here catches it.
            return Array.ConvertAll(list, str => JToken.Parse(str));
        }
    }
}
