using System.Collections.Generic;
using System.ComponentModel;

namespace DorroRio.Communication.Serialization
{
    /// <summary>
    /// Handles synchronization of serialized values. Values and object builders
    /// enter this service in a serialized form, are exchanged as serialized
    /// data, and unpack at the remote end of the connection.
    /// 
    /// Register serializers either at class initialization or at inbound/outbound
    /// event handling.
    /// </summary>
    public static class SerializerExtension
    {
        /// <summary>
        /// Serializers read these context keys to tell the suppression callback which command,
        /// class and property failed.
        /// </summary>
        internal const string CommandNameContextKey = "CommandName";
        internal const string ParentClassNameContextKey = "ParentClassName";
        internal const string PropertyNameContextKey = "PropertyName";

        /// <summary>
        /// Callback to determine if a malformed value should throw an exception or be serialized as null or 0.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ShouldSuppressDeserializingExceptionCallback ShouldSuppressDeserializingException { get; set; }

        internal static string CommandName(this Dictionary<string, object> contextValues)
        {
            return GetContextValue(CommandNameContextKey, contextValues);
        }

        internal static string ParentClassName(this Dictionary<string, object> contextValues)
        {
            return GetContextValue(ParentClassNameContextKey, contextValues);
        }

        internal static string PropertyName(this Dictionary<string, object> contextValues)
        {
            return GetContextValue(PropertyNameContextKey, contextValues);
        }

        /// <summary>
        /// A missing dictionary or missing key yields an empty string. A stored value must be a
        /// string or null, and any other type throws InvalidCastException at the cast.
        /// </summary>
        private static string GetContextValue(string contextKey, Dictionary<string, object> contextValues)
        {
            if (contextValues == null)
            {
                return "";
            }
            if (contextValues.TryGetValue(contextKey, out var contextValue))
            {
                return (string) contextValue;
            }
            return "";
        }

        /// <summary>
        /// Delegate to determine if a value that failed to deserialize should be suppressed (return true) or throw an exception (return false)
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public delegate bool ShouldSuppressDeserializingExceptionCallback(string commandName, string parentClassName, string propertyName, string rawValue);
    }
}
