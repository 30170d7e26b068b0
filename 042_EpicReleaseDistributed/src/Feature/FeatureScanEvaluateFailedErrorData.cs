using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// Feature scan failure operation has failed.
    /// </summary>
    internal class FeatureScanEvaluateFailedErrorData : KnowledgebaseErrorData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FeatureScanEvaluateFailedErrorData"/> class.
        /// </summary>
        /// <param name="innerException"><see cref="ErrorData.InnerException"/></param>
        /// <param name="target">Target whose failure to satisfy features triggered this.</param>
        public FeatureScanEvaluateFailedErrorData(Exception innerException, FeatureEvaluator target) :
            base(new ApplicationException($"Failed to evaluate a feature due to an exception. The feature will be considered not installed. Error message: {innerException.Message}", innerException), "42041", "FeatureScanEvaluateFailed", ErrorDataType.Precondition, target)
        {
        }
    }
}
