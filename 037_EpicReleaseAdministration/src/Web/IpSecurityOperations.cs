using System;

using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Not currently used as we abandoned the approach.
    /// </summary>
    public class IpSecurityOperations
    {
        private const string IPSecuritySectionName = "system.webServer/security/ipSecurity";
        private const string IPv4LocalhostAddress = "127.0.0.1";
        private const string IPv6LocalhostAddress = "::1";

        private const string AttrNameIPAddress = "ipAddress";
        private const string AttrNameAllowed = "allowed";

        /// <summary>
        /// Allows localhost and disables requests from the internet. This allows installations using updated zlib
        /// compression on the server to receive ping requests from the local machine.
        /// </summary>
        /// <param name="websiteName"></param>
        /// <param name="virtualDirectory"></param>
        /// <param name="path"></param>
        /// <param name="errorDetails"></param>
        /// <returns>True if successful, false with populated details in the event of failure.</returns>
        public bool TryRestrictAccessToLocalhost(string websiteName, string virtualDirectory, string path, out string errorDetails)
        {
            try
            {
                // For example, ("Default Web Site", "/app/", "api") gives "Default Web
                // Site/app/api". Trim strips slashes at both ends, so separators are not doubled.
                // A null virtualDirectory throws inside the try and comes back through
                // errorDetails.
                path = BuildPath(websiteName, virtualDirectory, path);

                using (ServerManager serverManager = new ServerManager())
                {
                    var ipSecuritySection = GetConfigSection(serverManager, path);

                    if (ipSecuritySection == null)
                    {
                        errorDetails = $"IP security section not found in applicationHost.config";
                        return false;
                    }

                    //Set allowUnlisted to false
                    ipSecuritySection.SetAttributeValue("allowUnlisted", false);

                    //Grab the configuration collection
                    var ipSecurityCollection = ipSecuritySection.GetCollection();

                    AllowLocalHostIpAddresses(ipSecurityCollection);

                    // allowUnlisted=false and the localhost entries take effect together only
                    // here. A failure before this point leaves the configuration unchanged.
                    serverManager.CommitChanges();
                }
            }
            catch (Exception exc)
            {
                errorDetails = exc.Message;
                return false;
            }

            // errorDetails is an empty string on success.
            errorDetails = String.Empty;
            return true;
        }

        private void AllowLocalHostIpAddresses(ConfigurationElementCollection ipSecurityCollection)
        {
            ConfigurationElement ipv4LocalhostEntry = null;
            ConfigurationElement ipv6LocalhostEntry = null;

            //Search for any entries
            foreach (var ipSecurityElement in ipSecurityCollection)
            {
                // Addresses are matched as exact strings. If duplicates exist, the last matching
                // entry is the one that gets updated.
                if (ipSecurityElement.GetAttribute(AttrNameIPAddress)?.Value.ToString() == IPv4LocalhostAddress)
                {
                    ipv4LocalhostEntry = ipSecurityElement;
                }
                else if (ipSecurityElement.GetAttribute(AttrNameIPAddress)?.Value.ToString() == IPv6LocalhostAddress)
                {
                    ipv6LocalhostEntry = ipSecurityElement;
                }
            }

            //Regardless of what the forced service setting is, we want to allow localhost requests
            SetIPAllowedState(ipSecurityCollection, IPv4LocalhostAddress, true, ipv4LocalhostEntry);
            SetIPAllowedState(ipSecurityCollection, IPv6LocalhostAddress, true, ipv6LocalhostEntry);
        }

        /// <summary>
        /// Existing entries are updated in place, so calling this repeatedly does not add another
        /// entry for the same address.
        /// </summary>
        private void SetIPAllowedState(ConfigurationElementCollection ipSecurityCollection, string ipAddress, bool isAllowed, ConfigurationElement element = null)
        {
            //Entry not found in the collection, create it and allow requests
            if (element == null)
            {
                element = ipSecurityCollection.CreateElement("add");
                element.SetAttributeValue(AttrNameIPAddress, ipAddress);
                element.SetAttributeValue(AttrNameAllowed, isAllowed);
                ipSecurityCollection.Add(element);
            }
            else
            {
                //The entry exists, make sure requests localhost are allowed
                element.SetAttributeValue(AttrNameIPAddress, ipAddress);
                element.SetAttributeValue(AttrNameAllowed, isAllowed);
            }
        }

        private string BuildPath(string websiteName, string virtualDirectory, string path)
        {
            // Example: ("site", "/vdir/", "") gives "site/vdir/".
            var trimmedVirtualDirectory = virtualDirectory.Trim('/');
            return trimmedVirtualDirectory.Length == 0
                ? $"{websiteName}/{path}"
                : $"{websiteName}/{trimmedVirtualDirectory}/{path}";
        }

        private ConfigurationSection GetConfigSection(ServerManager serverManager, string path)
        {
            var serverConfiguration = serverManager.GetApplicationHostConfiguration();

            return serverConfiguration.GetSection(IPSecuritySectionName, path);
        }
    }
}
