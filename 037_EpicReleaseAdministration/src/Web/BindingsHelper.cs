/*
 * Extension checks that tell whether a binding listens on any host name or on any IPv4 address.
 */
using System;
using System.Net;

namespace Epic.Release.Administration.Web
{
    internal static class BindingsHelper
    {
        public const string WildcardCharacter = @"*";

        public static bool HasWildcardHost(this IBindingInfo bindingInfo)
        {
            if (bindingInfo == null)
            {
                throw new ArgumentNullException("bindingInfo");
            }

            // A null or empty host counts as a wildcard just like "*", so DefaultBindingInfo,
            // whose Hostname is empty, always matches.
            return string.IsNullOrEmpty(bindingInfo.Hostname) ||
                   string.Equals(bindingInfo.Hostname, WildcardCharacter, StringComparison.OrdinalIgnoreCase);
        }

        public static bool HasWildcardIP(this IBindingInfo bindingInfo)
        {
            if (bindingInfo == null)
            {
                throw new ArgumentNullException("bindingInfo");
            }

            return Equals(bindingInfo.EndPoint.Address, IPAddress.Any);
        }
    }
}
