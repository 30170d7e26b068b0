using Epic.Release.Deployment.WindowsInstaller;

namespace Epic.Release.Distributed.ActionData.Conditions
{
    public class ClientPackInstallationConditionAction : InstallableInstallationConditionActionBase<ClientPackPackage>
    {
        public ClientPackInstallationConditionAction(ClientPackInstallationData data)
        {
            Data = data ?? throw new System.ArgumentNullException(nameof(data));
        }

        public ClientPackInstallationData Data { get; }

        protected override ClientPackPackage GetInstallable()
        {
            var basePackage = new EpicMsiPackage
            {
                PackageCode = Data.PackageCode,
                ProductCode = Data.ProductCode,
                AllowAnyRemovedUpdates = true
            };

            return new ClientPackPackage
            {
                ProductCode = Data.ProductCode,
                PackageCode = Data.PatchCode,
                BasePackage = basePackage,
                AllowAnyRemovedUpdates = true,
                AllowDowngrades = true,
                InstallerVersion = Data.PackageVersion
            };
        }
    }
}
