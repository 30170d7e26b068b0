using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionHelpers;
using Epic.Release.IO;
using Epic.Release.Windows;

namespace Epic.Release.Distributed.ActionData.Conditions.EpicWebView2
{
    public class InstalledWV2ApplicationInstallationConditionFactory : ObservableOperationFactoryBase<InstalledWV2ApplicationInstallationConditionInput, bool>
    {
        protected override IObservableOperation<bool> Create(InstalledWV2ApplicationInstallationConditionInput data) =>
            new InstalledWV2ApplicationInstallationConditionAction(data, new WebView2RegistryCheckHelper(new RegistryKeyFactory(), new FileSystemPathOperations()));
    }
}
