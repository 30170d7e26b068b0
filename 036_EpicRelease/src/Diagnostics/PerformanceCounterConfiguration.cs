using System;
using System.Diagnostics;

namespace Epic.Release.Diagnostics
{
    /// <summary>
    /// One counter a performance counter category should hold.
    /// </summary>
    public class PerformanceCounterConfiguration
    {
        public PerformanceCounterConfiguration(string name, string helpText, PerformanceCounterType counterType)
        {
            if (String.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException(nameof(name));
            }

            Name        = name;
            HelpText    = helpText;
            CounterType = counterType;
        }

        public string Name { get; }

        public string HelpText { get; }

        public PerformanceCounterType CounterType { get; }
    }
}
