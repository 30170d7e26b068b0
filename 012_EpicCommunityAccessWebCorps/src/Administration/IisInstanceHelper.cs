using System;
using System.Management.Automation;
using System.Text.RegularExpressions;

namespace Epic.CommunityAccess.WebCorps.Administration
{
    /// <summary>
    /// Helper functions for the IisInstance class.
    /// </summary>
    public static class IisInstanceHelper
    {
        /// <summary>
        /// Determines whether [is valid instance] [the specified instance].
        /// </summary>
        /// <param name="instance">The instance.</param>
        /// <returns>True if all of the properties are valid.</returns>
        public static bool IsValidInstance(IIisInstance instance)
        {
            // Only site name, application name, component and environment name are checked. Id,
            // versions and the two flags are not, so a rehydrated Id of 0 passes.
            return (
               instance != null
               && !String.IsNullOrEmpty(instance.WebSiteName)
               && IsValidIisApplicationName(instance.IisApplicationName)
               && IsValidApplicationToInstall(instance.ApplicationToInstall)
               && !String.IsNullOrEmpty(instance.EnvironmentName));
        }

        /// <summary>
        /// Determines whether is a valid IIS application name.
        /// </summary>
        /// <param name="iisApplicationName">Name of the IIS application.</param>
        /// <returns>True if the name is valid.</returns>
        public static bool IsValidIisApplicationName(string iisApplicationName)
        {
            // Rejects any of ? ; : , @ & = + $ | * < > [ ] / " \ anywhere, and + needs at least
            // one character. Spaces are allowed. Example: "Web App" passes, "a/b" and "app." fail,
            // and a 65-character name fails on length.
            string pattern = @"^[^?;:,@&=+$|*<>\[\]/""\\]+$";
            Regex r = new Regex(pattern, RegexOptions.IgnoreCase);
            return !String.IsNullOrEmpty(iisApplicationName)
                && !iisApplicationName.EndsWith(".")
                && iisApplicationName.Length <= 64
                && r.IsMatch(iisApplicationName);
        }

        private static bool IsValidApplicationToInstall(EpicApplication applicationToInstall)
        {
            // Rejects numeric values with no declared member, such as (EpicApplication)999 from an
            // integer cast.
            return Enum.IsDefined(typeof(EpicApplication), applicationToInstall);
        }
    }
}
