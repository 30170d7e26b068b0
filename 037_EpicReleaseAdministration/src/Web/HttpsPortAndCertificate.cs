/*
 * Makes sure a website has an HTTPS binding on port 443 with an SSL certificate, working through a
 * ServerManager that the caller supplies. Set first inspects the current HTTPS binding and decides
 * whether to create one, replace it to attach a certificate, or only rewrite its port, and then
 * commits. The certificate search tries the WebHosting store and then Root, both under the current
 * user. If both fail, the error is reported and Set returns false.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using Epic.Release.Diagnostics;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    public class HttpsPortAndCertificate : AutomationObservableBase
    {
        /// <summary>
        /// Belongs to the caller: Set commits through it but never disposes it.
        /// </summary>
        private ServerManager _serverManager;
        private string _websiteName;

        public HttpsPortAndCertificate(ServerManager serverManager, string websiteName)
        {
            _serverManager = serverManager;
            _websiteName = websiteName;
        }

        public bool Set()
        {
            // Gives "*:443:", meaning all addresses, port 443 and no host name.
            string bindingInformationWithExpectedPort = string.Format("{0}:{1}:{2}", "*", 443, string.Empty);
            string bindingInformation;
            bool createNewBinding = false;
            bool changeBindingPort = false;
            bool addCertificate = false;

            OnDebug("About to check HTTPS port and certificate in IIS");
            var site = _serverManager.Sites[_websiteName];
            var binding = IisFunctions.GetHttpsBinding(site);
            if (binding == null)
            {
                OnDebug(string.Format("A binding for the {0} protocol was not listed.", Uri.UriSchemeHttps));
                createNewBinding = true;
                bindingInformation = bindingInformationWithExpectedPort;
            }
            else
            {
                // A certificate counts as missing when either the store name or the hash is empty;
                // both must be present to skip the certificate step.
                if (string.IsNullOrEmpty(binding.CertificateStoreName) || ((binding.CertificateHash == null) || (binding.CertificateHash.Length == 0)))
                {
                    addCertificate = true;
                }
                else
                {
                    OnVerbose(string.Format("The {0} binding already has a certificate assigned.", Uri.UriSchemeHttps));
                }

                // A binding with no endpoint is treated the same as one on the wrong port.
                if ((binding.EndPoint == null) || (binding.EndPoint.Port != 443))
                {
                    changeBindingPort = true;
                    bindingInformation = bindingInformationWithExpectedPort;
                }
                else
                {
                    OnVerbose(string.Format("The {0} binding already uses port {1}.", Uri.UriSchemeHttps, 443));
                    bindingInformation = binding.BindingInformation;
                }
            }

            // Creating a binding or adding a certificate takes priority, and the port is fixed in
            // the same step, so the port-only branch runs only when a certificate was already
            // present.
            if (createNewBinding || addCertificate)
            {
                string certStoreName = "WebHosting";
                // Gets cert from webhosting store 
                X509Certificate2 cert = IisFunctions.GetSslCertificate(certStoreName, StoreLocation.CurrentUser, true,
                    false);

                // If no webhosting store certificate was found, check the root
                // Note that according to the known issue list SSL certificates are supposed to be in the webhosting 
                // store but for backwards compatibility we will check root next.
                if (cert == null)
                {
                    OnVerbose(string.Format("An SSL certificate could not be found in the {0} store. The {1} store will be checked instead.", certStoreName, StoreName.Root.ToString()));
                    certStoreName = StoreName.Root.ToString();
                    cert = IisFunctions.GetSslCertificate(certStoreName, StoreLocation.CurrentUser, true, false);
                }

                // No certificate found in any store, this is a fatal error
                if (cert == null)
                {
                    OnError(Knowledgebase.GetUnableToObtainCertificateError(this));
                    return false;
                }

                // An existing binding is removed and re-added with the certificate. The new
                // binding uses bindingInformation, which is "*:443:" when the port was also wrong
                // and the old binding's own information otherwise.
                if (!createNewBinding)
                {
                    site.Bindings.Remove(binding);
                }

                binding = site.Bindings.Add(bindingInformation, cert.GetCertHash(), certStoreName);
                // The protocol is set after Add so the new binding is marked as https before the
                // commit.
                binding.Protocol = Uri.UriSchemeHttps;
                _serverManager.CommitChanges();

                if (createNewBinding)
                {
                    OnVerbose(string.Format("A new binding was created for {0} using port {1} and an SSL certificate.", Uri.UriSchemeHttps, 443));
                }
                else
                {
                    OnVerbose(string.Format("The {0} binding was updated to use an SSL certificate.", Uri.UriSchemeHttps));
                }
            }
            else if (changeBindingPort)
            {
                // For example, "*:443:" splits into "*", "443" and "", the port slot is set to
                // 443, and the parts are joined back into "*:443:".
                var parts = bindingInformation.Split(':');
                parts[1] = 443.ToString();
                binding.BindingInformation = string.Join(':'.ToString(), parts);
                _serverManager.CommitChanges();
                OnVerbose(string.Format("The {0} binding was updated to use port {1}.", Uri.UriSchemeHttps, 443));
            }
            return true;
        }
    }
}
