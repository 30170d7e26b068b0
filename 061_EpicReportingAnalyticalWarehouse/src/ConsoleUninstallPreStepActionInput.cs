/*
 * Holds the three settings the console uninstall pre-step needs: the validation exe, the console
 * exe and the IIS application installer settings. Each property is get-only and is set once in the
 * constructor, which rejects null, so a constructed input never exposes a null value.
 */
using System;
using Epic.Release.Administration.Web;
using Epic.Release.Distributed.ActionData;

namespace Epic.Reporting.Analytical.Warehouse.Distributed
{
    /// <inheritdoc cref="IConsoleUninstallPreStepActionInput"/>
    public class ConsoleUninstallPreStepActionInput : IConsoleUninstallPreStepActionInput
    {
        /// <summary>
        /// See <see cref="ConsoleUninstallPreStepActionInput"/>.
        /// </summary>
        public ConsoleUninstallPreStepActionInput(
            ILocalExeInfo validationExeInfo,
            ILocalExeInfo consoleExeInfo, IIisApplicationInstallerSettings iisApplicationInstallerSettings)
        {
            // The checks run in parameter order, so when several arguments are null the exception
            // names the first of them.
            ValidationExeInfo = validationExeInfo ?? throw new ArgumentNullException(nameof(validationExeInfo));
            ConsoleExeInfo = consoleExeInfo ?? throw new ArgumentNullException(nameof(consoleExeInfo));
            IisApplicationInstallerSettings = iisApplicationInstallerSettings ?? throw new ArgumentNullException(nameof(iisApplicationInstallerSettings));
        }

        /// <inheritdoc />
        public ILocalExeInfo ValidationExeInfo { get; }

        /// <inheritdoc />
        public ILocalExeInfo ConsoleExeInfo { get; }

        /// <inheritdoc />
        public IIisApplicationInstallerSettings IisApplicationInstallerSettings { get; }
    }
}
