using Epic.Release.Data;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Feature
{
    /// <summary>
    /// Evaluates a feature check specification against the installed system.
    /// </summary>
    internal interface IFeatureEvaluator : IAutomationObservable
    {
        /// <summary>
        /// Evaluates the specified feature check.
        /// </summary>
        /// <param name="featureCheckSpecification">The serialized feature check to evaluate.</param>
        IFeatureResult Evaluate(SerializedBuilderSpecification featureCheckSpecification);
    }
}
