/*
 * Deserializes a JSON string into the requested type using a new JavaScriptSerializer for each
 * call. A null string throws ArgumentNullException before any serializer is created.
 */
using System.Web.Script.Serialization;
using System;

namespace Epic.Release.Validation.Web
{
    internal class JavaScriptSerializerAdapter : IJsonSerializer
    {
        public T Deserialize<T>(string json)
        {
            if (json == null)
            {
                throw new ArgumentNullException("json");
            }

            var serializer = new JavaScriptSerializer();
            return serializer.Deserialize<T>(json);
        }
    }
}
