namespace Epic.Release.Distributed.Settings
{
    using System.Collections.Generic;
    using Epic.Release.Data;

    /// <summary>
    /// Represents a set of feature scan settings.
    /// </summary>
    public class FeatureScanSettings
    {
        /// <summary>
        /// Gets or sets a mapping from feature check ids to serialized builder specifications.
        /// </summary>
        public IDictionary<int, SerializedBuilderSpecification> FeatureCheckSpecificationMap { get; set; }
    }
}
