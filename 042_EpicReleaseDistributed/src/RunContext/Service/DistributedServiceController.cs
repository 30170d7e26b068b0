/*
 * Extends a service controller with install and uninstall through the Windows service control
 * manager API in advapi32. Create opens the manager with create-service access, registers an
 * auto-start shared-process service for the executable, sets its description, and refreshes so the
 * base controller sees the new service. Delete removes the service through the base class's
 * handle, but only if the service exists. Native failures that raise errors become a
 * Win32Exception built from the last error, which is why each import sets SetLastError.
 */
using System;
using Epic.Release.Extensions;
using Epic.Release.Service;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;

namespace Epic.Release.Distributed.RunContext.Service
{
    /// <summary>
    /// Interface to help with service operations.
    /// </summary>
    public class DistributedServiceController : ExtendedServiceController, IDistributedServiceController
    {
        #region Service P/Invoking Methods and Enums

        const string AdvApi32 = "advapi32.dll";

        [DllImport(AdvApi32, CharSet = CharSet.Unicode, SetLastError = true)]
        static extern IntPtr OpenSCManager(
            string lpMachineName,
            string lpDatabaseName,
            uint dwDesiredAccess);

        [DllImport(AdvApi32, CharSet = CharSet.Unicode, SetLastError = true)]
        static extern IntPtr CreateService(
                    IntPtr hSCManager,
                    string lpServiceName,
                    string lpDisplayName,
                    uint dwDesiredAccess,
                    uint dwServiceType,
                    uint dwStartType,
                    uint dwErrorControl,
                    string lpBinaryPathName,
                    string lpLoadOrderGroup,
                    IntPtr lpdwTagId,
                    string lpDependencies,
                    string lpServiceStartName,
                    string lpPassword);

        [DllImport(AdvApi32, CharSet = CharSet.Unicode, SetLastError = true)]
        static extern bool DeleteService(SafeHandle hService);

        [DllImport(AdvApi32, CharSet = CharSet.Unicode, SetLastError = true)]
        static extern bool CloseServiceHandle(IntPtr hSCObject);

        [DllImport(AdvApi32, CharSet = CharSet.Unicode, SetLastError = true)]
        static extern bool ChangeServiceConfig2(
                    IntPtr hService,
                    uint dwInfoLevel,
                    ServiceDescription lpInfo);
        #endregion

        #region Service Constants

        const string SERVICES_ACTIVE_DATABASE = "ServicesActive";
        const uint SC_MANAGER_CREATE_SERVICE = 0x0002;
        const uint SERVICE_NO_CHANGE = 0xffffffff;
        const uint SERVICE_CONFIG_DESCRIPTION = 1;

        #endregion

        /// <summary>
        /// The sequential Unicode layout lets the single string field marshal as the one pointer in
        /// the native service description structure passed to ChangeServiceConfig2.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        class ServiceDescription
        {
            string lpDescription;

            public ServiceDescription(string description)
            {
                if (description == null)
                {
                    throw new ArgumentNullException(nameof(description));
                }
                lpDescription = description;
            }
        }

        public DistributedServiceController(string serviceName) : base(serviceName)
        {
        }

        /// <summary>
        /// Creates the service.
        /// </summary>
        /// <param name="executable">Executable to install as a service.</param>
        /// <param name="description">Description of the service.</param>
        public void Create(FileInfo executable, string description)
        {
            if (executable == null)
            {
                throw new ArgumentNullException(nameof(executable));
            }
            if (!executable.Exists)
            {
                throw new ArgumentException("The executable \"" + executable.FullName + "\" does not exist for the Satellite service to run.");
            }
            if (string.IsNullOrWhiteSpace(description))
            {
                throw new ArgumentNullException(nameof(description));
            }
            // Opens the manager on the local machine (null) and the active services database. A
            // zero handle means failure, and the Win32Exception picks up its error code.
            IntPtr svcManager = OpenSCManager(null, SERVICES_ACTIVE_DATABASE, SC_MANAGER_CREATE_SERVICE);
            if (svcManager == IntPtr.Zero)
            {
                throw new Win32Exception();
            }
            try
            {
                // The executable is registered with one extra argument appended to its binary
                // path.
                string binPathName = CreateBinPathWithArgs(executable.FullName, new[] { "EpicSatellite" });
                // The only access requested on the new handle is change-config, which the
                // description call below needs. A null account name means the service runs as
                // LocalSystem.
                var serviceHandle = CreateService(
                   svcManager,
                   ServiceName,
                   "Epic Satellite",
                   (uint)ServiceAccess.SERVICE_CHANGE_CONFIG,
                   (uint)ServiceType.SERVICE_WIN32_SHARE_PROCESS,
                   (uint)ServiceStartType.SERVICE_AUTO_START,
                   (uint)ServiceErrorControl.SERVICE_ERROR_NORMAL,
                   binPathName,
                   null,
                   IntPtr.Zero,
                   null,
                   null,
                   string.Empty);

                if (serviceHandle == IntPtr.Zero)
                {
                    throw new Win32Exception();
                }

                // The description is set as a separate step because CreateService takes none.
                ChangeServiceConfig2(serviceHandle, SERVICE_CONFIG_DESCRIPTION, new ServiceDescription(description));

                CloseServiceHandle(serviceHandle);
                // Refreshes so that Exists and Status reflect the new service for later calls.
                Refresh();
            }
            finally
            {
                // The manager handle is closed whether creation succeeded or threw.
                CloseServiceHandle(svcManager);
            }
        }

        /// <summary>
        /// Deletes the service.
        /// </summary>
        public void Delete()
        {
            if (Exists)
            {
                // The handle from the base class is disposed by the using block after the delete
                // call, whether or not the delete succeeds.
                using (var serviceHandle = ServiceHandle)
                {
                    if (!DeleteService(serviceHandle))
                    {
                        throw new Win32Exception();
                    }
                }
            }
        }
    }
}
