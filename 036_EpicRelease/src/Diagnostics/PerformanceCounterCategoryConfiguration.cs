using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// A performance counter category and the counters it should hold. CompatibleCounters, when
    /// set, is the smaller set an older installation may hold and still be used.
    /// </summary>
    public class PerformanceCounterCategoryConfiguration
    {
        public PerformanceCounterCategoryConfiguration(string name, string helpText, PerformanceCounterCategoryType categoryType, PerformanceCounterConfiguration[] counters)
        {
            if (String.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException(nameof(name));
            }

            Name         = name;
            HelpText     = helpText;
            CategoryType = categoryType;
            Counters     = counters ?? throw new ArgumentNullException(nameof(counters));
        }

        public string Name { get; }

        public string HelpText { get; }

        public PerformanceCounterCategoryType CategoryType { get; }

        public IReadOnlyList<PerformanceCounterConfiguration> Counters { get; }

        public IEnumerable<PerformanceCounterConfiguration> CompatibleCounters { get; set; }
    }
}
