using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    ///<summary>
    ///Base class for JSON Objects that extends ToString() to automatically serialize to a JSON string using JSON.NET. This avoids the need for
    ///duplication of serialization code across all JSON models.
    ///</summary>
    public abstract class JSONObjectBase
    {
        public override string ToString()
        {
            // Nulls are left out of the JSON.
            var JSONSettings = new JsonSerializerSettings();
            JSONSettings.NullValueHandling = NullValueHandling.Ignore;
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented, JSONSettings);
        }

        public string ToFormattedString()
        {
            // Reparses the already indented output, so the result matches ToString apart from
            // parse normalisation.
            JToken obj = JToken.Parse(this.ToString());
            return obj.ToString(Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Any failure, including an index out of range or a failed conversion, yields default(T)
        /// rather than an exception.
        /// </summary>
        public static T ReadContextElementAsObject<T>(JToken[] context, int index)
        {
            try
            {
                return context[index].ToObject<T>();
            }
            catch
            {
                return default(T);
            }
        }

        public static JToken[] BuildContextFromObjects(params object[] list)
        {
            // A null entry throws, since FromObject needs an object.
            return Array.ConvertAll(list, obj => JToken.FromObject(obj));
        }

        public static JToken[] BuildContextFromJson(params string[] list)
        {
            return Array.ConvertAll(list, str => JToken.Parse(str));
        }
    }
}
