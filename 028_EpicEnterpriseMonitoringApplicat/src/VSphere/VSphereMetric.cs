/*
 * Immutable pairing of a metric name with its MetricLevel; a null or an empty name both throw
 * ArgumentNullException.
 */
using System;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
    internal class VSphereMetric : IVSphereMetric
    {
        public VSphereMetric(MetricLevel level, string name)
        {
            if (String.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException(nameof(name));
            }

            Level = level;
            Name = name;
        }

        public MetricLevel Level { get; }

        public string Name { get; }
    }
}
