using System;
using System.Collections.Generic;

using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Evaluates what sort of binding would be used to serve web requests coming from the local machine for a particular website.
    /// </summary>
    public class LocalWebRequestBindingEvaluator : AutomationObservableBase, ILocalWebRequestBindingEvaluator
    {
        private readonly IWebBindingOperations _webBindingOperations;

        /// <summary>
        /// Creates a new <see cref="LocalWebRequestBindingEvaluator" /> instance.
        /// </summary>
        /// <param name="webBindingOperations"></param>
        public LocalWebRequestBindingEvaluator(IWebBindingOperations webBindingOperations)
        {
            if (webBindingOperations == null)
            {
                throw new ArgumentNullException(nameof(webBindingOperations));
            }

            _webBindingOperations = webBindingOperations;
        }

        /// <summary>
        /// Returns a binding that would be used to serve web requests coming from the local machine for the specified website with the prioritization of bindings with wildcard hostnames.
        /// </summary>
        /// <param name="siteName">Website name</param>
        /// <param name="protocol">Protocol</param>
        /// <returns>Returns <see cref="DefaultBindingInfo" /> instance if the website doesn't contain the specified protocol</returns>
        public IBindingInfo GetBindingForRequest(string siteName, string protocol)
        {
            IBindingInfo binding = GetBindingForRequestNoFallback(siteName, protocol);

            if (binding == null)
            {
                OnWarning($"No bindings were found in website {siteName} for the {protocol} protocol.");
                // This method never returns null. A site with no binding for the protocol yields a
                // DefaultBindingInfo.
                return new DefaultBindingInfo(protocol);
            }

            return binding;
        }

        /// <summary>
        /// Returns a binding that would be used to serve web requests coming from the local machine for the specified website with the prioritization
        /// of bindings with wildcard hostnames.
        /// </summary>
        /// <param name="siteName">Website name</param>
        /// <param name="protocol">Protocol</param>
        /// <returns>
        /// Returns <c>null</c> if no bindings exist on the target site for the specified protocol.
        /// </returns>
        public IBindingInfo GetBindingForRequestNoFallback(string siteName, string protocol)
        {
            // Priority: (1) a binding with a wildcard IP and a wildcard host is returned at once.
            // (2) Otherwise the first wildcard-IP binding with a hostname. (3) Then the first
            // specific-IP binding with a wildcard host. (4) Then the first remaining binding with
            // a hostname. Within each tier, the earliest binding wins.
            IBindingInfo wildcardIPWithHostname = null;
            IBindingInfo wildcardIPAndHostname = null;
            IBindingInfo hostname = null;

            foreach (IBindingInfo binding in GetBindings(siteName))
            {
                // string.Equals is ordinal and case-sensitive, so "HTTP" does not match "http".
                if (string.Equals(protocol, binding.Protocol))
                {
                    if (BindingsHelper.HasWildcardIP(binding))
                    {
                        if (BindingsHelper.HasWildcardHost(binding))
                        {
                            return binding;
                        }

                        // A wildcard-IP binding with a hostname also falls through to the hostname
                        // slot below. It can never win there, because this slot is checked first.
                        wildcardIPWithHostname = wildcardIPWithHostname ?? binding;
                    }

                    if (BindingsHelper.HasWildcardHost(binding))
                    {
                        wildcardIPAndHostname = wildcardIPAndHostname ?? binding;
                    }
                    else
                    {
                        hostname = hostname ?? binding;
                    }
                }
            }

            return wildcardIPWithHostname ?? wildcardIPAndHostname ?? hostname;
        }

        private IReadOnlyCollection<IBindingInfo> GetBindings(string siteName)
        {
            // The subscription lasts only for this call and is disposed on return.
            using (SubscribeTo(_webBindingOperations))
            {
                return _webBindingOperations.GetIPPortHostBindings(siteName);
            }
        }
    }
}
