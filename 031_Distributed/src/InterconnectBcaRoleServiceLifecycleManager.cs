/*
 * Wraps another lifecycle manager for one Windows service so that entering service always goes
 * through, while exiting stops the service only when no BCA work is left. To decide, it finds the
 * service's executable and uses the executable's directory as the instance directory. It reads
 * General.config there to see whether the BCA role is on, then reads BCAServer.config to find the
 * incoming directory, and finally counts the files in that directory. A disabled role, an
 * incomplete BCA configuration, a missing incoming directory, an empty directory, or any error
 * along the way all lead to stopping the service.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using Epic.Release.Distributed.Lifecycle;
using Epic.Release.Service;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Text;
using Epic.EnterpriseServices.ManagedDeployment.Configuration;

namespace Epic.EnterpriseServices.Distributed
{
    /// <summary>
    /// Defines functionality for entering and exiting a service.
    /// </summary>
    public class InterconnectBcaRoleServiceLifecycleManager : LifecycleManagerBase
    {
        /// <summary>
        /// Used both to look up the Windows service and to name it in every log message.
        /// </summary>
        private readonly string _serviceName;
        /// <summary>
        /// The manager that actually enters and exits the service; this class only decides whether
        /// ExitService reaches it.
        /// </summary>
        private readonly ILifecycleManager _serviceLifecycleManager;
        private readonly ExtendedServiceControllerFactory _extendedServiceControllerFactory;
        private readonly IFileSystemInfoFactory _fileSystemInfoFactory;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="serviceName">Windows service name of an Interconnect service</param>
        /// <param name="serviceLifecycleManager">Other lifecycle manager for the service</param>
        public InterconnectBcaRoleServiceLifecycleManager(
            string serviceName,
            ILifecycleManager serviceLifecycleManager) :
            this(
                serviceName,
                serviceLifecycleManager,
                new ExtendedServiceControllerFactory(),
                new SystemFileSystemInfoFactory())
        {
        }

        /// <summary>
        /// Lets the service controller factory and file system be substituted. LoadGeneralConfig
        /// and LoadBcaServerConfig are internal virtual, so config loading can also be replaced.
        /// </summary>
        internal InterconnectBcaRoleServiceLifecycleManager(
            string serviceName,
            ILifecycleManager serviceLifecycleManager,
            ExtendedServiceControllerFactory extendedServiceControllerFactory,
            IFileSystemInfoFactory fileSystemInfoFactory)
        {
            // A blank or whitespace name is also rejected, even though the exception type is
            // ArgumentNullException.
            if (string.IsNullOrWhiteSpace(serviceName)) throw new ArgumentNullException("serviceName");
            _serviceName = serviceName;

            if (serviceLifecycleManager == null) throw new ArgumentNullException("serviceLifecycleManager");
            _serviceLifecycleManager = serviceLifecycleManager;

            if (extendedServiceControllerFactory == null) throw new ArgumentNullException("extendedServiceControllerFactory");
            _extendedServiceControllerFactory = extendedServiceControllerFactory;

            if (fileSystemInfoFactory == null) throw new ArgumentNullException("fileSystemInfoFactory");
            _fileSystemInfoFactory = fileSystemInfoFactory;
        }

        ///<inheritdoc />
        public override bool EnterService()
        {
            // Entering is never gated by the BCA checks.
            using (SubscribeTo(_serviceLifecycleManager))
            {
                return _serviceLifecycleManager.EnterService();
            }
        }

        ///<inheritdoc />
        public override bool ExitService()
        {
            // When BCA incoming files remain, the inner manager is not called at all, so the
            // service keeps running and false is reported.
            if (ShouldStopService())
            {
                using (SubscribeTo(_serviceLifecycleManager))
                {
                    return _serviceLifecycleManager.ExitService();
                }
            }
            else
            {
                return false;
            }
        }

        private bool ShouldStopService()
        {
            // The check fails toward stopping: any exception, including the wrapped
            // ApplicationExceptions from the helpers below, is logged and yields true.
            try
            {
                var instanceDirectory = GetInstanceDirectory();

                var bcaRoleIsEnabled = IsBcaRoleEnabled(instanceDirectory);
                if (!bcaRoleIsEnabled)
                {
                    return true;
                }

                // Reached only when the BCA role is enabled; a null result means the BCA
                // configuration gives no directory to inspect.
                var bcaIncomingDirectoryInfo = GetBcaIncomingDirectoryInfo(instanceDirectory);
                if (bcaIncomingDirectoryInfo == null)
                {
                    return true;
                }

                return IsDirectoryEmpty(bcaIncomingDirectoryInfo);
            }
            catch (Exception exception)
            {
                OnVerbose(exception.Message);
                OnDebug(exception);
                return true;
            }
        }

        /// <summary>
        /// A missing service or an empty first command piece throws. ShouldStopService turns that
        /// into a decision to stop.
        /// </summary>
        private string GetInstanceDirectory()
        {
            // The controller is disposed on every path, including the throws inside this block.
            using (var serviceController = _extendedServiceControllerFactory.GetServiceController(_serviceName))
            {
                if (serviceController == null)
                {
                    throw new ApplicationException($"Unable to find service {_serviceName}");
                }

                var servicePath = serviceController.BinaryPath;
                // BinaryPath holds a command line, so only its first parsed piece is used as the
                // executable path. The instance directory is that file's DirectoryName.
                var serviceBinaryPath = servicePath
                    .ParseCommandPieces()
                    .FirstOrDefault();

                if (string.IsNullOrWhiteSpace(serviceBinaryPath))
                {
                    throw new ApplicationException($"Unable to find service binary path for service {_serviceName}");
                }

                return _fileSystemInfoFactory.GetFile(serviceBinaryPath).DirectoryName;
            }
        }

        private bool IsBcaRoleEnabled(string instanceDirectory)
        {
            try
            {
                var generalConfig = LoadGeneralConfig(instanceDirectory);

                const string bcaRoleName = "BCA";
                // A null Roles list counts as disabled. The match ignores case, so "bca" also
                // enables the role.
                var bcaRoleIsEnabled = generalConfig.Roles != null &&
                    generalConfig.Roles.Contains(bcaRoleName, StringComparer.OrdinalIgnoreCase);

                if (!bcaRoleIsEnabled)
                {
                    OnVerbose($"{bcaRoleName} role is not enabled for the instance associated with the Windows service {_serviceName}");
                    return false;
                }

                return true;
            }
            catch (Exception exception)
            {
                // Load failures are rewrapped with the instance directory in the message, and the
                // original is kept as the inner exception.
                throw new ApplicationException($"Failed to load Interconnect general config in instance directory {instanceDirectory}: {exception.Message}", exception);
            }
        }

        /// <summary>
        /// Split out and virtual so the config file read can be overridden in place of the real
        /// one.
        /// </summary>
        [ExcludeFromCodeCoverage]
        internal virtual GeneralConfig LoadGeneralConfig(string instanceDirectory)
        {
            const string generalConfigFileName = "General.config";
            var generalConfigHelper = new ConfigurationHelper<GeneralConfig>(instanceDirectory, generalConfigFileName);
            return generalConfigHelper.Load();
        }

        /// <summary>
        /// Returns null rather than throwing when the configuration is present but incomplete, or
        /// the directory does not exist. Each such case is logged and leads to stopping the
        /// service.
        /// </summary>
        private IDirectoryInfo GetBcaIncomingDirectoryInfo(string instanceDirectory)
        {
            try
            {
                var bcaServerConfig = LoadBcaServerConfig(instanceDirectory);

                // Both the Web BLOB Server URL and the incoming directory must be set. If either
                // is empty, the instance is treated as having no BCA work.
                if (string.IsNullOrEmpty(bcaServerConfig.WebBlobServerURL))
                {
                    OnVerbose($"The instance associated with the Windows service {_serviceName} is missing the Web BLOB Server URL configuration for the BCA role");
                    return null;
                }

                // If Directories itself is null, this access throws; the catch below wraps that,
                // and it still ends as a stop.
                if (string.IsNullOrEmpty(bcaServerConfig.Directories.Incoming))
                {
                    OnVerbose($"The instance associated with the Windows service {_serviceName} is missing the BCA incoming directory configuration for the BCA role");
                    return null;
                }

                var bcaIncomingDirectoryInfo = _fileSystemInfoFactory.GetDirectory(bcaServerConfig.Directories.Incoming);
                if (!bcaIncomingDirectoryInfo.Exists)
                {
                    OnVerbose($@"The BCA incoming directory of ""{
                        bcaServerConfig.Directories.Incoming
                        }"" does not exist, which is configured for the instance associated with the Windows service {
                        _serviceName}");
                    return null;
                }

                return bcaIncomingDirectoryInfo;
            }
            catch (Exception exception)
            {
                throw new ApplicationException($"Failed to load BCA role config in instance directory {instanceDirectory}: {exception.Message}", exception);
            }
        }

        /// <summary>
        /// Split out and virtual, like LoadGeneralConfig, so the config read can be overridden.
        /// </summary>
        [ExcludeFromCodeCoverage]
        internal virtual BCAServerConfig LoadBcaServerConfig(string instanceDirectory)
        {
            const string bcaServerConfigFileName = "BCAServer.config";
            var bcaServerConfigHelper = new ConfigurationHelper<BCAServerConfig>(instanceDirectory, bcaServerConfigFileName);
            return bcaServerConfigHelper.Load();
        }

        private bool IsDirectoryEmpty(IDirectoryInfo bcaIncomingDirectoryInfo)
        {
            try
            {
                // Every file is enumerated just to get the count, and the count is logged before
                // the decision. For example, three files give false, so ExitService leaves the
                // service running.
                var fileCount = bcaIncomingDirectoryInfo.EnumerateFiles().Count();

                OnVerbose($@"Found {
                        fileCount
                    } files within the BCA incoming directory {
                        bcaIncomingDirectoryInfo.FullName
                    }, which is configured for the instance associated with the Windows service {
                        _serviceName
                    }");

                return fileCount == 0;
            }
            catch (Exception exception)
            {
                throw new ApplicationException($"Failed to count the number of files within BCA incoming directory {bcaIncomingDirectoryInfo.FullName}: {exception.Message}", exception);
            }
        }
    }
}
