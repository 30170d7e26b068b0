using Epic.Release.Diagnostics;
using System;
using System.Collections.Generic;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Defines methods to retrieve information on website bindings.
    /// </summary>
    public class WebBindingOperations : AutomationObservableBase, IWebBindingOperations
    {
        /// <summary>
        /// Retrieves a list of IP:Port:Host bindings for the provided website.
        /// </summary>
        /// <param name="siteName">The website to get the bindings for.</param>
        /// <returns>The list of IP:Port:Host bindings for the given website.</returns>
        public IReadOnlyCollection<IBindingInfo> GetIPPortHostBindings(string siteName)
        {
            // Never throws. Any failure is logged as a warning, and the caller gets the bindings
            // gathered so far, possibly none.
            var bindings = new List<IBindingInfo>();
            try
            {
                using (var serverManager = new Microsoft.Web.Administration.ServerManager())
                {
                    var website = serverManager.Sites[siteName];
                    // A site name that is not found yields an empty list and no warning.
                    if (website != null)
                    {
                        foreach (var binding in website.Bindings)
                        {
                            // Caught per binding so one unreadable binding does not drop the rest.
                            try
                            {
                                // Only IP:Port:Host bindings are kept; the others are skipped
                                // silently.
                                if (binding.IsIPPortHostBinding)
                                {
                                    bindings.Add(new BindingInfo(binding));                                   
                                }
                            }
                            catch (Exception e)
                            {
                                OnWarning($"An exception occurred when retrieving information on bindings for website {siteName}: {e.Message}");
                                OnDebug(e);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                OnWarning($"An exception occurred when retrieving information on bindings for website {siteName}: {e.Message}");
                OnDebug(e);
            }

            return bindings;
        }      
    }
}
