/*
 * Base for download-source requests that carry the same optional force segment: when the client
 * context's IsForce is true, GetIsForceParameter returns "/True", otherwise an empty string.
 */
using System;

namespace Epic.Release.Distributed.WebRequests
{
    public abstract class PackageDownloadSourcesRequestBase : WebRequestBase
    {
        private readonly IClientContext _clientContext;

        internal PackageDownloadSourcesRequestBase(string actionName, IClientContext context) : 
            base(actionName)
        {
            // A null context throws here at construction, not later when parameters are built.
            _clientContext = context ?? throw new ArgumentNullException(nameof(context));
        }

        protected string GetIsForceParameter()
        {
            string isForceParameter = IsForceParameterHelper();
            if (!string.IsNullOrWhiteSpace(isForceParameter))
            {
                return $"/{isForceParameter}";
            }

            return string.Empty;
        }

        private string IsForceParameterHelper()
        {
            return _clientContext.IsForce ? _clientContext.IsForce.ToString() : "";
        }
    }
}
