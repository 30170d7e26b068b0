/*
 * Holds the seven settings the ETL uninstall pre-step uses: the validation, start-install,
 * service, installer, DmcsExeInfo and end-install exe infos, and the Windows service uninstall
 * info. Each constructor argument is rejected with ArgumentNullException when null, and the checks
 * run in parameter order. All properties except ServiceUninstallInfo are get-only.
 */
using System;
using Epic.Release.Distributed.ActionData;

namespace Epic.Reporting.Analytical.Warehouse.Distributed
{
    /// <inheritdoc cref="IEtlUninstallPreStepActionInput"/>
    public class EtlUninstallPreStepActionInput : IEtlUninstallPreStepActionInput
    {
        /// <summary>
        /// See <see cref="EtlUninstallPreStepActionInput"/>.
        /// </summary>
        public EtlUninstallPreStepActionInput(
            ILocalExeInfo validationExeInfo,
            ILocalExeInfo startInstallExeInfo,
            ILocalExeInfo serviceExeInfo,
            IWindowsServiceInstallInfo serviceUninstallInfo,
            ILocalExeInfo installerExeInfo,
            ILocalExeInfo dmcsExeInfo,
            ILocalExeInfo endInstallExeInfo)
        {
            ValidationExeInfo = validationExeInfo ?? throw new ArgumentNullException(nameof(validationExeInfo));
            StartInstallExeInfo = startInstallExeInfo ?? throw new ArgumentNullException(nameof(startInstallExeInfo));
            ServiceExeInfo = serviceExeInfo ?? throw new ArgumentNullException(nameof(serviceExeInfo));
            // ServiceUninstallInfo also has a public setter, so this null check covers only the
            // value it holds at construction.
            ServiceUninstallInfo = serviceUninstallInfo ?? throw new ArgumentNullException(nameof(serviceUninstallInfo));
            InstallerExeInfo = installerExeInfo ?? throw new ArgumentNullException(nameof(installerExeInfo));
            DmcsExeInfo = dmcsExeInfo ?? throw new ArgumentNullException(nameof(dmcsExeInfo));
            // Five of the ILocalExeInfo parameters are matched only by position, so callers must
            // keep this order for each exe to keep its role.
            EndInstallExeInfo = endInstallExeInfo ?? throw new ArgumentNullException(nameof(endInstallExeInfo));
        }

        /// <inheritdoc />
        public ILocalExeInfo ValidationExeInfo { get; }

        /// <inheritdoc />
        public ILocalExeInfo StartInstallExeInfo { get; }

        /// <inheritdoc />
        public ILocalExeInfo ServiceExeInfo { get; }

        /// <inheritdoc />
        public IWindowsServiceInstallInfo ServiceUninstallInfo { get; set; }

        /// <inheritdoc />
        public ILocalExeInfo InstallerExeInfo { get; }

        /// <inheritdoc />
        public ILocalExeInfo DmcsExeInfo { get; }

        /// <inheritdoc />
        public ILocalExeInfo EndInstallExeInfo { get; }
    }
}
