/*
 * Shared helpers for HI checks: fixed attribute ID tables, a status-flag test, URL building for
 * the HICheckService endpoint and matching WCF bindings, and discovery of types by reflection.
 * GetTypesFromDLLs asks GetDLLFilesFromPath for the DLLs whose names contain Epic, first in the
 * entry assembly's folder and then in an optional extra folder. It loads each file and collects
 * the types assignable to a target type, skipping any file that fails to load. The binding helpers
 * are extension methods on Uri, and their security follows the URI scheme.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Linq;
using System.ServiceModel;
using System.Globalization;
using System.Configuration;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    public static class HICheckCommon
    {
        /// <summary>
        /// HiCheck attribute ids that have only a string attribute value, no additional information attribute value
        /// </summary>
        public static readonly int[] hiStatusAttrIDs = new[]
            {
                10100, 
                10200, 
                10300,
                10400,
                10500,
                10600,
                30100
            };

        /// <summary>
        /// HiCheck attribute ids that have an additional information attribute value
        /// </summary>
        public static readonly int[] hiAddlInfoAttrIDs = new[]
            {
                10101, 
                10201, 
                10301,
                10401,
                10501,
                10601,
                30101
            };

        /// <summary>
        /// Holds no value until some caller assigns one, so it reads null before then.
        /// </summary>
        public static int[] HiDiagnosticAttrs
        {
            get;
            set;
        }

        public static bool CanRunWithStatus(CheckStatus statusOptions, CheckStatus resultStatus)
        {
			// Passes only when every flag set in resultStatus is also set in statusOptions. For
			// example, with options A|B, a result of A passes and A|C fails. A result with no
			// flags set always passes.
			if((resultStatus & statusOptions) == resultStatus)
				return true;

            return false;
        }

        public static Uri BuildHICheckServiceUrl(string hostName, string instance, string application, int port, bool https)
        {
            return new Uri(BuildHICheckServiceUrlString(hostName, instance, application, port, https));
        }

        public static string BuildHICheckServiceUrlString(string hostName, string instance, string application, int port, bool https)
        {
            if (string.IsNullOrEmpty(instance))
                instance = "default";

            return string.Format("{3}://{0}:{1}/HICheckService/{2}", hostName, port.ToString(CultureInfo.InvariantCulture), instance, https ? "https" : "http");
        }

        public static bool HICheckServiceClientRequireHttps
        {
            get 
            { 
                bool result;
                // A missing or unparsable setting leaves result false, so HTTPS is required only
                // when the setting parses as true, in any letter case.
                bool.TryParse(ConfigurationManager.AppSettings["HIChecks-ServiceClient-RequireHttps"], out result);
                return result;
            }
        }

        #region WCF Bindings
        public static BasicHttpBinding GetBasicHttpBinding(this Uri uri)
        {
            // Int32.MaxValue as the size limit keeps large replies from being rejected for size.
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding()
            {
                MaxReceivedMessageSize = 2147483647
            };

            // An https URI gets transport security with no client credentials; any other scheme
            // keeps the binding's default security.
            if (uri.Scheme == Uri.UriSchemeHttps)
            {
                basicHttpBinding.Security = new BasicHttpSecurity()
                {
                    Mode = BasicHttpSecurityMode.Transport,
                    Transport = { ClientCredentialType = HttpClientCredentialType.None }
                };
            }
            return basicHttpBinding;
        }

        public static WSHttpBinding GetWSHttpBinding(this Uri uri)
        {
            WSHttpBinding wsHttpBinding = new WSHttpBinding()
            {
                MaxReceivedMessageSize = 2147483647
            };

            if (uri.Scheme == Uri.UriSchemeHttps)
            {
                wsHttpBinding.Security = new WSHttpSecurity()
                {
                    Mode = SecurityMode.Transport,
                    Transport = { ClientCredentialType = HttpClientCredentialType.None }
                };
            }
            else
            {
                // None has to be set explicitly for plain http, because WSHttpBinding otherwise
                // defaults to message security.
                wsHttpBinding.Security = new WSHttpSecurity()
                {
                    Mode = SecurityMode.None
                };
            }
            return wsHttpBinding;
        }

        #endregion

        /// <summary>
        /// The types of an assembly; where some of them cannot be loaded, the ones that did load.
        /// </summary>
        public static IEnumerable<Type> GetLoadableTypes(Assembly asm)
        {
            try
            {
                return asm.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                // After a partial load failure, the exception's Types array holds null for each
                // type that failed, so only the non-null entries are returned.
                return e.Types.Where(type => type != null);
            }
        }

        public static IEnumerable<Type> GetTypesFromDLLs(string directory, Type targetType)
        {
            List<FileInfo> dllFiles = new List<FileInfo>();
            List<Type> typesList;

            //add in dlls from current process path
            string entryAssemblyLocationPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            List<FileInfo> entryFiles = GetDLLFilesFromPath(entryAssemblyLocationPath);
            // A null result means the folder does not exist, and such a folder simply adds no
            // files.
            if (entryFiles != null)
                dllFiles.AddRange(entryFiles);

            //add in dlls from explicit path (if present)
            if (!string.IsNullOrEmpty(directory))
            {
                List<FileInfo> explicitFiles = GetDLLFilesFromPath(directory);
                if (explicitFiles != null)
                    dllFiles.AddRange(explicitFiles);
            }

            typesList = new List<Type>();
            foreach (FileInfo file in dllFiles)
            {
                //load in an assembly for each found dll
                Assembly tempAssembly = null;
                // A file that cannot be loaded as an assembly is skipped rather than ending the
                // whole search.
                try { tempAssembly = Assembly.LoadFile(file.FullName); }
                catch { }

                //locate all types that are assignable from the target type
                if (tempAssembly != null)
                {
                    IEnumerable<Type> types = null;
                    // IsAssignableFrom matches the target type itself and every subclass or
                    // implementer, including interfaces and abstract types. If GetTypes throws,
                    // the whole assembly adds nothing.
                    try { types = tempAssembly.GetTypes().Where(type => targetType.IsAssignableFrom(type)); }
                    catch { }

                    //add the located types from the the current assembly to the total range of types
                    if (types != null)
                        typesList.AddRange(types);
                }
            }

            return typesList.AsEnumerable();
        }

        /// <summary>
        /// Returns the top-level files in path that match *Epic*.dll, or null when the directory
        /// does not exist. A path that cannot be used, such as null or one with invalid characters,
        /// is rethrown as a general Exception that names the path and keeps the original as its
        /// inner exception.
        /// </summary>
        static List<FileInfo> GetDLLFilesFromPath(string path)
        {
            //if the path is valid, find the Epic* dlls within it
            try
            {
                DirectoryInfo dll = new DirectoryInfo(path);
                if (dll.Exists)
                {
                    return dll.GetFiles("*Epic*.dll").ToList();
                }
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Provided path to check classes '{0}' is not valid. Exception: {1}", path, ex.GetAllExceptionMessages(";")), ex);
            }
        }
    }
}
