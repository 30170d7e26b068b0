namespace Epic.EnterpriseMonitoring.WindowsDataProvider.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// The performance counters the agent collects: groups of hosts, each with the metric types
    /// (performance categories) read from them.
    /// </summary>
    [Serializable]
    [XmlRoot("PerformanceCounters")]
    public class PerformanceCounterConfiguration
    {
        [XmlAttribute("on")]
        public bool On { get; set; }

        [XmlElement("MetricsGroup")]
        public List<PerformanceGroup> MetricsGroup { get; set; } = new List<PerformanceGroup>();
    }

    /// <summary>Hosts and the metric types collected from each of them.</summary>
    [Serializable]
    public class PerformanceGroup
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlArray("Hosts")]
        [XmlArrayItem("Host")]
        public List<string> Hosts { get; set; } = new List<string>();

        [XmlElement("MetricType")]
        public List<MetricType> PerformanceMetricTypes { get; set; } = new List<MetricType>();
    }

    /// <summary>
    /// A performance category: which of its instances and counters are read, how often (minutes),
    /// and the log type and resource type they are filed under. A metric type naming a source group
    /// takes its counters from the metric type of the same name in that group.
    /// </summary>
    [Serializable]
    public class MetricType
    {
        [XmlAttribute("name")]
        public string MetricTypeName { get; set; }

        [XmlAttribute("logType")]
        public string LogTypeName { get; set; }

        [XmlAttribute("resourceType")]
        public string ResourceTypeName { get; set; }

        [XmlAttribute("sourceGroup")]
        public string SourceGroup { get; set; }

        [XmlAttribute("interval")]
        public decimal CollectionInterval { get; set; }

        [XmlAttribute("priority")]
        public int Priority { get; set; }

        public InstanceSelection Instances { get; set; } = new InstanceSelection();

        [XmlElement("Metric")]
        public List<Metric> PerformanceMetrics { get; set; } = new List<Metric>();

        /// <summary>Takes the instances and counters of the metric type referenced.</summary>
        public void CopyFrom(MetricType source)
        {
            Instances = source.Instances;
            PerformanceMetrics = new List<Metric>(source.PerformanceMetrics);
            if (string.IsNullOrEmpty(LogTypeName))
            {
                LogTypeName = source.LogTypeName;
            }
            if (string.IsNullOrEmpty(ResourceTypeName))
            {
                ResourceTypeName = source.ResourceTypeName;
            }
        }
    }

    /// <summary>The instances of a category to read: by name, or matching a pattern.</summary>
    [Serializable]
    public class InstanceSelection
    {
        [XmlElement("Literal")]
        public List<string> Literals { get; set; } = new List<string>();

        [XmlElement("Regex")]
        public List<string> Regexes { get; set; } = new List<string>();
    }

    /// <summary>A counter of the category and how its value is filed.</summary>
    [Serializable]
    public class Metric
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("attribute")]
        public string AttributeName { get; set; }

        [XmlAttribute("computeDelta")]
        public bool ComputeDelta { get; set; }

        [XmlAttribute("sendNegativeDeltas")]
        public bool SendNegativeDeltas { get; set; }

        [XmlAttribute("precision")]
        public int Precision { get; set; } = 2;

        [XmlAttribute("conversionFactor")]
        public double ConversionFactor { get; set; } = 1;

        [XmlAttribute("thresholdValue")]
        public double ThresholdValue { get; set; }

        [XmlAttribute("thresholdOperator")]
        public string ThresholdOperator { get; set; }

        [XmlAttribute("thresholdInstance")]
        public string ThresholdInstance { get; set; }
    }

    /// <summary>The responsiveness benchmarks the agent runs.</summary>
    [Serializable]
    [XmlRoot("PerfCheck")]
    public class PerfCheckConfiguration
    {
        [XmlAttribute("on")]
        public bool On { get; set; }

        [XmlElement("Benchmark")]
        public List<Benchmark> BenchMarkList { get; set; } = new List<Benchmark>();
    }

    /// <summary>
    /// A benchmark: its calculation, how much work or how long, and how often (minutes). The
    /// queue orders benchmarks by when they run next, then by their place in the configuration.
    /// </summary>
    [Serializable]
    public class Benchmark : IComparable<Benchmark>
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("algorithm")]
        public string Algorithm { get; set; }

        [XmlAttribute("workUnits")]
        public int WorkUnits { get; set; }

        [XmlAttribute("elapsedTime")]
        public int ElapsedTime { get; set; }

        [XmlAttribute("interval")]
        public int Interval { get; set; }

        /// <summary>When the benchmark runs next (kept while running).</summary>
        [XmlIgnore]
        public DateTime NextTimeToRun { get; set; }

        /// <summary>The benchmark's place in the configuration, which orders benchmarks due at the same time.</summary>
        [XmlIgnore]
        public int ParsePosition { get; set; }

        public int CompareTo(Benchmark other)
        {
            int byTime = NextTimeToRun.CompareTo(other.NextTimeToRun);
            return byTime != 0 ? byTime : ParsePosition.CompareTo(other.ParsePosition);
        }
    }

    /// <summary>The hosts whose reachability the agent tests, how often (minutes) and with what packet size.</summary>
    [Serializable]
    [XmlRoot("NetworkStatus")]
    public class NetworkStatusConfiguration
    {
        [XmlAttribute("on")]
        public bool On { get; set; }

        [XmlAttribute("interval")]
        public double Interval { get; set; }

        [XmlAttribute("bufferSize")]
        public int BufferSize { get; set; }

        [XmlElement("Host")]
        public List<Host> Hosts { get; set; } = new List<Host>();
    }

    /// <summary>A host tested for reachability.</summary>
    [Serializable]
    public class Host
    {
        [XmlAttribute("name")]
        public string Name { get; set; }
    }

    /// <summary>The Windows services whose status the agent reports.</summary>
    [Serializable]
    [XmlRoot("ServiceStatus")]
    public class ServiceStatusConfiguration
    {
        [XmlAttribute("on")]
        public bool On { get; set; }

        [XmlElement("Service")]
        public List<Service> Services { get; set; } = new List<Service>();
    }

    /// <summary>A Windows service, by its service name.</summary>
    [Serializable]
    public class Service
    {
        [XmlAttribute("name")]
        public string Name { get; set; }
    }

    /// <summary>Whether the agent collects Citrix session start-up times.</summary>
    [Serializable]
    [XmlRoot("CitrixStartup")]
    public class CitrixStartupConfiguration
    {
        [XmlAttribute("on")]
        public bool On { get; set; }
    }
}
