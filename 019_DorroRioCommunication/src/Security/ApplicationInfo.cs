using System;
using System.IO;
using System.Reflection;
using System.Threading;

namespace DorroRio.Communication.Security
{
    /// <summary>
    /// Class to provide the Communication libraries general information about the application
    /// running in the current process.  The class provides factory access to object instances
    /// that are configured for the various types of executables that can run under the .Net
    /// framework.
    /// </summary>
    public class ApplicationInfo
    {
        private ApplicationType _applicationType;
        private string _applicationName;
        private string _exe;
        private string _baseDirectory;
        private static ApplicationInfo _current = null;
        private static object _staticLockObject = new Object();

        /// <summary>
        /// Constructs an Application Info instance by parsing the arguments and environment data.
        /// </summary>
        /// <param name="applicationType">The type of application this is.</param>
        /// <param name="applicationName">The name of the application/process.</param>
        /// <param name="baseDirectory">The base directory or path where the application/process is
        /// running.</param>
        /// <param name="exe">The name of the executable image (without path information).</param>
        public ApplicationInfo(ApplicationType applicationType, string applicationName, string baseDirectory, string exe)
        {
            _applicationType = applicationType;
            _applicationName = applicationName;
            _baseDirectory = baseDirectory;
            _exe = exe;

            // An ASP.NET application has no executable image, and its name may be replaced from
            // Application.info in the base directory.
            if (applicationType == ApplicationType.AspDotNet)
            {
                _exe = "";
                //Get The production name from application.info

                string infoFilePath = Path.Combine(_baseDirectory, "Application.info");
                if (File.Exists(infoFilePath))
                {
                    // If the file cannot be read or parsed, the exception is swallowed and the
                    // name passed in is kept.
                    try
                    {
                        var infoFile = new WebAppInfo(infoFilePath);
                        _applicationName = infoFile.Application.Name;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Gets a singleton instance of the Application Info class
        /// </summary>
        public static ApplicationInfo Current
        {
            get
            {
                // Double-checked locking. The outer check avoids the lock once the instance
                // exists. The inner check makes sure only one thread runs GetCurrent.
                if (_current == null)
                {
                    lock (_staticLockObject)
                    {
                        if (_current == null)
                        {
                            _current = GetCurrent();
                        }
                    }
                }

                return _current;
            }
        }

        /// <summary>
        /// Picks the host kind in a fixed order: a managed entry assembly, then ASP.NET app domain
        /// data, and otherwise the native process module path.
        /// </summary>
        private static ApplicationInfo GetCurrent()
        {
            ApplicationType currentType;
            string name;
            string directory;
            string exe;

            // Enter this method under a lock, so only one thread will work here
            // at any given time.

            // See if we can find an entry assembly...
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            if (entryAssembly != null)
            {
                string fullname = entryAssembly.CodeBase.Substring(8).Replace('/', '\\');

                directory = Path.GetDirectoryName(fullname);
                name = Path.GetFileNameWithoutExtension(fullname);
                exe = Path.GetFileName(fullname);

                currentType = ApplicationType.DotNetExe;
            }
            else if (GetAspDotNetWebAppSettings(out directory, out name))
            {
                // we're in asp.net
                // Web app names can not start with '/'
                if (name.StartsWith("/", StringComparison.OrdinalIgnoreCase))
                {
                    name = name.Substring(1);
                }
                exe = "";

                currentType = ApplicationType.AspDotNet;
            }
            else
            {
                // Non .NET EXE
                char[] appPath = new char[1024];
                // A zero module handle asks for the path of the current process executable. The
                // return value is the number of characters copied, which trims the 1024-character
                // buffer.
                int result = NativeMethods.GetModuleFileName(new IntPtr(0), appPath, appPath.Length);
                string fullname = new string(appPath, 0, result);

                directory = Path.GetDirectoryName(fullname);
                name = Path.GetFileNameWithoutExtension(fullname);
                exe = Path.GetFileName(fullname);

                currentType = ApplicationType.NonDotNetExe;
            }

            return new ApplicationInfo(currentType, name, directory, exe);
        }

        /// <summary>
        /// Sets the application's singleton instance.
        /// 
        /// Note:  This should only be used while initializing the applications
        /// single instance as it is thread safe.
        /// </summary>
        /// <param name="current"></param>
        protected static void SetCurrent(ApplicationInfo current)
        {
            // This uses the same lock as the lazy creation in Current, so a replacement cannot
            // interleave with GetCurrent building the instance.
            lock (_staticLockObject)
            {
                _current = current;
            }
        }

        /// <summary>
        /// Gets the settings for an ASP.NET web application.
        /// </summary>
        /// <param name="physicalPath"></param>
        /// <param name="virtualPath"></param>
        /// <returns></returns>
        private static bool GetAspDotNetWebAppSettings(out string physicalPath, out string virtualPath)
        {
            // Both the physical and the virtual path must be non-empty for the process to be
            // treated as ASP.NET.
            physicalPath = GetAppDomainString(".appPath");
            virtualPath = GetAppDomainString(".appVPath");
            return !(string.IsNullOrEmpty(physicalPath) || string.IsNullOrEmpty(virtualPath));
        }

        private static string GetAppDomainString(string key)
        {
            // The "as" cast yields null for a missing entry or one that is not a string.
            return Thread.GetDomain().GetData(key) as string;
        }

        /// <summary>
        /// Gets the type of application this instance represents
        /// </summary>
        public ApplicationType ApplicationType
        {
            get { return _applicationType; }
        }

        /// <summary>
        /// Gets the application/process name
        /// </summary>
        public string ApplicationName
        {
            get { return _applicationName; }
        }

        /// <summary>
        /// Gets the application base directory
        /// </summary>
        public string BaseDirectory
        {
            get { return _baseDirectory; }
        }

        /// <summary>
        /// Gets the executable image name (executable file name without path information)
        /// </summary>
        public string Exe
        {
            get { return _exe; }
        }
    }
}
