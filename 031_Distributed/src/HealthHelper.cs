/*
 * Builds the "See <url> for details." text that points a user at an instance's status page, and
 * holds the shared health-check timeout.
 */
using System;
using Epic.Release.Administration.Web;

namespace Epic.EnterpriseServices.Distributed
{
    internal static class HealthHelper
    {
        /// <summary>
        /// 2 × 60 × 1000 = 120000 ms, which is two minutes.
        /// </summary>
        public const int HealthCheckTimeoutInMs = 2 * 60 * 1000;

        public static string GetUserUrlMessage(string instanceName)
        {
            var uriBuilder = new UriBuilder
            {
                Scheme = Uri.UriSchemeHttp,
                Host = Environment.MachineName,
                Path = instanceName + "/StatusPage/Main.aspx",
            };

            var url = uriBuilder.Uri;

            return GetUrlMessage(url);
        }

        /// <summary>
        /// Unlike the one-argument overload, this overload takes the scheme and port from the
        /// website's bindings.
        /// </summary>
        public static string GetUserUrlMessage(
            string instanceName,
            string websiteName,
            ILocalWebRequestBindingEvaluator bindingEvaluator)
        {
            var endUserHealthPage =
                GetHealthPage(instanceName, websiteName, bindingEvaluator);

            return GetUrlMessage(endUserHealthPage);
        }

        private static Uri GetHealthPage(
            string instanceName,
            string websiteName,
            ILocalWebRequestBindingEvaluator bindingEvaluator)
        {
            // Each lookup may return null. An https binding is preferred over an http one when
            // both exist.
            var httpBinding = bindingEvaluator.GetBindingForRequestNoFallback(websiteName, Uri.UriSchemeHttp);
            var httpsBinding = bindingEvaluator.GetBindingForRequestNoFallback(websiteName, Uri.UriSchemeHttps);
            var bestBinding = httpsBinding ?? httpBinding;

            var uriBuilder = new UriBuilder
            {
                Scheme = bestBinding?.Protocol ?? Uri.UriSchemeHttp,
                Host = Environment.MachineName,
                Path = instanceName + "/StatusPage/Main.aspx",
                Port = bestBinding?.EndPoint.Port ?? 80
            };

            var url = uriBuilder.Uri;

            return url;
        }

        private static string GetUrlMessage(Uri endUserHealthPage)
        {
            return $"See {endUserHealthPage.AbsoluteUri} for details.";
        }
    }
}
