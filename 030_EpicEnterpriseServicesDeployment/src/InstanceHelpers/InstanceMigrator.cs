/*
 * Moves an interconnect instance's files from its current root folder to a new versioned folder
 * under the application drive, then repoints IIS and the Windows service at the copy. The
 * constructors only validate and store their inputs, and all the work happens in Run. Run stops
 * the app pool and the service, checks for stray processes, copies the folder, updates
 * permissions, and changes the IIS application's physical path. It then restarts the pool, updates
 * the service binary path, clears the old folder and returns an Instance for the versioned name
 * and path.
 */
using System;
using System.IO;
using System.Linq;
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.EnterpriseServices.ManagedDeployment;
using Epic.Release;
using Epic.Release.Administration.Service;
using Epic.Release.Administration.Web;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using Epic.Release.Service;
using static Epic.EnterpriseServices.DeploymentUtilities.InterconnectInstances;
using Microsoft.Deployment.WindowsInstaller;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    /// <summary>Handles the movement of the interconnect assemblies from one instance to another.</summary>
    internal class InstanceMigrator : AutomationObservableBase
    {
        /// <summary>
        /// The instance being moved: its name yields the versioned and full names, and its root
        /// folder is both the copy source and the folder cleared at the end.
        /// </summary>
        private readonly Instance _previousInstance;
        private readonly InterconnectCommandProxy _commandProxy;
        /// <summary>
        /// Root under which the destination folder Epic\Instances\&lt;versioned name&gt; is built.
        /// </summary>
        private readonly string _applicationDrive;
        private readonly string _website;
        private readonly TraceFileDirectoryPermissionMessages _traceFilePermissionMessages;
        private readonly SharedHelper _sharedHelper;

        /// <summary>Initializes a new instance of the InstanceMigrator class.</summary>
        /// <param name="previousInstance">The currently registered instance</param>
        /// <param name="commandProxy">The command proxy to use for operations during migration</param>
        /// <param name="applicationDrive">The root drive on which Epic and other application files are stored</param>
        /// <param name="website">The website hosting interconnect for the host machine's configured bindings.</param>
        /// <param name="traceFilePermissionMessages">The trace file permission messages instance used to update trace file permissions</param>
        public InstanceMigrator(
            Instance previousInstance,
            InterconnectCommandProxy commandProxy,
            string applicationDrive,
            string website,
            TraceFileDirectoryPermissionMessages traceFilePermissionMessages)
            : this(previousInstance, commandProxy, applicationDrive, website, traceFilePermissionMessages, new SharedHelper())
        {
        }

        /// <summary>
        /// Takes the SharedHelper as a parameter, and the public constructor passes a new one. An
        /// empty drive or website string is rejected with the same exception type as null.
        /// </summary>
        internal InstanceMigrator(
            Instance previousInstance,
            InterconnectCommandProxy commandProxy,
            string applicationDrive,
            string website,
            TraceFileDirectoryPermissionMessages traceFilePermissionMessages,
            SharedHelper sharedHelper)
        {
            if (string.IsNullOrEmpty(applicationDrive))
                throw new ArgumentNullException(nameof(applicationDrive));
            if (string.IsNullOrEmpty(website))
                throw new ArgumentNullException(nameof(website));

            _previousInstance = previousInstance ?? throw new ArgumentNullException(nameof(previousInstance));
            _commandProxy = commandProxy ?? throw new ArgumentNullException(nameof(commandProxy));

            _applicationDrive = applicationDrive;
            _website = website;
            _traceFilePermissionMessages = traceFilePermissionMessages;
            _sharedHelper = sharedHelper ?? throw new ArgumentNullException(nameof(sharedHelper));
        }

        /// <summary>Runs the migrator.</summary>
        /// <returns>The new instance data</returns>
        public Instance Run()
        {
            // The destination name joins the old instance name with the version read from the old
            // root folder, so the new folder reflects what is actually installed there.
            Version version = new InstanceVersionRetriever(_previousInstance.RootFolderPath).Run();
            string newInstanceName = DeploymentConstants.GetVersionedInstanceName(_previousInstance.Name, version);
            string fullInstanceName = InterconnectDeploymentHelper.GetInstanceFullName(_previousInstance.Name);
            string instancePath = FileSystemOperations.CombinePath(_applicationDrive, "Epic\\Instances\\", newInstanceName);
            // The app pool, and the service when it exists, are stopped before the process check
            // and before any file is copied.
            OnDebug("Stopping app pool and services");
            _commandProxy.StopAppPool(fullInstanceName);

            using (IExtendedServiceController interconnectInstance = new ExtendedServiceController(fullInstanceName))
            {
                // The service is optional: only an existing one is stopped, and its earlier status
                // is discarded.
                if (interconnectInstance.Exists)
                {
                    _commandProxy.TryGetServiceStatusAndStopService(fullInstanceName, out _);
                }
            }

            OnDebug($"Checking for running non-service interconnect processes in {_previousInstance.RootFolderPath}.");
            // The subscription to the helper lasts only for this check and ends when the using
            // block disposes it.
            using (SubscribeTo(_sharedHelper))
            {
                _sharedHelper.CheckForRunningProcesses(_previousInstance.RootFolderPath, false);
            }

            OnDebug("Copy files from " + _previousInstance.RootFolderPath + " to " + instancePath);
            FileSystemOperations.RobustDirectoryCopy(
                _previousInstance.RootFolderPath,
                instancePath,
                true,
                out var error);

            // A non-empty error string aborts the run before permissions, IIS or the service are
            // touched, and the old folder is left in place.
            if (!string.IsNullOrEmpty(error))
            {
                throw new Exception("Error occurred while copying directory: " + error);
            }

            OnDebug("Updating permissions.");
            _commandProxy.UpdateInterconnectPermissions(fullInstanceName, instancePath, _traceFilePermissionMessages, true);
            
            // The IIS application is found by the old Web folder, so this lookup must come before
            // the physical path changes. When several applications match, only the first is
            // repointed.
            string interconnectAppPath = FileSystemOperations.CombinePath(_previousInstance.RootFolderPath, "Web");
            OnDebug("Finding IIS application for " + interconnectAppPath);
            var interconnectIisApplication =
                IisFunctions.GetIisApplications(interconnectAppPath).FirstOrDefault();
            string interconnectPath = interconnectIisApplication?.Path;
            // With no matching application nothing can be repointed, so the run stops here even
            // though the files are already copied.
            if (string.IsNullOrEmpty(interconnectPath)) 
                throw new Exception("Unable to find IIS Application that is pointed to " + interconnectAppPath);
            OnDebug("Found IIS application named " + interconnectPath);

            string interconnectPhysicalPath = instancePath + "\\Web";
            OnVerbose("Updating physical path to " + interconnectPhysicalPath);
            IisFunctions.ChangeApplicationPhysicalPath(
                _website,
                interconnectPath.Trim('/'),
                interconnectPhysicalPath);

            OnDebug($"Starting application pool {fullInstanceName}");
            _commandProxy.StartAppPool(fullInstanceName);

            // A fresh controller is opened because the first one was disposed; the binary path is
            // only updated when the service exists.
            using (IExtendedServiceController interconnectInstance = new ExtendedServiceController(fullInstanceName))
            {
                if (interconnectInstance.Exists)
                {
                    string newPath = InterconnectDeploymentHelper.GetServiceBinaryPath(instancePath);
                    var updater = new PrimaryServiceUpdater(interconnectInstance, newPath);
                    using (SubscribeTo(updater))
                    {
                        OnVerbose("Updating service path to '" + newPath + "'");
                        updater.UpdatePrimaryService(true);
                    }
                }
            }

            // Clearing comes last, after IIS and the service point at the new folder, so an
            // exception in an earlier step leaves the old files intact.
            OnDebug("Removing previous instance folder at " + _previousInstance.RootFolderPath);
            FileSystemOperations.ClearDirectory(_previousInstance.RootFolderPath, false);

            return new Instance(newInstanceName, instancePath);
        }
    }
}
