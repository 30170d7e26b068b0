/*
 * Deserializes a JSON string into an object of the requested type.
 */
using System;

namespace Epic.Release.Validation.Web
{
    internal interface IJsonSerializer
    {
        T Deserialize<T>(String json);
    }
}
