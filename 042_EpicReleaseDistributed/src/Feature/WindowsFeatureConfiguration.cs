/*
 * Settable list of Windows feature identifiers read by WindowsFeatureCheckBuilder.
 */
using System.Collections.Generic;

namespace Epic.Release.Distributed.Feature
{
    public class WindowsFeatureConfiguration : IWindowsFeatureConfiguration
    {
        public IReadOnlyCollection<string> FeatureIdentifiers { get; set; }
    }
}
