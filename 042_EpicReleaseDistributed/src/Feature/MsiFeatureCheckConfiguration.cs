/*
 * Settable MSI check settings. RequiredFeatures defaults to an empty array, so the builder's
 * ToList call works when no features are given.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Epic.Release.Distributed.Feature
{
    public class MsiFeatureCheckConfiguration : IMsiFeatureCheckConfiguration
    {
        public Guid ProductCode { get; set; }
        public Guid? PackageCode { get; set; }
        public bool IsThirdParty { get; set; }
        public IReadOnlyCollection<string> RequiredFeatures { get; set; } = Enumerable.Empty<string>().ToArray();
    }
}
