/*
 * Holds the nine settings the ETL-with-console uninstall pre-step uses: the validation,
 * start-install, service, installer, DmcsExeInfo, end-install and console exe infos, the Windows
 * service uninstall info and the IIS application installer settings. Each constructor argument is
 * checked for null before it is stored. Every property is get-only, so after construction none of
 * them can be null or replaced.
 */
using System;
using Epic.Release.Administration.Web;
using Epic.Release.Distributed.ActionData;

namespace Epic.Reporting.Analytical.Warehouse.Distributed
{
    /// <inheritdoc cref="IEtlConsoleUninstallPreStepActionInput"/>
    public class EtlConsoleUninstallPreStepActionInput : IEtlConsoleUninstallPreStepActionInput
    {
        /// <summary>
        /// See <see cref="EtlConsoleUninstallPreStepActionInput"/>.
        /// </summary>
        public EtlConsoleUninstallPreStepActionInput(ILocalExeInfo validationExeInfo, ILocalExeInfo startInstallExeInfo, ILocalExeInfo serviceExeInfo,
            IWindowsServiceInstallInfo serviceUninstallInfo, ILocalExeInfo installerExeInfo, ILocalExeInfo dmcsExeInfo, ILocalExeInfo endInstallExeInfo,
            ILocalExeInfo consoleExeInfo, IIisApplicationInstallerSettings iisApplicationInstallerSettings)
        {
            // The checks run in parameter order, so with several nulls the ArgumentNullException
            // names the first.
            ValidationExeInfo = validationExeInfo ?? throw new ArgumentNullException(nameof(validationExeInfo));
            // Six parameters share the type ILocalExeInfo and are matched only by position, so
            // passing two of them in swapped order still compiles but gives them the wrong roles.
            StartInstallExeInfo = startInstallExeInfo ?? throw new ArgumentNullException(nameof(startInstallExeInfo));
            ServiceExeInfo = serviceExeInfo ?? throw new ArgumentNullException(nameof(serviceExeInfo));
            ServiceUninstallInfo = serviceUninstallInfo ?? throw new ArgumentNullException(nameof(serviceUninstallInfo));
            InstallerExeInfo = installerExeInfo ?? throw new ArgumentNullException(nameof(installerExeInfo));
            DmcsExeInfo = dmcsExeInfo ?? throw new ArgumentNullException(nameof(dmcsExeInfo));
            EndInstallExeInfo = endInstallExeInfo ?? throw new ArgumentNullException(nameof(endInstallExeInfo));
            ConsoleExeInfo = consoleExeInfo ?? throw new ArgumentNullException(nameof(consoleExeInfo));
            IisApplicationInstallerSettings = iisApplicationInstallerSettings ?? throw new ArgumentNullException(nameof(iisApplicationInstallerSettings));
        }

        /// <inheritdoc />
        public ILocalExeInfo ValidationExeInfo { get; }

        /// <inheritdoc />
        public ILocalExeInfo DmcsExeInfo { get; }

        /// <inheritdoc />
        public ILocalExeInfo EndInstallExeInfo { get; }

        /// <inheritdoc />
        public ILocalExeInfo InstallerExeInfo { get; }

        /// <inheritdoc />
        public ILocalExeInfo ServiceExeInfo { get; }

        /// <inheritdoc />
        public IWindowsServiceInstallInfo ServiceUninstallInfo { get; }

        /// <inheritdoc />
        public ILocalExeInfo StartInstallExeInfo { get; }

        /// <inheritdoc />
        public ILocalExeInfo ConsoleExeInfo { get; }

        /// <inheritdoc />
        public IIisApplicationInstallerSettings IisApplicationInstallerSettings { get; }
    }
}
