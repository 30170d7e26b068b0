using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Evaluates an appropriate binding to use for a local (on the same machine)
    /// web call to a site by site name.
    /// </summary>
    public interface ILocalWebRequestBindingEvaluator : IAutomationObservable
    {
        /// <summary>
        /// Retrieves binding information for a given protocol on a given http site.
        /// </summary>
        /// <param name="siteName">The name of the website to retrieve the binding for.</param>
        /// <param name="protocol">The protocal of the binding to retrieve.</param>
        /// <returns>The binding information.</returns>
        IBindingInfo GetBindingForRequest(string siteName, string protocol);

        /// <summary>
        /// Retrieves binding information for a given protocol on a given http site, without a fallback
        /// </summary>
        /// <param name="siteName">The name of the website to retrieve the binding for.</param>
        /// <param name="protocol">The protocal of the binding to retrieve.</param>
        IBindingInfo GetBindingForRequestNoFallback(string siteName, string protocol);
    }
}
