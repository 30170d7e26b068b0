using System;
using System.Collections.Generic;

namespace DorroRio.Communication.Serialization {
    /// <summary>
    /// Contains instant/time serialization related utilities
    /// </summary>
    internal class InstantEcfUtils {
        /// <summary>
        /// The context key to pass in to supress serializing, used for instance type not supported on the database
        /// </summary>
        internal static readonly string InstantTypesNotSupportedContextKey = "InstantTypesNotSupported";

        /// <summary>
        /// Indicates if serialization of the Epic instant and time types is supported
        /// </summary>
        /// <param name="context">The context values.</param>
        /// <returns>True if ECF serialization of the Epic instant and time types is supported, otherwise false</returns>
        internal static bool SupportsECFSerialization(Dictionary<string, object> context) {
            // check if supressed by context
            if (context != null) {
                object instantTypesNotSupported;
                // A missing key means the instant types are supported. A value that is not a bool
                // throws InvalidCastException, and a null value throws NullReferenceException.
                if (context.TryGetValue(InstantTypesNotSupportedContextKey, out instantTypesNotSupported)) {
                    if ((bool)instantTypesNotSupported) {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Is the type a instant type
        /// </summary>
        /// <param name="type">Type to check</param>
        /// <returns>True if it is a insatnt type</returns>
        internal static bool IsInstantType(Type type) {
            // Both subtypes and the interface itself count as instant types.
            return typeof(IInstantTypeBase).IsAssignableFrom(type);
        }
    }
}
