using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Administration.Service
{
    /// <summary>
    /// Problem checking service account. Inherits from <see cref="KnowledgebaseErrorData" />.
    /// </summary>
    internal class ServiceAccountVerifierError : KnowledgebaseErrorData
    {
        /// <inheritdoc/>
        public ServiceAccountVerifierError(string serviceName, Exception innerException, IAutomationObservable target)
            : base(new ApplicationException($"An error occurred when checking service {serviceName}: {innerException.Message}", innerException),
                  "46001", nameof(ServiceAccountVerifierError),
                  ErrorDataType.InvalidOperation, target)
        {
        }
    }
}
