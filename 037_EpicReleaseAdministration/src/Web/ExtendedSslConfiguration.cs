/*
 * Writes SSL-related settings into an installation's web.config: the WCF webHttpBinding security
 * mode and the authenticationService requireSSL flag. Both setters log the intended value and skip
 * writing when whatIf is set. Otherwise they ensure the element exists before setting its
 * attribute and commit through the installation. Any exception is reported as an error message
 * instead of being thrown.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Web
{
    public class ExtendedSslConfiguration : AutomationObservableBase
    {
        private const string WebHttpBindingSecurity = @"configuration/system.serviceModel/bindings/webHttpBinding/binding/security";
        private const string AuthenticationServiceSslRequirement = @"configuration/system.web.extensions/scripting/webServices/authenticationService";

        internal string ApplicationName { get; private set; }

        internal DeploymentPackagePayloadInstallation Installation { get; private set; }

        public ExtendedSslConfiguration(string applicationName, DeploymentPackagePayloadInstallation installation)
        {
            ApplicationName = applicationName;
            Installation = installation;
        }

        public void SetWcfWebHttpBindingSsl(bool sslEnabled, bool whatIf)
        {
	        // true maps to the WCF security mode "Transport" and false maps to "None".
	        string sslEnabledString = sslEnabled ? "Transport" : "None";
            OnVerbose(string.Format(System.Globalization.CultureInfo.CurrentCulture, "Setting WebHttpBinding security mode for application {0} to {1}.", ApplicationName, sslEnabledString));

	        if (!whatIf)
	        {
                try
		        {
			        Installation.WebApplication.WebConfig.EnsureConfigSection(WebHttpBindingSecurity);
			        Installation.WebApplication.WebConfig.SetElementAttribute(WebHttpBindingSecurity, "mode", sslEnabledString);
			        // The installation's Commit saves the change; an exception from any of these
			        // three steps goes to the catch below.
			        Installation.Commit();
                }
                catch (Exception ex)
                {
                    OnError(Knowledgebase.GetWebHttpBindingSecurityNotSet(ex, this));
                }
	        }
        }

        public void SetAuthenticationServiceSsl(bool sslEnabled, bool whatIf)
        {
            OnVerbose(string.Format(System.Globalization.CultureInfo.CurrentCulture, "Setting authenticationService SSL requirement for application {0} to {1}.", ApplicationName, sslEnabled));

            if (!whatIf)
            {
                try
                {
                    Installation.WebApplication.WebConfig.EnsureConfigSection(AuthenticationServiceSslRequirement);
                    // bool.ToString gives "True" or "False", so the attribute is written with a
                    // capital first letter.
                    Installation.WebApplication.WebConfig.SetElementAttribute(AuthenticationServiceSslRequirement, "requireSSL", sslEnabled.ToString());
                    Installation.Commit();
                }
                catch (Exception ex)
                {
                    OnError(Knowledgebase.GetAuthenticationServiceSslRequirementNotSet(ex, this));
                }
            }
        }
    }
}
