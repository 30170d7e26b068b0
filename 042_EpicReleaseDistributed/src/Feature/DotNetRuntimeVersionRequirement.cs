/*
 * Version bounds for one framework. MinimumVersion is the ideal lower bound,
 * ExcludedMaximumVersion is an exclusive upper bound and MinimumCompatibleVersion is an optional
 * lower fallback.
 */
using System;

namespace Epic.Release.Distributed.Feature
{
    public class DotNetRuntimeVersionRequirement
    {
        public Version MinimumVersion { get; set; }

        public Version ExcludedMaximumVersion { get; set; }

        public Version MinimumCompatibleVersion { get; set; }
    }
}
