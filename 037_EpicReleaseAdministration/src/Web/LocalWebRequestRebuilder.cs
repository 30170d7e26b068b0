using System;

using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// This class is used by Release Frontend in order to modify a web request in order to request a binding site that allows localhost web requests.
    /// </summary>
    public class LocalWebRequestRebuilder : AutomationObservableBase, ILocalWebRequestRebuilder
    {
        private readonly ILocalWebRequestBindingEvaluator _localWebRequestBindingEvaluator;

        /// <summary>
        /// Creates a new <see cref="LocalWebRequestRebuilder" /> instance.
        /// </summary>
        public LocalWebRequestRebuilder()
            : this(new LocalWebRequestBindingEvaluator(new WebBindingOperations()))
        {
        }

        /// <summary>
        /// Lets a different evaluator be supplied. The public constructor builds the default chain.
        /// </summary>
        internal LocalWebRequestRebuilder(ILocalWebRequestBindingEvaluator localWebRequestBindingEvaluator)
        {
            if (localWebRequestBindingEvaluator == null)
            {
                throw new ArgumentNullException(nameof(localWebRequestBindingEvaluator));
            }

            _localWebRequestBindingEvaluator = localWebRequestBindingEvaluator;
        }

        /// <summary>
        /// Builds an <see cref="IWebRequestInfo" /> instance to be used to send web requests from the local machine to the specified site.
        /// </summary>
        /// <param name="baseRequestUri">The base URI to use for sending requests.</param>
        /// <param name="siteName">Name of the site to build the local web request for.</param>
        /// <returns>A <see cref="IWebRequestInfo" /> instance built for serving requests made from the local machine.</returns>
        /// <exception cref="ArgumentNullException">Thrown when one of the required arguments is null.</exception>
        /// <exception cref="ArgumentException">Thrown when a required argument fails validation.</exception>
        public IWebRequestInfo BuildForLocalMachine(Uri baseRequestUri, string siteName)
        {
            if (baseRequestUri == null)
            {
                throw new ArgumentNullException(nameof(baseRequestUri));
            }

            if (!IisFunctions.IsValidWebsiteName(siteName))
            {
                throw new ArgumentException($@"""{siteName}"" is not a valid website name.", nameof(siteName));
            }

            IBindingInfo evaluatedBinding = GetBindingInfo(baseRequestUri, siteName);

            // The port always comes from the chosen binding, while the scheme, path and query stay
            // from baseRequestUri.
            UriBuilder uriBuilder = new UriBuilder(baseRequestUri)
            {
                Port = evaluatedBinding.EndPoint.Port
            };

            if (!BindingsHelper.HasWildcardIP(evaluatedBinding))
            {
                uriBuilder.Host = evaluatedBinding.EndPoint.Address.ToString();
            }

            // The Host header is overridden only when the binding requires a hostname, because IIS
            // selects that binding by Host header.
            return BindingsHelper.HasWildcardHost(evaluatedBinding)
                ? new WebRequestInfo(uriBuilder.Uri)
                : new WebRequestInfo(uriBuilder.Uri)
                {
                    OverrideHostHeader = evaluatedBinding.Hostname
                };
        }

        private IBindingInfo GetBindingInfo(Uri baseRequestUri, string siteName)
        {
            using (SubscribeTo(_localWebRequestBindingEvaluator))
            {
                // Uri.Scheme is always lowercase, so bindings are matched against lowercase
                // protocol names.
                return _localWebRequestBindingEvaluator.GetBindingForRequest(siteName, baseRequestUri.Scheme);
            }
        }
    }
}
