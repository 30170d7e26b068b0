using System.Management.Automation;

namespace Epic.Release.Remoting
{
    public static class PSObjectExtensions
    {
        /// <summary>The named property as T, or the default when absent (RehydrationHelper.GetPropertyOrDefault).</summary>
        public static T GetPropertyOrDefault<T>(this PSObject deserializedObject, string propertyName, T defaultValue = default)
        {
            return RehydrationHelper.GetPropertyOrDefault(deserializedObject, propertyName, defaultValue);
        }
    }
}
