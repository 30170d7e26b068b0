using System;
using System.Linq;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.Deployment.WindowsInstaller;

namespace Epic.Release.Distributed.ActionData.Conditions
{
    public class MsiInstallationConditionFactory : ObservableOperationFactoryBase<MsiInstallationConditionInput, bool>
    {
        protected override IObservableOperation<bool> Create(MsiInstallationConditionInput configuration) => new MsiInstallationConditionAction(configuration);
    }

    public class MsiInstallationConditionAction : InstallableInstallationConditionActionBase<EpicMsiPackage>
    {
        public MsiInstallationConditionAction(MsiInstallationConditionInput data)
        {
            Data = data ?? throw new ArgumentNullException(nameof(data));
        }

        public MsiInstallationConditionInput Data { get; }

        protected override bool ShouldExecuteIfInstalled()
        {
            OnVerbose("Application is installed");

            if (!Data.CanPassConditionWithPatches && WindowsInstallerHelper.GetInstalledPatches(Data.ProductCode).Any())
            {
                OnVerbose("Patches for the application are installed - no patches installed was expected");
                return false;
            }

            return true;
        }

        protected override EpicMsiPackage GetInstallable() => new EpicMsiPackage
            {
                PackageCode = Data.PackageCode,
                ProductCode = Data.ProductCode,
            };
    }
}
