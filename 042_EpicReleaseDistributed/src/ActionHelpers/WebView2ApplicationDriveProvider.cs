using System;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;

namespace Epic.Release.Distributed.ActionHelpers
{
    /// <summary>
    /// Provides functionality for getting the preferred drive for a specific application.
    /// </summary>
    public class WebView2ApplicationDriveProvider : AutomationObservableBase, IApplicationDriveProvider
    {
        private readonly IWebView2RegistryCheckHelper _webView2RegistryCheckHelper;

        /// <summary>
        /// Initializes a new instance of the <see cref="WebView2ApplicationDriveProvider"/> class.
        /// </summary>
        public WebView2ApplicationDriveProvider(IWebView2RegistryCheckHelper webView2RegistryCheckHelper)
        {
            // The helper is required. Null fails at construction instead of at the first lookup.
            _webView2RegistryCheckHelper = webView2RegistryCheckHelper ?? throw new ArgumentNullException(nameof(webView2RegistryCheckHelper));
        }

        /// <summary>
        /// Gets the drive where the application should be installed.
        /// </summary>
        public string GetApplicationDrive(IInstallExeHelperData data)
        {
            // Relays the helper's verbose and debug messages to this provider's observers until
            // the lookup returns. data.AlreadyInstalledData must be non-null.
            using (SubscribeTo(_webView2RegistryCheckHelper))
            {
                //check in Hyperdrive first
                if (data.AlreadyInstalledData.AppId == ClientApi.Application.WV2ECLIPSE)
                {
                    // Only WV2ECLIPSE checks HyperdriveRegistryPath first. The helper returns an
                    // empty string on any failure, so a blank result falls through to the install
                    // key.
                    var hyperdriveInstallLocationDrive = _webView2RegistryCheckHelper.GetHyperdriveInstallApplicationDrive();
                    if (!string.IsNullOrWhiteSpace(hyperdriveInstallLocationDrive))
                    {
                        return hyperdriveInstallLocationDrive;
                    }
                }
                
                //check in Epic install
                return _webView2RegistryCheckHelper.GetEpicInstallApplicationDrive(data.AlreadyInstalledData.AppId);
            }
        }
    }
}
