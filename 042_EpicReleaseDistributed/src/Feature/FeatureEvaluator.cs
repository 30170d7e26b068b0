/*
 * Turns a serialized builder specification into a feature check through JSON deserialization, runs
 * it, and converts any failure into a negative result.
 */
using System;
using Epic.Release.Data;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.Feature
{
    // ReSharper disable once ClassNeverInstantiated.Global
    internal class FeatureEvaluator : AutomationObservableBase, IFeatureEvaluator
    {
        public IFeatureResult Evaluate(SerializedBuilderSpecification featureCheckSpecification)
        {
            // Building and running share one try block, so a deserialization failure and a check
            // failure are handled alike. An error is raised, the builder class and configuration
            // are logged, and FeatureResult(false) is returned instead of an exception.
            try
            {
                var featureCheck = BuildFeature(featureCheckSpecification);

                // The check's subscription is disposed before its result leaves the method.
                using (SubscribeTo(featureCheck))
                {
                    return featureCheck.CheckFeature();
                }
            }
            catch (Exception e)
            {
                OnError(new FeatureScanEvaluateFailedErrorData(e, this));
                var configurationString = string.IsNullOrEmpty(featureCheckSpecification.SerializedConfiguration) ?
                    "(null)" : featureCheckSpecification.SerializedConfiguration;
                OnVerbose("Failed feature details: builder class: " + featureCheckSpecification.BuilderClassName +
                         ", configuration: " + configurationString);
                OnDebug(e);
                return new FeatureResult(false);
            }
        }

        /// <summary>
        /// A new deserializer is created on each call. The specification supplies both the builder
        /// class name and its JSON configuration.
        /// </summary>
        private static IFeatureCheck BuildFeature(SerializedBuilderSpecification featureCheckSpecification)
        {
            var customerFeatureDeserializer = new JsonSpecificationDeserializer<IFeatureCheck>();
            return customerFeatureDeserializer.Deserialize(featureCheckSpecification);
        }
    }
}
