using Epic.Release.Activation.Knowledgebase;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;

namespace Epic.Release.Activation
{
    /// <summary>
    /// Represents a base class for <see cref="IComponentActivator"/> implementations that use an
    /// installer component to perform installation activation. Derived classes are responsible for
    /// creating the installer component and calling the Install() method.
    /// </summary>
    public abstract class InstallableBasedActivatorAdapterBase : ComponentActivatorBase
    {
        /// <summary>
        /// The internal constructor keeps derivation inside this assembly, so outside code derives
        /// from the install or uninstall subclasses.
        /// </summary>
        internal InstallableBasedActivatorAdapterBase()
        {
        }

        /// <summary>
        /// Activates the component.
        /// </summary>
        /// <returns><c>true</c> if activation succeeded; otherwise <c>false</c>.</returns>
        protected internal override bool ActivateInternal()
        {
            IInstallable installer;

            // A false result has already been reported as an error, so nothing more is reported
            // here.
            if (!TryGetInstaller(out installer))
            {
                return false;
            }

            // just in case the derived class hasn't subscribed the installer to this activator
            using (SubscribeTo(installer))
            {
                // Installer messages reach this activator's observers only while the action runs,
                // because the subscription is disposed afterwards.
                return RunInstallableAction(installer);
            }
        }

        internal abstract bool RunInstallableAction(IInstallable installer);
        
        /// <summary>
        /// Gets the installable object that should be used for the activation operations.
        /// </summary>
        /// <returns>The installable object.</returns>
        protected internal abstract IInstallable GetInstaller();

        /// <summary>
        /// The generic "could not create installer" error is raised only when GetInstaller returned
        /// null without reporting its own error, so one failure is never reported twice.
        /// </summary>
        private bool TryGetInstaller(out IInstallable installer)
        {
            bool errorObserved;

            using (var errorObserver = new ErrorObserver(this))
            {
                installer = GetInstaller();
                errorObserved = errorObserver.HasError;
            }

            if (installer == null)
            {
                if (!errorObserved)
                {
                    OnError(new AdapterCouldNotCreateInstallerErrorData(this));
                }

                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Represents a base class for <see cref="IComponentActivator"/> implementations that use an
    /// installer component to perform installation activation.
    /// </summary>
    public abstract class InstallationActivatorAdapterBase : InstallableBasedActivatorAdapterBase
    {
        /// <summary>
        /// This stays false when the parameterless constructor is used.
        /// </summary>
        private readonly bool _attemptRepair;

        /// <summary>
        /// Instantiates an instance of <see cref="InstallationActivatorAdapterBase"/> that does not attempt repairs.
        /// </summary>
        protected InstallationActivatorAdapterBase()
        {
        }

        /// <summary>
        /// Instantiates an instance of <see cref="InstallationActivatorAdapterBase"/>.
        /// </summary>
        /// <param name="attemptRepair">Whether the installer should attempt a repair.</param>
        protected InstallationActivatorAdapterBase(bool attemptRepair)
        {
            _attemptRepair = attemptRepair;
        }

        /// <summary>
        /// Installs the component.
        /// </summary>
        /// <param name="installer">The installer used for the installation.</param>
        /// <returns><c>true</c> if the installation succeeded; otherwise <c>false</c>.</returns>
        internal override bool RunInstallableAction(IInstallable installer)
        {
            var result = installer.Install(WhatIf, _attemptRepair);

            // Only Installed counts as success. Any other status returned by Install makes
            // activation fail.
            return result == InstallationStatus.Installed;
        }
    }
}
