using System.Collections.Generic;
using System.Management.Automation;

namespace Epic.Release.Remoting
{
    /// <summary>The <see cref="RehydrationHelper"/> reads, called on the deserialized object itself.</summary>
    public static class PSObjectExtensions
    {
        public static T GetPropertyOrDefault<T>(this PSObject deserializedObject, string propertyName, T defaultValue = default) =>
            RehydrationHelper.GetPropertyOrDefault(deserializedObject, propertyName, defaultValue);

        public static IEnumerable<PSObject> EnumeratePSObject(this PSObject collection) => RehydrationHelper.EnumeratePSObject(collection);
    }
}
