using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Service
{
    /// <summary>
    /// Service not found when checking service account. Inherits from <see cref="KnowledgebaseErrorData" />.
    /// </summary>
    internal class ServiceAccountVerifierServiceNotFound : KnowledgebaseErrorData
    {
        /// <inheritdoc/>
        public ServiceAccountVerifierServiceNotFound(string serviceName, IAutomationObservable target)
            : base(new ApplicationException($"Could not find service {serviceName}"),
                  "46002", nameof(ServiceAccountVerifierServiceNotFound),
                  ErrorDataType.ObjectNotFound, target)
        {
        }
    }
}
