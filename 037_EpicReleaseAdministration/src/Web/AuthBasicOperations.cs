/*
 * Reads and sets IIS authentication for a location in applicationHost configuration, so that a
 * path uses basic authentication with anonymous access turned off. Both methods build a
 * site-relative location string, open a new ServerManager, and fetch the basic and anonymous
 * authentication sections for that location.
 */
using System;
using Epic.Release.Extensions;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    internal class AuthBasicOperations
    {
        private const string BasicAuthSectionName = "system.webServer/security/authentication/basicAuthentication";
        private const string AnonymousAuthSectionName = "system.webServer/security/authentication/anonymousAuthentication";

        public virtual bool IsBasicAuthPath(string websiteName, string virtualDirectory, string path)
        {
            path = BuildPath(websiteName, virtualDirectory, path);

            using (ServerManager serverManager = new ServerManager())
            {
                GetConfigSections(serverManager, path, out ConfigurationSection sectionBasic, out ConfigurationSection sectionAnonymous);

                // True only when basic authentication is enabled and anonymous authentication is
                // disabled at that location.
                return (bool)sectionBasic["enabled"] && !(bool)sectionAnonymous["enabled"];
            }
        }

        public virtual void RequireBasicAuthForPath(string websiteName, string virtualDirectory, string path)
        {
            path = BuildPath(websiteName, virtualDirectory, path);

            using (ServerManager serverManager = new ServerManager())
            {
                GetConfigSections(serverManager, path, out ConfigurationSection sectionBasic, out ConfigurationSection sectionAnonymous);

                sectionBasic["enabled"] = true;
                sectionAnonymous["enabled"] = false;
                // Both values are saved in a single commit.
                serverManager.CommitChanges();
            }
        }

        private string BuildPath(string websiteName, string virtualDirectory, string path)
        {
            // Slashes around the virtual directory are trimmed. For example, site "Web", directory
            // "/app/" and path "login" give "Web/app/login", and directory "/" gives "Web/login".
            string trimmedDirectory = virtualDirectory.Trim('/');
            return websiteName + "/" + (trimmedDirectory.Length == 0 ? "" : trimmedDirectory + "/") + path;
        }

        private void GetConfigSections(ServerManager serverManager, string path, out ConfigurationSection basicAuth, out ConfigurationSection anonymous)
        {
            Configuration config = serverManager.GetApplicationHostConfiguration();
            basicAuth = config.GetSection(BasicAuthSectionName, path);
            anonymous = config.GetSection(AnonymousAuthSectionName, path);
        }
    }
}
