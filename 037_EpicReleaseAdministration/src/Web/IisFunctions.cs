/*
 * Reads and changes IIS configuration through Microsoft.Web.Administration's ServerManager, with
 * helpers for the registry, certificate stores, PowerShell and NTFS access rules. Most public
 * methods open their own ServerManager, look up a site, application, pool or config section,
 * change it and commit before the manager is disposed. The WithoutCommit variants and the pool
 * extension method work on a caller's objects and leave committing to the caller. SSL state is
 * kept in the sslFlags attribute of the access section at a site/application location:
 * ModifySiteSecurity writes it, and VirtualPathRequiresSsl reads it. Pool identity names from
 * FindAppPoolUser feed GrantPermissionForDirectory's access rules, and the obsolete members only
 * forward to IisPathOperations, IisOperations and ApplicationPoolOperations.
 */
#region Namespace imports
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Management.Automation;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Microsoft.Web.Administration;
using Microsoft.Win32;
using Epic.Release.Data;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Versioning;
using static Epic.Release.IO.FileSystemOperations;
#endregion

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Static and non-nested, so it can hold the extension methods IsValidAppPoolName and
    /// SetEpicAppPoolDefaultSettings; it keeps no state between calls.
    /// </summary>
    public static class IisFunctions
    {
        /// <summary>
        /// Application keys in a site's Applications collection start with this separator, so
        /// callers prefix it to bare names, e.g. "api" becomes "/api".
        /// </summary>
        public const string IisPathSeparator = "/";
        public const string AnonymousUsername = "IUSR";
        /// <summary>
        /// These section paths are passed to GetSection together with a location path such as
        /// "SiteName/app", so they apply to one site or application rather than globally.
        /// </summary>
        internal const string WebServerSecurityAccessSectionName = "system.webServer/security/access";
        internal const string WebServerSecurityWindowsAuthenticationSectionName = "system.webServer/security/authentication/windowsAuthentication";
        internal const string WebServerSecurityAnonymousAuthenticationSectionName = "system.webServer/security/authentication/anonymousAuthentication";
        public const Int32 HttpDefaultPort = 80;
        public const Int32 HttpsDefaultPort = 443;
        /// <summary>
        /// OID of the server authentication enhanced key usage; GetSslCertificate accepts a
        /// certificate as a server certificate only when one of its EKU values equals this string
        /// exactly.
        /// </summary>
        private const string ServerAuthenticationOidValue = "1.3.6.1.5.5.7.3.1";
        public const string DefaultWebsiteName = "Default Web Site";
        public const string DefaultAppPoolName = "DefaultAppPool";
        /// <summary>
        /// Field set exposed for callers of SetDefaultIisLogFields; SetIisLogging does not use it
        /// and writes its own flag list instead.
        /// </summary>
        public const LogExtFileFlags DefaultIisLoggingFields = LogExtFileFlags.Date | LogExtFileFlags.Time | LogExtFileFlags.ClientIP | 
                                                               LogExtFileFlags.UserName | LogExtFileFlags.ServerIP | LogExtFileFlags.ServerPort | 
                                                               LogExtFileFlags.Method | LogExtFileFlags.UriStem | LogExtFileFlags.HttpStatus |
                                                               LogExtFileFlags.Win32Status | LogExtFileFlags.TimeTaken | LogExtFileFlags.UserAgent | 
                                                               LogExtFileFlags.Referer | LogExtFileFlags.HttpSubStatus;

        /// <summary>
        /// Scheme names are compared case-insensitively, so "HTTPS" gives 443 and "http" gives 80;
        /// any other scheme, or null, gives -1.
        /// </summary>
        public static Int32 GetDefaultPort(String protocol)
        {
            if (String.Equals(protocol, Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase))
            {
                return IisFunctions.HttpsDefaultPort;
            }
            if (String.Equals(protocol, Uri.UriSchemeHttp, StringComparison.OrdinalIgnoreCase))
            {
                return IisFunctions.HttpDefaultPort;
            }
            return -1;
        }

        /// <summary>
        /// Runs as an iterator, so the ServerManager is only created on the first MoveNext and is
        /// disposed when enumeration finishes or the enumerator is disposed. A missing site yields
        /// nothing, and pool names match case-insensitively, yielding paths such as "/" or "/shop".
        /// </summary>
        public static IEnumerable<String> GetApplicationsAssociatedWithPool(String siteName, String appPoolName)
        {
            using (var manager = new ServerManager())
            {
                var webSite = manager.Sites[siteName];
                if (webSite == null)
                {
                    yield break;
                }
                foreach (var app in webSite.Applications)
                {
                    if (app.ApplicationPoolName.Equals(appPoolName, StringComparison.OrdinalIgnoreCase))
                    {
                        yield return app.Path;
                    }
                }
            }
        }

        /// <summary>
        /// The application is looked up as "/" + application, so "shop" finds "/shop". A missing
        /// site, a missing application or one with no virtual directories gives an empty string,
        /// while a missing root "/" directory gives null through the ?. operator.
        /// </summary>
        public static String GetApplicationPath(String siteName, String application)
        {
            using (var manager = new ServerManager())
            {
                var webSite = manager.Sites[siteName];
                if (webSite == null)
                {
                    return String.Empty;
                }
                var webApplication = webSite.Applications[IisPathSeparator + application];
                if (webApplication == null || webApplication.VirtualDirectories.Count == 0)
                {
                    return String.Empty;
                }
                
                return webApplication.VirtualDirectories[IisPathSeparator]?.PhysicalPath;
            }
        }

        /// <summary>
        /// Obsolete forwarder: the call runs inside a using scope that attaches a
        /// RethrowErrorsObserver to a fresh IisPathOperations.
        /// </summary>
        [Obsolete("Use the method in IisPathOperations instead")]
        public static bool ChangeApplicationPhysicalPath(string website, string application, string physicalPath)
        {
            var iisPathOperations = new IisPathOperations();
            using (new RethrowErrorsObserver(iisPathOperations))
            {
                return iisPathOperations.ChangeApplicationPhysicalPath(website, application, physicalPath);
            }
        }

        /// <summary>
        /// Lazily walks every application of every site; the ServerManager stays open for as long
        /// as the caller keeps enumerating and is disposed at the end.
        /// </summary>
        public static IEnumerable<Application> GetIisApplications()
        {
            using (var manager = new ServerManager())
            {
                foreach (var webSite in manager.Sites)
                {
                    foreach (var app in webSite.Applications)
                    {
                        yield return app;
                    }
                }
            }
        }

        /// <summary>
        /// Drops the site names from GetSiteAndIisApplication and keeps only the matching
        /// applications.
        /// </summary>
        public static IEnumerable<Application> GetIisApplications(String physicalPath)
        {
            return GetSiteAndIisApplication(physicalPath).Select(t => t.Item2);
        }

        /// <summary>
        /// Both the requested path and each virtual directory's path pass through TrimSeparators
        /// before a case-insensitive compare. The break stops after the first matching directory,
        /// so an application yields once even if several of its directories share the path, while
        /// applications in different sites each yield their own tuple.
        /// </summary>
        public static IEnumerable<Tuple<String, Application>> GetSiteAndIisApplication(String physicalPath)
        {
            String fullPhysicalPath = TrimSeparators(physicalPath);
            
            using (var manager = new ServerManager())
            {
                foreach (var webSite in manager.Sites)
                {
                    foreach (var webApp in webSite.Applications)
                    {
                        foreach (var vDir in webApp.VirtualDirectories)
                        {
                            String vDirPhysicalPath = TrimSeparators(vDir.PhysicalPath);

                            if (String.Equals(fullPhysicalPath, vDirPhysicalPath, StringComparison.OrdinalIgnoreCase))
                            {
                                yield return Tuple.Create(webSite.Name, webApp);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the web.config path from the root application's root directory. A missing site
        /// gives an empty string, and any exception, such as a site without a "/" application, is
        /// swallowed and also gives an empty string.
        /// </summary>
        public static string GetWebConfigPathForSite(string siteName)
        {
            string webConfigPath = String.Empty;

            try
            {
                using (ServerManager serverManager = new ServerManager())
                {
                    Site webSite = serverManager.Sites[siteName];
                    if (webSite != null)
                    {
                        webConfigPath = CombinePath(webSite.Applications["/"].VirtualDirectories["/"].PhysicalPath, "web.config");
                    }
                }
            }
            catch
            {
            }
            return webConfigPath;
        }

        /// <summary>
        /// Gathers the distinct identities of the pools serving every application whose directory
        /// matches physicalPath. GetIisApplications opens its own ServerManager, so this one is
        /// only used to resolve pool names. The set uses the default case-sensitive comparer, and
        /// empty names are skipped.
        /// </summary>
        public static HashSet<String> FindAppPoolUsers(String physicalPath)
        {
            HashSet<String> users = new HashSet<String>();
            using (var serverManager = new ServerManager())
            {
                foreach (Application webApplication in GetIisApplications(physicalPath))
                {
                    String user = FindAppPoolUser(serverManager, webApplication);
                    if (!String.IsNullOrEmpty(user))
                    {
                        users.Add(user);
                    }
                }
            }
            return users;
        }
        
        /// <summary>
        /// applicationName is used as the key unchanged, so it must carry the leading slash, e.g.
        /// "/shop". A missing site or application returns null.
        /// </summary>
        public static string FindAppPoolUser(string websiteName, string applicationName)
        {
            using (var serverManager = new ServerManager())
            {
                var site = serverManager.Sites[websiteName];
                var application = site?.Applications[applicationName];

                if (application == null)
                {
                    return null;
                }

                return FindAppPoolUser(serverManager, application);
            }
        }

        /// <summary>
        /// Maps the pool's identity type to the account name used in access rules, e.g. a pool
        /// "Shop" running as ApplicationPoolIdentity gives "IIS AppPool\Shop". Identity types not
        /// listed fall back to the IIS_IUSRS group. The pool named by the application is expected
        /// to exist in serverManager.
        /// </summary>
        private static string FindAppPoolUser(ServerManager serverManager, Application webApplication)
        {
            var appPool = serverManager.ApplicationPools[webApplication.ApplicationPoolName];

            switch (appPool.ProcessModel.IdentityType)
            {
                case ProcessModelIdentityType.ApplicationPoolIdentity:
                    return $"IIS AppPool\\{appPool.Name}";
                case ProcessModelIdentityType.SpecificUser:
                    return appPool.ProcessModel.UserName;
                case ProcessModelIdentityType.LocalService:
                    return "NT AUTHORITY\\LocalService";
                case ProcessModelIdentityType.LocalSystem:
                    return ".\\LocalSystem";
                case ProcessModelIdentityType.NetworkService:
                    return "NT AUTHORITY\\NetworkService";
                default:
                    return "IIS_IUSRS";
            }
        }

        /// <summary>
        /// The application name is normalised by EnsureValidPathString before lookup. If the site,
        /// the application or the target pool is missing, false is returned before anything is
        /// changed or committed.
        /// </summary>
        public static Boolean ChangeApplicationPool(String siteName, String applicationName, String appPoolName)
        {
            using (var manager = new ServerManager())
            {
                var webSite = manager.Sites[siteName];

                var virtualPath = new IisPathOperations().EnsureValidPathString(applicationName);

                if (webSite == null || webSite.Applications[virtualPath] == null || manager.ApplicationPools[appPoolName] == null)
                {
                    return false;
                }
                webSite.Applications[virtualPath].ApplicationPoolName = appPoolName;
                manager.CommitChanges();
                return true;
            }
        }

        /// <summary>
        /// With overlapping rotation disallowed, a recycle stops the old worker process before it
        /// starts the new one. A missing pool returns false without committing.
        /// </summary>
        public static Boolean DisableApplicationPoolOverlappingRotation(String appPoolName)
        {
            using (var manager = new ServerManager())
            {
                var appPool = manager.ApplicationPools[appPoolName];
                if (appPool == null)
                {
                    return false;
                }
                appPool.Recycling.DisallowOverlappingRotation = true;
                manager.CommitChanges();
                return true;
            }
        }

        /// <summary>
        /// Unlike ChangeApplicationPool, the name is not normalised: "shop" is checked as "/shop",
        /// but "/shop" becomes "//shop" and will not match.
        /// </summary>
        public static Boolean ApplicationExist(String websiteName, String applicationName)
        {
            using (ServerManager manager = new ServerManager())
            {
                Site webSite = manager.Sites[websiteName];
                if (webSite == null)
                {
                    return false;
                }
                var virtualPath = IisPathSeparator + applicationName;
                if (webSite.Applications[virtualPath] == null)
                {
                    return false;
                }
                return true;
            }
        }


        /// <summary>
        /// Pairs two facts about an application: SslAllowed means the site has an https binding,
        /// and SslRequired means the Ssl bit is set in its access section. Note that the
        /// constructor takes allowed first and required second.
        /// </summary>
        public class ApplicationSecurity
        {
            public bool SslRequired { get; set; }
            public bool SslAllowed { get; set; }

            public ApplicationSecurity(bool allowed, bool required)
            {
                SslRequired = required;
                SslAllowed = allowed;
            }
        }

        /// <summary>
        /// Required is only read when the site has an https binding, so a site without one always
        /// reports (false, false). The location is siteName + applicationPath with no separator
        /// added, e.g. "Default Web Site" + "/shop" gives "Default Web Site/shop", so
        /// applicationPath needs its leading slash.
        /// </summary>
        public static ApplicationSecurity GetSiteSecurity(String siteName, String applicationPath)
        {
            using (var manager = new ServerManager())
            {
                var allowed = SiteAllowsSsl(manager.Sites[siteName]);
                var @required = false;
                if (allowed)
                {
                    @required = VirtualPathRequiresSsl(manager, String.Format(CultureInfo.InvariantCulture, "{0}{1}", siteName, applicationPath));
                }
                return new ApplicationSecurity(allowed, @required);
            }
        }
        
        public static Boolean SiteAllowsSsl(Site webSite)
        {
            return GetHttpsBinding(webSite) != null;
        }

        /// <summary>
        /// Returns the first binding whose protocol equals "https" ignoring case, or null when the
        /// site has none.
        /// </summary>
        public static Binding GetHttpsBinding(Site webSite)
        {
            foreach (Binding binding in webSite.Bindings)
            {
                if(StringComparer.OrdinalIgnoreCase.Equals(binding.Protocol, Uri.UriSchemeHttps))
                {
                    return binding;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Looks for a certificate in three steps: any LocalMachine Root certificate with a private
        /// key and the server EKU; then, in LocalMachine My, one that also has an Issuer of "CN="
        /// plus this machine's DNS host name; then a new one issued by New-SelfSignedCertificate
        /// into My. The binding string "*:443:" means every IP address, port 443 and no host
        /// header. The binding is only added to webSite, so the caller has to commit the owning
        /// ServerManager.
        /// </summary>
        public static void AddHttpsBinding(Site webSite)
        {
            // StoreName.ToString gives the store names "Root" and "My", which work both for
            // X509Store and inside the cert: provider path built below.
            string certStoreName = StoreName.Root.ToString();
            var certificate = IisFunctions.GetSslCertificate(certStoreName, StoreLocation.LocalMachine, false, true);
            if (certificate == null)
            { 
                certStoreName = StoreName.My.ToString();
                certificate = IisFunctions.GetSslCertificate(certStoreName, StoreLocation.LocalMachine, true, true);
                if (certificate == null)
                {
                    using (PowerShell shell = PowerShell.Create())
                    {
                        shell.AddCommand("New-SelfSignedCertificate")
                             .AddParameter("CertStoreLocation", "cert:\\localmachine\\" + certStoreName)
                             .AddParameter("DnsName", Dns.GetHostEntry(Environment.MachineName).HostName);
                        // Any record on the error stream is treated as a failure, even if the
                        // command also returned output.
                        Collection<PSObject> psObjects = shell.Invoke();
                        if (shell.Streams.Error.Count > 0)
                        {
                            throw new Exception(String.Format("No server SSL certificate was found, and Kuiper was unable to issue a self-signed server SSL certificate for temporary use. To resolve this issue, manually place a server SSL certificate in the Local Machine Personal or Root store, then re-run the Kuiper installer." , shell.Streams.Error[0].Exception.Message));
                        }
                        // The first output object is expected to wrap an X509Certificate2; if it
                        // does not, the as-cast leaves certificate null and the check below
                        // throws.
                        certificate = psObjects[0].BaseObject as X509Certificate2;
                    }
                }
            }
            if (certificate == null)
            {
                throw new InvalidOperationException("Failed to create HTTPS binding: a server SSL certificate is required.");
            }
            // The certificate store name goes with the hash so that IIS can find the certificate
            // in the store it was taken from.
            webSite.Bindings.Add("*:" + IisFunctions.HttpsDefaultPort.ToString() + ":", certificate.GetCertHash(), certStoreName);
        }

        /// <summary>
        /// Reads sslFlags at the given location in applicationHost and tests only the Ssl bit, e.g.
        /// a stored 40 (Ssl 8 + SslNegotiateCert 32) gives true. A null attribute or any exception,
        /// such as an unknown location, counts as not required.
        /// </summary>
        public static Boolean VirtualPathRequiresSsl(ServerManager serverManager, String fullVirtualPath)
        {
            try
            {
                Configuration config = serverManager.GetApplicationHostConfiguration();
                ConfigurationSection accessSection = config.GetSection(WebServerSecurityAccessSectionName, fullVirtualPath);
                var sslFlags = accessSection["sslFlags"];
                if (sslFlags == null)
                {
                    return false;
                }
                var flagOption = (SslFlagOption) sslFlags;
                return flagOption.HasFlag(SslFlagOption.Ssl);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sets a bit in authValues for each of the Windows and anonymous authentication sections
        /// whose override mode at this location is Allow, and returns true if any bit was set.
        /// authValues is cleared first so that the out value is assigned on every path, including
        /// the catch, which returns false.
        /// </summary>
        public static Boolean VirtualPathRequiresAuthenticationOverride(ServerManager serverManager, string fullVirtualPath, out AuthenticationValues authValues)
        {
            authValues = 0;
            try
            {
                Configuration config = serverManager.GetApplicationHostConfiguration();

                ConfigurationSection windowsSection = config.GetSection(WebServerSecurityWindowsAuthenticationSectionName, fullVirtualPath);
                if (windowsSection != null && windowsSection.OverrideMode == OverrideMode.Allow)
                {
                    authValues |= AuthenticationValues.Windows;
                }

                ConfigurationSection anonSection = config.GetSection(WebServerSecurityAnonymousAuthenticationSectionName, fullVirtualPath);
                if (anonSection != null && anonSection.OverrideMode == OverrideMode.Allow)
                {
                    authValues |= AuthenticationValues.Anonymous;
                }

                return authValues != 0;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// CommitChanges runs whether or not the flag was written; when ModifySiteSecurity returned
        /// false there is nothing pending to save.
        /// </summary>
        public static Boolean SetSiteSecurity(String siteName, String applicationPath)
        {
            bool returnValue = false;
            using (ServerManager serverManager = new ServerManager())
            {
                returnValue = SetSiteSecurityWithoutCommit(siteName, applicationPath, serverManager);
                serverManager.CommitChanges();
            }
            return returnValue;
        }

        /// <summary>
        /// Takes the caller's ServerManager so that several security changes can share a single
        /// CommitChanges.
        /// </summary>
        public static Boolean SetSiteSecurityWithoutCommit(String siteName, String applicationPath, ServerManager serverManager)
        {
            return ModifySiteSecurity(siteName, applicationPath, SslFlagOption.Ssl, serverManager);
        }

        /// <summary>
        /// Clears the SSL requirement and commits right away; use RemoveSiteSecurityWithoutCommit
        /// to batch the change with others.
        /// </summary>
        public static Boolean RemoveSiteSecurity(String siteName, String applicationPath)
        {
            bool returnValue = false;
            using (ServerManager serverManager = new ServerManager())
            {
                returnValue = RemoveSiteSecurityWithoutCommit(siteName, applicationPath, serverManager);
                serverManager.CommitChanges();
            }
            return returnValue;
        }

        public static Boolean RemoveSiteSecurityWithoutCommit(String siteName, String applicationPath, ServerManager serverManager)
        {
            return ModifySiteSecurity(siteName, applicationPath, SslFlagOption.None, serverManager);
        }
        
        /// <summary>
        /// Only adding a flag needs an https binding, so clearing with None works on any site. The
        /// location is site + "/" + application without outer slashes, e.g. ("Default Web Site",
        /// "/shop/") gives "Default Web Site/shop" and "/" gives "Default Web Site/". The flag's
        /// enum name, such as "Ssl", replaces the whole sslFlags value, so bits set before, such as
        /// SslNegotiateCert, are dropped. A missing site makes SiteAllowsSsl throw, which is caught
        /// and returns false.
        /// </summary>
        private static Boolean ModifySiteSecurity(String siteName, String applicationPath, SslFlagOption sslFlag, ServerManager serverManager)
        {
            try
            {
                if(sslFlag != SslFlagOption.None && !SiteAllowsSsl(serverManager.Sites[siteName]))
                {
                    return false;
                }
                var virtualPath = siteName + IisPathSeparator + applicationPath.Trim('/');
                Configuration config = serverManager.GetApplicationHostConfiguration();
                ConfigurationSection sslSection = config.GetSection(WebServerSecurityAccessSectionName, virtualPath);
                sslSection["sslFlags"] = sslFlag.ToString();
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Values match the IIS sslFlags bits, so a number read from configuration can be cast
        /// straight to this enum. This code only writes Ssl and None.
        /// </summary>
        [Flags]
        private enum SslFlagOption
        {
            None = 0,
            Ssl = 8, 
            SslNegotiateCert = 32, 
            SslRequireCert = 64, 
            Ssl128 = 256
        }

        /// <summary>
        /// Obsolete forwarder: IisOperations creates the section through adapters around config,
        /// then the section is read back from the same Configuration object, so the caller sees the
        /// created section.
        /// </summary>
        [Obsolete("Use the method in IisOperations instead")]
        public static ConfigurationSection EnsureSection(Configuration config, string sectionPath, string locationPath)
        {
            new IisOperations(() => new ServerManagerAdapter()).EnsureSection(new ConfigurationAdapter(config), sectionPath, locationPath);
            return config.GetSection(sectionPath, locationPath);
        }

        /// <summary>
        /// Obsolete forwarder to IisPathOperations.EnsureValidPathString, for callers that have not
        /// yet moved to it.
        /// </summary>
        [Obsolete("Use the method in IisPathOperations instead")]
        public static String EnsureValidPathString(String inputPath)
        {
            return new IisPathOperations().EnsureValidPathString(inputPath);
        }

        /// <summary>
        /// Reads the W3SVC MajorVersion and MinorVersion values, e.g. 10 and 0 give 10.0. A missing
        /// minor value becomes 0, while a missing key or major value gives null; the as-casts also
        /// give null for values that are not stored as DWORDs.
        /// </summary>
        private static Version GetIisVersion()
        {
            Version version = null;
            using (RegistryKey reg = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\services\W3SVC\Parameters"))
            {
                if (reg != null)
                {
                    int? majorVersion = reg.GetValue("MajorVersion") as int?;
                    int? minorVersion = reg.GetValue("MinorVersion") as int?;
                    if (majorVersion.HasValue)
                    {
                        version = new Version(majorVersion.Value, minorVersion ?? 0);
                    }
                }
            }
            return version;
        }

        /// <summary>
        /// Reads the iis_asp value from the optional component setup key. A missing key or value
        /// gives false, and a nonzero DWORD gives true.
        /// </summary>
        internal static bool TestClassicAsp()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Setup\Oc Manager\Subcomponents\"))
            {
                if (key != null)
                {
                    return Convert.ToBoolean(key.GetValue("iis_asp"), CultureInfo.InvariantCulture);
                }
            }
            return false;
        }

        /// <summary>
        /// Obsolete forwarder; a null sequence is passed on as a null array through the ?.
        /// operator.
        /// </summary>
        [Obsolete("Use the Start method in ApplicationPoolOperations")]
        public static ApplicationPoolOperationResults StartApplicationPools(IEnumerable<String> appPoolsToStart)
        {
            return new ApplicationPoolOperations().Start(appPoolsToStart?.ToArray());
        }

        /// <summary>
        /// Obsolete forwarder; like the Start wrapper, it passes a null sequence on as a null
        /// array, and it always sends false as Stop's second argument.
        /// </summary>
        [Obsolete("Use the Stop method in ApplicationPoolOperations")]
        public static ApplicationPoolOperationResults StopApplicationPools(IEnumerable<String> appPoolsToStop)
        {
            return new ApplicationPoolOperations().Stop(appPoolsToStop?.ToArray(), false);
        }

        /// <summary>
        /// A null or empty input counts as success. Each pool is removed and committed on its own,
        /// so earlier removals stay even if a later one throws, and a pool only counts as removed
        /// once a fresh lookup no longer finds it. Names that do not exist are skipped but still
        /// count against success: ["A","B"] with B missing gives ["A"] and false, and ["A","A"]
        /// also gives false. The input is enumerated several times, so it should give the same
        /// items on each pass.
        /// </summary>
        public static bool TryRemoveApplicationPools(IEnumerable<string> appPoolsToRemove, out IEnumerable<string> appPoolsRemoved)
        {
            var poolsRemoved = new List<string>();

            if (appPoolsToRemove == null || appPoolsToRemove.Count() == 0)
            {
                appPoolsRemoved = poolsRemoved;
                return true;
            }

            using (var serverManager = new ServerManager())
            {
                foreach(var appPoolToRemove in appPoolsToRemove)
                {
                    var appPool = serverManager.ApplicationPools[appPoolToRemove];
                    if (appPool == null) continue;
                    // Remove the application pool and commit the change
                    serverManager.ApplicationPools.Remove(appPool);
                    serverManager.CommitChanges();
                    // Confirm that the application pool was truly deleted
                    if (serverManager.ApplicationPools[appPoolToRemove] == null)
                    {
                        poolsRemoved.Add(appPoolToRemove);
                    }
                }
            }

            appPoolsRemoved = poolsRemoved;
            return poolsRemoved.Count == appPoolsToRemove.Count();
        }
        
        /// <summary>
        /// Arguments are checked before lookup, and a missing site throws ArgumentException. Only
        /// the first binding whose protocol is exactly "https" is examined; if it has no store name
        /// or hash, the result is empty.
        /// </summary>
        public static String[] GetSslDistinguishedNames(String siteName, ServerManager serverManager)
        {
            var distinguishedNames = new List<String>();

            if (serverManager == null)
            {
                throw new ArgumentNullException("serverManager");
            }
            if (String.IsNullOrEmpty(siteName))
            {
                throw new ArgumentNullException("siteName");
            }
            Site site = serverManager.Sites[siteName];
            if (site == null)
            {
                throw new ArgumentException(string.Format("Site {0} does not exist.", siteName));
            }

            foreach (Binding binding in site.Bindings)
            {
                if (binding.Protocol == Uri.UriSchemeHttps)
                {
                    if (String.IsNullOrEmpty(binding.CertificateStoreName)) break;
                    if (binding.CertificateHash == null) break;

                    // The binding's store is opened from LocalMachine, the location IIS uses for
                    // binding certificates, and certificates are matched byte for byte against the
                    // binding's hash.
                    var certificateStore = new X509Store(binding.CertificateStoreName, StoreLocation.LocalMachine);
                    certificateStore.Open(OpenFlags.ReadOnly);

                    foreach (X509Certificate2 cert in certificateStore.Certificates)
                    {
                        var hash = cert.GetCertHash();
                        if (hash.Length != binding.CertificateHash.Length) continue;
                        var goodHash = true;
                        for (var index = 0; index < hash.Length; index++)
                        {
                            if(hash[index] != binding.CertificateHash[index])
                            {
                                goodHash = false;
                                break;
                            }
                        }

                        if (!goodHash) continue;

                        // The subject is decoded with commas and no quotes and then split into
                        // RDNs, e.g. "CN=host1, O=Org" gives "CN=host1" and "O=Org". Only CN parts
                        // that split into exactly two pieces are kept, so a value containing '='
                        // is dropped, and one containing a comma is split apart.
                        var names = cert.SubjectName.Decode(X500DistinguishedNameFlags.DoNotUsePlusSign | X500DistinguishedNameFlags.DoNotUseQuotes | X500DistinguishedNameFlags.UseCommas).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                        foreach (var name in names)
                        {
                            var nameParts = name.Trim().Split(new[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                            if (nameParts[0].Equals("CN", StringComparison.OrdinalIgnoreCase) && nameParts.Length == 2)
                            {
                                distinguishedNames.Add(nameParts[1]);
                            }
                        }

                        // Stops after the first certificate whose hash matches; the outer break
                        // ends the search after that first https binding.
                        break;
                    }

                    break;
                }
            }
            return distinguishedNames.ToArray();
        }

        /// <summary>
        /// Both keys come from the same SecureRandom instance; each length is a MachineKeyLength
        /// value in bits.
        /// </summary>
        public static void GenerateMachineKeyValues(out String decryptionKeyValue, MachineKeyLength decryptionKeyLength, out String validationKeyValue, MachineKeyLength validationKeyLength)
        {
            IRandom random = new SecureRandom();
            decryptionKeyValue = GetRandomHexString(random, decryptionKeyLength);
            validationKeyValue = GetRandomHexString(random, validationKeyLength);
        }

        private static String GetRandomHexString(IRandom random, MachineKeyLength keyLength)
        {
            // divide by 8; ex: 256bit key length / 8bits per byte = 32bytes
            var bytes = random.Get((Int32) keyLength / 8);
            return Transform.ConvertBytesToHex(bytes);
        }

        /// <summary>
        /// Extension method: null, names over 64 characters, or names containing any of the
        /// characters in the pattern are rejected. An empty string passes, since it is neither too
        /// long nor matched by the pattern.
        /// </summary>
        public static Boolean IsValidAppPoolName(this String appPoolName)
        {
            const string regex = @"[\\/""\|<>:\*\?\]\[\+=;,@&]";
            const int maxAppPoolNameLength = 64;

            if (appPoolName == null || appPoolName.Length > maxAppPoolNameLength)
            {
                return false;
            }

            var reg = new Regex(regex);
            if (reg.IsMatch(appPoolName)) return false;
            return true;
        }

        /// <summary>
        /// Removes the same characters that IsValidAppPoolName rejects, e.g. "My App:Pool[1]"
        /// becomes "My AppPool1". The length is not shortened, so the result can still fail the
        /// 64-character check, and a null input throws.
        /// </summary>
        public static String SanitizeAppPoolName(String dirtyAppPoolName)
        {
            return dirtyAppPoolName.Replace("]", "")
               .Replace("[", "")
               .Replace("\\", "")
               .Replace("/", "")
               .Replace("\"", "")
               .Replace("|", "")
               .Replace("<", "")
               .Replace(">", "")
               .Replace(":", "")
               .Replace("*", "")
               .Replace("?", "")
               .Replace("+", "")
               .Replace("=", "")
               .Replace(";", "")
               .Replace(",", "")
               .Replace("@", "")
               .Replace("&", "");
        }

        /// <summary>
        /// Null or empty input is rejected before anything else is checked.
        /// </summary>
        public static Boolean IsValidHostname(String hostname, Boolean allowIPv4, Boolean allowIPv6)
        {
            if (string.IsNullOrEmpty(hostname))
            {
                return false;
            }

            // An IP Address is a valid hostname!
            if (IPAddress.TryParse(hostname, out var ip))
            {
                // IPAddress.TryParse also accepts short forms such as "1" or "10.1" as IPv4, so
                // with allowIPv4 false such names are refused even though they would match the
                // label pattern below.
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return allowIPv4;
                }
                if (ip.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    return allowIPv6;
                }
            }

            // Dot-separated labels of letters, digits and underscores, with hyphens only inside a
            // label, e.g. "web-01.corp" passes while "-web" and "web." fail. The pattern sets no
            // limit on label or total length.
            string pattern = @"^(([A-Z0-9_]|[A-Z0-9_][A-Z0-9-_]*[A-Z0-9_])\.)*([A-Z0-9_]|[A-Z0-9_][A-Z0-9-_]*[A-Z0-9_])$";

            if(Regex.IsMatch(hostname, pattern, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts one or more characters and rejects control characters and the listed reserved
        /// ones, so "Default Web Site" passes and an empty name fails. A null name makes
        /// Regex.IsMatch throw ArgumentNullException.
        /// </summary>
        public static Boolean IsValidWebsiteName(String websiteName)
        {
            return Regex.IsMatch(websiteName, @"^[^\u0000-\u001F\u007F-\u009F\\/\?;:@&=\+\$,\|""<>]+$");
        }

        /// <summary>
        /// With selfSignedOnly, the Issuer must equal "CN=" plus this machine's DNS host name
        /// exactly. With serverCertsOnly, the certificate needs a private key and the server
        /// authentication EKU; otherwise the first certificate left after the filters is returned.
        /// Any exception, such as a DNS lookup or store open failing, gives null.
        /// </summary>
        public static X509Certificate2 GetSslCertificate(string storeName, StoreLocation storeLocation, Boolean selfSignedOnly, Boolean serverCertsOnly)
        {
            try
            {
                var certificateStore = new X509Store(storeName, storeLocation);
                var machineHostname = selfSignedOnly ? Dns.GetHostEntry(Environment.MachineName).HostName : String.Empty;
                var issuerToFind = selfSignedOnly ? "CN=" + machineHostname : String.Empty;
                
                certificateStore.Open(OpenFlags.ReadOnly);

                foreach (X509Certificate2 certificate in certificateStore.Certificates)
                {
                    if (serverCertsOnly && !certificate.HasPrivateKey) continue;
                    if (selfSignedOnly)
                    {
                        if (certificate.Issuer != issuerToFind) continue;
                    }

                    // If we don't care if it's a server certificate, use the first certificate we found
                    if (!serverCertsOnly)
                    {
                        return certificate;
                    }

                    // Only enhanced key usage extensions are inspected; a certificate without one
                    // is never returned when server certificates are required.
                    if (certificate.Extensions == null) continue;
                    foreach (X509Extension extension in certificate.Extensions)
                    {
                        X509EnhancedKeyUsageExtension enhancedKeyUsage = extension as X509EnhancedKeyUsageExtension;
                        if (enhancedKeyUsage == null || enhancedKeyUsage.EnhancedKeyUsages == null) continue;

                        foreach (var usage in enhancedKeyUsage.EnhancedKeyUsages)
                        {
                            if (usage.Value == ServerAuthenticationOidValue)
                            {
                                // The certificate is valid and is suitable for server use
                                return certificate;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Requests a recycle, then checks the pool state up to five times, one second apart, so it
        /// returns true as soon as the pool reports Started and false after about five seconds. Any
        /// exception, including one from a missing pool, also gives false.
        /// </summary>
        public static Boolean RecycleAppPool(String appPoolName)
        {
            try
            {
                const Int32 maxAttempts = 5;
                const Int32 delayPerAttempt = 1000; // In msec

                using (var serverManager = new ServerManager())
                {
                    var appPool = serverManager.ApplicationPools[appPoolName];

                    appPool.Recycle();
                    for (var index = 0; index < maxAttempts; index++)
                    {
                        Thread.Sleep(delayPerAttempt);

                        // Verify that recycling worked
                        if (appPool.State == ObjectState.Started)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Only local paths are handled: a missing directory is created as a side effect before its
        /// ACL is read. Any other path gives null.
        /// </summary>
        public static DirectorySecurity GetDirectorySecurity(String directory)
        {
            if (IsPathLocal(directory))
            {
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                return Directory.GetAccessControl(directory);
            }
            return null;
        }
        
        /// <summary>
        /// Returns false if reading the ACL throws or the path is not local. Each user except
        /// ".\LocalSystem" gets an Allow rule that is inherited by subfolders and files, and any
        /// matching Deny rule is removed. Errors from writing the ACL are not caught and reach the
        /// caller.
        /// </summary>
        public static Boolean GrantPermissionForDirectory(HashSet<String> iisAppPoolUsers, String physicalPath, FileSystemRights permission)
        {
            #region Configure application pool permission

            DirectorySecurity directorySecurity;
            try
            {
                // Get access control information for the directory
                directorySecurity = IisFunctions.GetDirectorySecurity(physicalPath);
            }
            catch (Exception)
            {
                return false;
            }

            if (directorySecurity != null)
            {
                HashSet<String> usersUnder_IIS_CLIENTS = new HashSet<String>();
                foreach (string user in iisAppPoolUsers)
                {
                    if (user != @".\LocalSystem")
                    {
                        usersUnder_IIS_CLIENTS.Add(user);

                        directorySecurity.AddAccessRule(new FileSystemAccessRule(user, permission,
                                                                                 InheritanceFlags.ContainerInherit |
                                                                                 InheritanceFlags.ObjectInherit,
                                                                                 PropagationFlags.None,
                                                                                 AccessControlType.Allow));

                        directorySecurity.RemoveAccessRule(new FileSystemAccessRule(user, permission,
                                                                                    InheritanceFlags.ContainerInherit |
                                                                                    InheritanceFlags.ObjectInherit,
                                                                                    PropagationFlags.None,
                                                                                    AccessControlType.Deny));
                    }
                }

                // Set the new access settings.
                Directory.SetAccessControl(physicalPath, directorySecurity);

                return true;
            }
            return false;

            #endregion
        }

        /// <summary>
        /// A missing file or empty user gives false. Reading the ACL is outside the try, so errors
        /// there propagate, while failures while adding or saving the rule give false. The rule has
        /// no inheritance flags and applies to the file alone.
        /// </summary>
        public static Boolean SetNtfsPermissionForFile(String filePath, String user, FileSystemRights accessRight, AccessControlType controlType)
        {
            if (!File.Exists(filePath) || String.IsNullOrEmpty(user))
            {
                return false;
            }

            var fileInfo = new FileInfo(filePath);
            var fileSecurity = fileInfo.GetAccessControl();

            try
            {
                fileSecurity.AddAccessRule(new FileSystemAccessRule(user, accessRight, controlType));
                fileInfo.SetAccessControl(fileSecurity);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the default document section for the site and virtual directory. A missing
        /// section, a disabled section or any exception gives false; otherwise the file names are
        /// matched ignoring case.
        /// </summary>
        public static bool IsDefaultDocumentDefined(string websiteName, string virtualDirectory, string defaultFilename)
        {
            using (var serverManager = new ServerManager())
            {
                var configuration = serverManager.GetWebConfiguration(websiteName, virtualDirectory);

                try
                {
                    var defaultDocProps = configuration?.GetSection("system.webServer/defaultDocument");
                    if (defaultDocProps == null || !(bool)defaultDocProps["enabled"])
                    {
                        return false;
                    }

                    ConfigurationElementCollection files = defaultDocProps.GetCollection("files");
                    return files.Any(configElement => string.Equals((string)configElement["value"], defaultFilename,
                        StringComparison.InvariantCultureIgnoreCase));
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// If the file is already listed, the method returns before CommitChanges, so nothing is
        /// written. Otherwise the list at this level is cleared and the file becomes its only
        /// entry, e.g. [index.htm, default.aspx] with "app.html" becomes [app.html].
        /// </summary>
        public static void SetDefaultDocument(string webSiteName, string virtualDirectory, string defaultFileName)
        {
            using (ServerManager serverManager = new ServerManager())
            {
                // Get the configuration object for the configuration file to be changed
                Configuration configForUpdate = serverManager.GetWebConfiguration(webSiteName, virtualDirectory);
                ConfigurationSection defaultDocumentSection = configForUpdate.GetSection("system.webServer/defaultDocument");
                defaultDocumentSection["enabled"] = true;
                ConfigurationElementCollection filesCollection = defaultDocumentSection.GetCollection("files");

                if (filesCollection.Any(configElement => string.Equals((string)configElement["value"], defaultFileName, StringComparison.InvariantCultureIgnoreCase)))
                {
                    return;
                }
                filesCollection.Clear();
                ConfigurationElement fileElement = filesCollection.CreateElement("add");
                fileElement["value"] = defaultFileName;
                filesCollection.AddAt(0, fileElement);

                serverManager.CommitChanges();
            }
        }


        /// <summary>
        /// Returns the log field flags from the server-wide site defaults, not from any one site.
        /// </summary>
        public static LogExtFileFlags GetDefaultIisLogFields()
        {
            using (var serverManager = new ServerManager())
            {
                return serverManager.SiteDefaults.LogFile.LogExtFileFlags;
            }
        }

        /// <summary>
        /// Writes the server-wide site default flags and commits; sites that set their own
        /// logExtFileFlags keep them.
        /// </summary>
        public static void SetDefaultIisLogFields(LogExtFileFlags flags)
        {
            using (var serverManager = new ServerManager())
            {
                serverManager.SiteDefaults.LogFile.LogExtFileFlags = flags;
                serverManager.CommitChanges();
            }
        }

        /// <summary>
        /// Finds the site in the applicationHost sites section by case-insensitive name, sets W3C
        /// logging with local-time rollover and a fixed field list, and commits only for that site.
        /// If no site matches, nothing is committed.
        /// </summary>
        public static void SetIisLogging(string webSiteName)
        {
            using (var serverManager = new ServerManager())
            {
                // we have to use ApplicationHost for this. We cannot change this setting in Web.Config
                var appHostConfig = serverManager.GetApplicationHostConfiguration();
                var sitesSection = IisFunctions.EnsureSection(appHostConfig, "system.applicationHost/sites", null);
                var sitesCollection = sitesSection.GetCollection();
                foreach (var webSite in sitesCollection)
                {
                    if (!string.Equals(webSiteName, webSite.GetAttributeValue("name").ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    var logFile = webSite.GetChildElement("logFile");

                    logFile["logFormat"] = "W3C";
                    logFile["enabled"] = true;
                    logFile["localTimeRollover"] = true;
                    logFile["logExtFileFlags"] = "Date, Time, ClientIP, UserName, ServerIP, ServerPort, Method, UriStem, HttpStatus, Win32Status, BytesSent, BytesRecv, TimeTaken, UserAgent, Cookie, HttpSubStatus";
                    serverManager.CommitChanges();
                    return;
                }
            }
        }

        /// <summary>
        /// Works on the rewrite allowedServerVariables section at the site's location in
        /// applicationHost. Each name that is not already present (compared ignoring case) is
        /// added, and one commit at the end saves all additions, even when none were needed.
        /// </summary>
        public static void SetAllowedServerVariables(string webSiteName, string[] serverVariables)
        {
            using (var serverManager = new ServerManager())
            {
                // we have to use ApplicationHost for this. We cannot change this setting in Web.Config
                var appHostConfig = serverManager.GetApplicationHostConfiguration();
                var allowedServerVariableSection = IisFunctions.EnsureSection(appHostConfig, "system.webServer/rewrite/allowedServerVariables", webSiteName);
                var allowedServerVariablesCollection = allowedServerVariableSection.GetCollection();
                foreach (var allowedServerVariable in serverVariables)
                {
                    //Check if Server variable exists alredy
                    var exists = false;
                    foreach (var host in allowedServerVariablesCollection)
                    {
                        if (string.Equals(allowedServerVariable, host.GetAttributeValue("name").ToString(), StringComparison.OrdinalIgnoreCase))
                        {
                            exists = true;
                            break;
                        }
                    }
                    if (exists)
                    {
                        continue;
                    }
                    var allowedServerVariableElement = allowedServerVariablesCollection.CreateElement("add");
                    allowedServerVariableElement.Attributes["name"].Value = allowedServerVariable;
                    allowedServerVariablesCollection.Add(allowedServerVariableElement);
                }

                serverManager.CommitChanges();
            }
        }

        /// <summary>
        /// Extension method that changes the pool in memory only; the ServerManager that owns it
        /// must commit. The settings: start automatically, kill the worker when the CPU limit is
        /// hit, integrated pipeline with CLR v4.0, an idle timeout of zero so the pool is never
        /// shut down for being idle, a single worker process, and startMode set through the raw
        /// attribute to AlwaysRunning.
        /// </summary>
        public static void SetEpicAppPoolDefaultSettings(this ApplicationPool applicationPool)
        {
            if (applicationPool == null)
                throw new ArgumentNullException("applicationPool");

            applicationPool.AutoStart = true;
            applicationPool.Cpu.Action = ProcessorAction.KillW3wp;
            applicationPool.ManagedPipelineMode = ManagedPipelineMode.Integrated;
            applicationPool.ManagedRuntimeVersion = "v4.0";
            applicationPool.ProcessModel.IdleTimeout = new TimeSpan(0L);
            applicationPool.ProcessModel.MaxProcesses = 1;
            applicationPool["startMode"] = "AlwaysRunning";
        }
    }
}
