using System;
using Epic.Release.Distributed.ActionHelpers;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ClientApi;

namespace Epic.Release.Distributed.ActionData.Conditions.EpicWebView2
{
    public class InstalledWV2ApplicationInstallationConditionAction : ObservableOperationBase<bool>
    {
        private readonly IWebView2RegistryCheckHelper _webView2RegistryCheckHelper;
        private readonly InstalledWV2ApplicationInstallationConditionInput _data;


        public InstalledWV2ApplicationInstallationConditionAction(InstalledWV2ApplicationInstallationConditionInput data, IWebView2RegistryCheckHelper webView2RegistryCheckHelper)
        {
            _data = data ?? throw new ArgumentNullException(nameof(data));
            _webView2RegistryCheckHelper = webView2RegistryCheckHelper ?? throw new ArgumentNullException(nameof(webView2RegistryCheckHelper));
        }

        public override bool Execute()
        {
            OnVerbose("Validating if a backup WebView2 download should be blocked if a WebView2 application isn't installed.");

            try
            {
                using (SubscribeTo(_webView2RegistryCheckHelper))
                {
                    if (_data.ApplicationId == Application.SlackEpicWebView2)
                    {
                        if(!string.IsNullOrEmpty(_webView2RegistryCheckHelper.GetHyperdriveInstallApplicationDrive()))
                        {
                            return false;
                        }
                    }
                    return string.IsNullOrEmpty(_webView2RegistryCheckHelper.GetEpicInstallApplicationDrive(_data.ApplicationId));
                }
            }
            catch (Exception e)
            {
                OnVerbose("Could not determine whether or not a WebView2 application is installed for the following reason: " + e.Message);
            }

            return true;
        }
    }
}
