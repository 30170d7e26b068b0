/*
 * Reads and writes a named custom HTTP response header in applicationHost.config for one website
 * location, opening a fresh ServerManager on each call. IsCustomHeaderDefined and SetCustomHeader
 * build the same "site/dir" location path and share TryFindHeaderElement, which matches header
 * names case-insensitively. Setting a header updates the existing entry or adds a new one. The
 * same commit also changes two ASP settings for that location.
 */
using System;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    internal class CustomHeaderOperations
    {
        private const string HeaderSectionPath = "system.webServer/httpProtocol";
        private const string HeaderElementName = "customHeaders";
        private const string AspSectionPath = "system.webServer/asp";
        private const string LimitsElementName = "limits";

        public virtual bool IsCustomHeaderDefined(string websiteName, string virtualDirectory, string headerName, string headerValue)
        {
            // For example, site "Default Web Site" and directory "/app/" give "Default Web
            // Site/app", and an empty directory gives "Default Web Site/". virtualDirectory must
            // not be null because Trim is called on it.
            var locationPath = String.Format("{0}/{1}", websiteName, virtualDirectory.Trim('/'));

            using (var serverManager = new ServerManager())
            {
                ConfigurationElement header;
                if (TryFindHeaderElement(serverManager, locationPath, headerName, out header))
                {
                    var value = header.GetAttributeValue("value") as string;
                    // The value comparison is exact and case-sensitive, unlike the name match, so
                    // a value that differs only in casing reports false.
                    return value == headerValue;
                }
            }

            return false;
        }

        public virtual void SetCustomHeader(string websiteName, string virtualDirectory, string headerName, string headerValue)
        {
            var locationPath = String.Format("{0}/{1}", websiteName, virtualDirectory.Trim('/'));

            using (var serverManager = new ServerManager())
            {
                var config = serverManager.GetApplicationHostConfiguration();

                var collection = GetHeadersCollection(config, locationPath);
                ConfigurationElement header;
                if (TryFindHeaderElement(collection, headerName, out header))
                {
                    header.SetAttributeValue("value", headerValue);
                }
                else
                {
                    // New entries use an "add" element with name and value attributes, the shape
                    // that the lookup reads back.
                    var newHeader = collection.CreateElement("add");
                    newHeader.SetAttributeValue("name", headerName);
                    newHeader.SetAttributeValue("value", headerValue);
                    collection.Add(newHeader);
                }

                // These ASP changes are applied on every header update and are saved by the same
                // CommitChanges call.
                var sectionAsp = config.GetSection(AspSectionPath, locationPath);
                sectionAsp["enableParentPaths"] = false; // Disable relative parent path
                var limits = sectionAsp.GetChildElement(LimitsElementName);
                limits["processorThreadMax"] = 25;

                // Nothing is saved until this commit, so an exception earlier in the method leaves
                // the stored configuration unchanged.
                serverManager.CommitChanges();
            }
        }

        private ConfigurationElementCollection GetHeadersCollection(Configuration config, string locationPath)
        {
            var headerSection = config.GetSection(HeaderSectionPath, locationPath);
            var headerElement = headerSection.GetChildElement(HeaderElementName);
            return headerElement.GetCollection();
        }

        private bool TryFindHeaderElement(ServerManager serverManager, string locationPath, string headerName, out ConfigurationElement headerElement)
        {
            var config = serverManager.GetApplicationHostConfiguration();
            var headersCollection = GetHeadersCollection(config, locationPath);
            return TryFindHeaderElement(headersCollection, headerName, out headerElement);
        }

        private bool TryFindHeaderElement(ConfigurationElementCollection headersCollection, string headerName, out ConfigurationElement headerElement)
        {
            // Returns the first case-insensitive name match. Entries without a name attribute are
            // skipped, and when nothing matches, headerElement is null.
            headerElement = null;
            foreach (var element in headersCollection)
            {
                var name = element.GetAttributeValue("name") as string;
                if (name != null && name.Equals(headerName, StringComparison.OrdinalIgnoreCase))
                {
                    headerElement = element;
                    return true;
                }
            }

            return false;
        }
    }
}
