/*
 * Base for POST download requests that need the client's force flag as an optional trailing URL
 * segment; it keeps the client context it is given, which must not be null.
 */
using System;

namespace Epic.Release.Distributed.WebRequests
{
    public abstract class PackageDownloadPostBase<TBodyData> : PostWebRequestBase<TBodyData> where TBodyData : class
    {
        private readonly IClientContext _clientContext;

        internal PackageDownloadPostBase(string actionName, TBodyData bodyData, IClientContext context) : 
            base(actionName, bodyData)
        {   
            _clientContext = context ?? throw new ArgumentNullException(nameof(context));
        }

        protected string GetIsForceParameter()
        {
            string isForceParameter = IsForceParameterHelper();
            if (!string.IsNullOrWhiteSpace(isForceParameter))
            {
                // A forced client yields "/True"; an unforced one yields an empty string, so no
                // segment is added.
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
