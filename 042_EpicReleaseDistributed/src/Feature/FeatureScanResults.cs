/*
 * Holds feature results keyed by an integer identifier.
 */
using System.Collections.Generic;

namespace Epic.Release.Distributed.Feature
{
    public class FeatureScanResults
    {
        public IDictionary<int, IFeatureResult> FeatureResults { get; set; }
    }
}
