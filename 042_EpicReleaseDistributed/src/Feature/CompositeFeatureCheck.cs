/*
 * Combines several feature checks into one result. Each inner check runs in order, and its result
 * is counted as installed, or else as compatible. The composite is installed only if every inner
 * result is installed. It is compatible only if it is not installed and every inner result is
 * installed or compatible. Its display name is the single non-empty name that the inner results
 * agree on.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Epic.Release.Distributed.Feature
{
    public class CompositeFeatureCheck : FeatureCheckBase
    {
        private readonly IReadOnlyCollection<IFeatureCheck> _innerChecks;

        public CompositeFeatureCheck(IReadOnlyCollection<IFeatureCheck> innerChecks)
        {
            _innerChecks = innerChecks ?? throw new ArgumentNullException(nameof(innerChecks));
        }

        public override IFeatureResult CheckFeature()
        {
            // ToArray runs every inner check before any counting starts, and the same array then
            // serves both the counts and the name resolution.
            IReadOnlyCollection<IFeatureResult> innerResults = CheckInnerFeatures().ToArray();

            var installCount = 0;
            var compatibleCount = 0;

            foreach (var innerResult in innerResults)
            {
                if (innerResult.IsInstalled)
                {
                    installCount++;
                }
                else if (innerResult.IsCompatible)
                {
                    compatibleCount++;
                }
            }

            // Example: inner results installed, compatible, installed give installCount 2 and
            // compatibleCount 1, so the composite is not installed but is compatible. An empty
            // collection counts as installed because 0 equals 0.
            var compositeResult = new FeatureResult(innerResults.Count == installCount)
                {DisplayName = ResolveDisplayName(innerResults)};
            compositeResult.IsCompatible =
                !compositeResult.IsInstalled && innerResults.Count == (installCount + compatibleCount);

            return compositeResult;
        }

        private IEnumerable<IFeatureResult> CheckInnerFeatures()
        {
            foreach (var featureCheck in _innerChecks)
            {
                // Because the using block spans the yield, each subscription stays open until the
                // next element is requested, and ToArray requests it at once.
                using (SubscribeTo(featureCheck))
                {
                    yield return featureCheck.CheckFeature();
                }
            }
        }

        /// <summary>
        /// Attempts to resolve the friendly name of the feature based on the feature results. If the non-empty
        /// names of the feature results differ then the final name will be empty.
        /// </summary>
        /// <param name="innerResults">The feature results.</param>
        /// <returns>The display name if resolution is possible, otherwise empty string.</returns>
        protected virtual string ResolveDisplayName(IReadOnlyCollection<IFeatureResult> innerResults)
        {
            var displayName = string.Empty;
            foreach (var result in innerResults)
            {
                if (string.IsNullOrEmpty(result.DisplayName))
                {
                    continue;
                }

                if (string.IsNullOrEmpty(displayName))
                {
                    displayName = result.DisplayName;
                }
                else if (displayName != result.DisplayName)
                {
                    return string.Empty;
                }
            }

            return displayName;
        }
    }
}
