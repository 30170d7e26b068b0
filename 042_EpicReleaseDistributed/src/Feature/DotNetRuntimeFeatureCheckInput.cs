/*
 * Configuration for the .NET runtime check: the required versions keyed by framework name, and the
 * base text for the display name.
 */
using System.Collections.Generic;

namespace Epic.Release.Distributed.Feature
{
    public class DotNetRuntimeFeatureCheckInput
    {
        public IReadOnlyDictionary<string, DotNetRuntimeVersionRequirement> RuntimeVersionRequirements { get; set; }

        public string BaseDisplayName { get; set; }
    }
}
