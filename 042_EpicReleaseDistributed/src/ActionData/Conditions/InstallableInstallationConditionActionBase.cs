using Epic.Release.Deployment;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.ActionData.Conditions
{
    public abstract class InstallableInstallationConditionActionBase<T> : ObservableOperationBase<bool>
        where T : IInstallable
    {
        protected abstract T GetInstallable();

        public override bool Execute()
        {
            OnVerbose("Validating if application is installed");
            try
            {
                var installable = GetInstallable();

                using (SubscribeTo(installable))
                {
                    if (installable.GetStatus() == InstallationStatus.Installed)
                    {
                        return ShouldExecuteIfInstalled();
                    }
                }
            }
            catch { }

            OnVerbose("Application is not installed");
            return false;
        }

        protected virtual bool ShouldExecuteIfInstalled()
        {
            OnVerbose("Application is installed");
            return true;
        }
    }
}
