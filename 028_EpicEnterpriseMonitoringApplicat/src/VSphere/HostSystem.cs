/*
 * Collects one vSphere host's data from property-collector results and performance queries.
 * AddObjectContent checks that the object is a HostSystem, copies the name, CPU package details
 * and VM references into properties, and passes every other property to the static metric
 * collection. AddPerfMetrics hands performance series to the perf collection unchanged.
 * MemorySizeInMB reads hardware.memorySize back from the static metrics, so it throws until that
 * property has been added. VirtualMachines starts as an empty set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{

    internal class HostSystem : IHostSystem
    {
        private const string ObjectContentType = "HostSystem";

        public HostSystem()
            : this(new StaticMetricCollection(), new PerfMetricCollection())
        {
        }

        internal HostSystem(
            IStaticMetricCollection hostMetrics,
            IPerfMetricCollection hostPerfMetrics
        )
        {
            VirtualMachines = new HashSet<IVirtualMachine>();
            // Null collections are rejected here, so later calls use both collections without null
            // checks.
            HostMetrics = hostMetrics ?? throw new ArgumentNullException(nameof(hostMetrics));
            HostPerformance = hostPerfMetrics ?? throw new ArgumentNullException(nameof(hostPerfMetrics));
        }

        public string Name { get; private set; }
        public int NumCpu { get; private set; }
        public long CpuSpeedHz { get; private set; }
        public string CpuDescription { get; private set; }
        public Vim25Api.ManagedObjectReference HostRef { get; private set; }
        public Vim25Api.ManagedObjectReference[] VirtualMachineReferences { get; set; }
        public ISet<IVirtualMachine> VirtualMachines { get; }
        public IStaticMetricCollection HostMetrics { get; }
        public IPerfMetricCollection HostPerformance { get; }
        /// <summary>
        /// Uses group separators and no decimals: 17179869184 bytes gives 16384, shown as "16,384".
        /// </summary>
        public string MemorySizeInMB => GetMemorySizeInMB()
            .ToString("N0", CultureInfo.InvariantCulture);

        public void AddObjectContent(Vim25Api.ObjectContent objectContent)
        {
            var type = objectContent?.obj?.type;
            // A null objectContent or obj gives a null type, which fails this comparison and
            // raises ArgumentException instead of a NullReferenceException.
            if (!string.Equals(type, ObjectContentType))
            {
                throw new ArgumentException(
                    "Expected objectContent to be of type: HostSystem. Was " + type + "."
                );
            }

            foreach (var dynamicProperty in objectContent.propSet)
            {
                // Properties handled here are kept out of HostMetrics.
                if (TryHandleSpecialCase(dynamicProperty)) { continue; }

                HostMetrics.AddMetric(dynamicProperty);
            }

            // This is set only after every property succeeds, so if a cast throws, HostRef keeps
            // its old value.
            HostRef = objectContent.obj;
        }

        private bool TryHandleSpecialCase(
            Vim25Api.DynamicProperty dynamicProperty
        )
        {
            switch (dynamicProperty.name)
            {
                case "name":
                    Name = (string) dynamicProperty.val;
                    return true;
                case "hardware.cpuPkg":
                    var cpuPackages = (Vim25Api.HostCpuPackage[]) dynamicProperty.val;
                    NumCpu = cpuPackages.Length;
                    // With no packages, break skips the description and speed and returns false,
                    // so the empty cpuPkg property also goes into HostMetrics.
                    if (NumCpu == 0) { break; }

                    CpuDescription = cpuPackages[0].description;
                    CpuSpeedHz = cpuPackages[0].hz;
                    // Collapses runs of whitespace, so "Xeon   CPU" becomes "Xeon CPU".
                    CpuDescription = System.Text.RegularExpressions.Regex.Replace(CpuDescription, @"\s+", " ");
                    return true;
                case "vm":
                    VirtualMachineReferences = (Vim25Api.ManagedObjectReference[]) dynamicProperty.val;
                    return true;
            }

            return false;
        }

        public void AddPerfMetrics(
            IPerformanceCountersInfo perfCountersInfoById,
            IReadOnlyCollection<Vim25Api.PerfMetricSeriesCSV> perfMetricsValues
        )
        {
            HostPerformance.AddPerfMetrics(perfCountersInfoById, perfMetricsValues);
        }

        private double GetMemorySizeInMB()
        {
            if (!HostMetrics.TryGetMetric("hardware.memorySize", out IStaticMetric hostMemory))
            {
                throw new Exception("hardware.memorySize not found on host " + Name);
            }

            // The stored value is read as a byte count, and long.Parse throws if it is not
            // numeric.
            return ToMB(long.Parse(hostMemory.Value));
        }

        /// <summary>
        /// The double literals make the division fractional rather than integer.
        /// </summary>
        private static double ToMB(long memorySizeInBytes) => memorySizeInBytes / 1024d / 1024d;
    }
}
