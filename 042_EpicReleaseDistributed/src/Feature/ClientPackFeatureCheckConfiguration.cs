/*
 * Settable holder for the product, patch and optional base package codes that
 * ClientPackFeatureCheckBuilder reads.
 */
using System;

namespace Epic.Release.Distributed.Feature
{
    public class ClientPackFeatureCheckConfiguration : IClientPackFeatureCheckConfiguration
    {
        public Guid ProductCode { get; set; }
        public Guid? BasePackageCode { get; set; }
        public Guid PatchCode { get; set; }
    }
}
