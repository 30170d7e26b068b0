namespace DorroRio.Communication.Security
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Threading;
    using DorroRio.Security;

    /// <summary>
    /// Provides information (name, directory, etc) about an application and when executed,
    /// the currently running application.
    /// </summary>
    public class ApplicationInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationInfo"/> class.
        /// </summary>
        /// <param name="applicationType">
        /// The <see cref="ApplicationType" /> of the application for which to create the <see cref="ApplicationInfo" />.
        /// </param>
        /// <param name="applicationName">
        /// The name of the application for which to create the <see cref="ApplicationInfo" />.
        /// </param>
        /// <param name="baseDirectory">
        /// The directory location of the application for which to create the <see cref="ApplicationInfo" />.
        /// </param>
        /// <param name="exe">
        /// The name of the executeable in the <paramref name="baseDirectory"/> that contains the application for which
        /// to create the <see cref="ApplicationInfo" />.
        /// </param>
        public ApplicationInfo(ApplicationType applicationType, string applicationName, string baseDirectory, string exe)
        {
            _applicationType = applicationType;
            _applicationName = applicationName;
            _baseDirectory = baseDirectory;
            _exe = exe;

            // For a Web Application, EntryAssembly will be null and we will instead be running via some flavor of the
            // w3wp.exe executeable, so we will need to check the AppDomain for the base path and calculate what the name
            // would be.
            if (applicationType == ApplicationType.AspDotNet)
            {
                // For a web application the supplied exe is always discarded, and the name may be
                // replaced from Application.info in the base directory.
                _exe = "";

                // baseDirectory must not be null for AspDotNet; Path.Combine throws on a null
                // argument.
                string appInfo = Path.Combine(_baseDirectory, @"Application.info");

                if (File.Exists(appInfo))
                {
                    // Any exception while reading the file keeps the name passed to the
                    // constructor.
                    try
                    {
                        WebAppInfo webAppInfo = new WebAppInfo(appInfo);
                        // Only the name is taken from the file; the directory is left as supplied.
                        _applicationName = webAppInfo.Application.Name;
                    }
                    catch
                    {
                        // Do not throw an exception because of this.
                    }
                }
            }
        }

        /// <summary>
        /// Gets the currently running application.
        /// </summary>
        public static ApplicationInfo Current
        {
            get
            {
                // Checked outside the lock so reads after the first skip locking, and again inside
                // so two racing threads compute the value only once.
                if (_current == null)
                {
                    lock (_staticLockObject)
                    {
                        if (_current == null)
                        {
                            // GetCurrent runs under the lock with _current still null, so it must
                            // not read Current itself.
                            _current = GetCurrent();
                        }
                    }
                }

                return _current;
            }
        }

        /// <summary>
        /// Gets the type of the application.
        /// </summary>
        public ApplicationType ApplicationType
        {
            get
            {
                return _applicationType;
            }
        }

        /// <summary>
        /// Gets the name of the application.
        /// </summary>
        public string ApplicationName
        {
            get
            {
                return _applicationName;
            }
        }

        /// <summary>
        /// Gets the base directory of the application.
        /// </summary>
        public string BaseDirectory
        {
            get
            {
                return _baseDirectory;
            }
        }

        /// <summary>
        /// Gets the executable name of the application.
        /// </summary>
        public string Exe
        {
            get
            {
                return _exe;
            }
        }

        /// <summary>
        /// Retrieves the info for the currently running application.
        /// The determination of currently running executable is done through several checks.
        /// The Assemply.GetEntryAssembly will be non-null when running from a Dot Net Application (WinExe or Console App).
        /// If this is not the case then we will attempt to obtain the currently running executable on Windows, from the OS.
        /// This will have access to the executable path even in the case where we are running from another process (like for a WebApp).
        /// </summary>
        /// <returns>
        /// Information about the application.
        /// </returns>
        private static ApplicationInfo GetCurrent()
        {
            ApplicationType applicationType;

            string exe = "";
            string baseDirectory;
            string applicationName;

            // Try getting entry assembly from .NET
            Assembly entryAssembly = Assembly.GetEntryAssembly();

            if (entryAssembly != null)
            {
                string absoluteExe = entryAssembly.Location;

                baseDirectory = Path.GetDirectoryName(absoluteExe);
                applicationName = Path.GetFileNameWithoutExtension(absoluteExe);
                exe = Path.GetFileName(absoluteExe);
                applicationType = ApplicationType.DotNetExe;
            }
            else if (GetAspDotNetWebAppSettings(out baseDirectory, out applicationName))
            {
                // A WebApp is not a .NET executable, attempt to get asp settings.
                // Content root is the key term for getting the location where you can obtain the Application.info file which has the application name.
                // Use .appVPath from httpRuntime https://msdn.microsoft.com/en-us/library/system.web.httpruntime.appdomainappvirtualpath(v=vs.110).aspx
                if (applicationName.StartsWith(@"/", StringComparison.OrdinalIgnoreCase))
                {
                    // Example: a virtual path of "/Portal" becomes "Portal"; a root path of "/"
                    // becomes an empty name.
                    applicationName = applicationName.Substring(1);
                }

                exe = "";
                applicationType = ApplicationType.AspDotNet;
            }
            else
            {
                // Now just check the OS.
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    // With a null module handle GetModuleFileName reports the path of the process
                    // executable; a path longer than 1024 characters is truncated.
                    char[] filename = new char[1024];
                    int bytesCopiedIn = NativeMethods.GetModuleFileName(new IntPtr(0), filename, filename.Length);

                    // Only the returned count is used, so the unused tail of the buffer is not
                    // part of the path.
                    string absoluteExe = new string(filename, 0, bytesCopiedIn);
                    baseDirectory = Path.GetDirectoryName(absoluteExe);
                    applicationName = Path.GetFileNameWithoutExtension(absoluteExe);
                    exe = Path.GetFileName(absoluteExe);
                }

                // On other platforms the directory and name keep whatever
                // GetAspDotNetWebAppSettings produced, which may be null or empty, and exe stays
                // empty.
                applicationType = ApplicationType.NonDotNetExe;
            }

            // Only the AspDotNet branch triggers the Application.info lookup in the constructor.
            return new ApplicationInfo(applicationType, applicationName, baseDirectory, exe);
        }

        /// <summary>
        /// Overwrites the current <see cref="ApplicationInfo"/> with the
        /// one provided.
        /// </summary>
        /// <param name="current">
        /// The <see cref="ApplicationInfo"/> to override the SDK's internal representation of the current ApplicationInfo.
        /// </param>
        public static void SetCurrent(ApplicationInfo current)
        {
            // Shares the lock with Current. Passing null makes the next read of Current detect the
            // running application again.
            lock (_staticLockObject)
            {
                _current = current;
            }
        }

        /// <summary>
        /// Loads Microsoft references to the physical and virtual paths and determines if they are valid.
        /// </summary>
        /// <param name="physicalPath">Physical Path to the web app.</param>
        /// <param name="virtualPath">Virtual Path to the web app.</param>
        /// <returns>True if the settings are valid, otherwise false.</returns>
        private static bool GetAspDotNetWebAppSettings(out string physicalPath, out string virtualPath)
        {
            physicalPath = GetAppDomainString(".appPath");
            virtualPath = GetAppDomainString(".appVPath");

            // Both values must be non-empty; one alone does not count as a web application.
            return !string.IsNullOrEmpty(physicalPath) && !string.IsNullOrEmpty(virtualPath);
        }

        /// <summary>
        /// Gets a string from the application domain based on a key passed in.
        /// </summary>
        /// <param name="key">
        /// The key to get.
        /// </param>
        /// <returns>
        /// Null if not found or cast-able or the string value.
        /// </returns>
        private static string GetAppDomainString(string key)
        {
            // A missing key or a non-string value yields null.
            return Thread.GetDomain().GetData(key) as string;
        }

        /// <summary>
        /// Information for one application.
        /// </summary>
        private readonly ApplicationType _applicationType;

        /// <summary>
        /// Application name.
        /// </summary>
        private readonly string _applicationName;

        /// <summary>
        /// Executable name.
        /// </summary>
        private readonly string _exe;

        /// <summary>
        /// Application base directory.
        /// </summary>
        private readonly string _baseDirectory;

        /// <summary>
        /// Current application information.
        /// </summary>
        private static ApplicationInfo _current = null;

        /// <summary>
        /// Static Lock Object.
        /// </summary>
        private static readonly object _staticLockObject = new object();
    }
}
