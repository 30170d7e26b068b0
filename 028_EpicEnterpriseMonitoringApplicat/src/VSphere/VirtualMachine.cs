/*
 * Builds one virtual machine record from a vSphere property set: AddObjectContent checks the
 * object type, moves the name and power state into their own properties, and stores every other
 * property as a static metric. VmRef is set only after all properties are processed, and the
 * provider's query methods treat a null VmRef as a failed VM. Performance series are passed
 * straight to the VM's performance collection.
 */
using System;
using System.Collections.Generic;
using Vim25Api;
using Epic.EnterpriseMonitoring.ApplicationLogic.VSphere.VIJsonApi;
using static Epic.EnterpriseMonitoring.ApplicationLogic.CommonALC;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
    internal class VirtualMachine : IVirtualMachine
    {
        private const string ObjectContentType = "VirtualMachine";

        public VirtualMachine()
            : this(new StaticMetricCollection(), new PerfMetricCollection())
        {
        }

        internal VirtualMachine(IStaticMetricCollection vmMetrics, IPerfMetricCollection vmPerformance)
        {
            VmMetrics = vmMetrics ?? throw new ArgumentNullException(nameof(vmMetrics));
            VmPerformance = vmPerformance ?? throw new ArgumentNullException(nameof(vmPerformance));
        }

        public string VmName
        {
            get; private set;
        }

        public VirtualMachinePowerState PowerState
        {
            get; private set;
        }

        public ManagedObjectReference VmRef
        {
            get; private set;
        }

        public IStaticMetricCollection VmMetrics
        {
            get;
        }

        public IPerfMetricCollection VmPerformance
        {
            get;
        }

        /// <summary>
        /// Reads VmRef.Value, so AddObjectContent must succeed before Id is used.
        /// </summary>
        public string Id
        {
            get
            {
                return VmRef.Value;
            }
        }

        public void AddObjectContent(ObjectContent objectContent)
        {
            string type = objectContent?.obj?.type;
            // Null content or a null obj makes type null, which fails this case-sensitive
            // comparison and throws.
            if (!string.Equals(type, ObjectContentType))
            {
                throw new ArgumentException("Expected objectContent to be of type: VirtualMachine. Was " + type + ".");
            }

            foreach (DynamicProperty property in objectContent.propSet)
            {
                if (!TryHandleSpecialCase(property))
                {
                    VmMetrics.AddMetric(property);
                }
            }

            // If a property cast throws, the exception leaves the method before this line, so
            // VmRef is not set.
            VmRef = objectContent.obj;
        }

        /// <summary>
        /// Returns true when the property is consumed here, so it is not also added to VmMetrics.
        /// </summary>
        private bool TryHandleSpecialCase(DynamicProperty dynamicProperty)
        {
            switch (dynamicProperty.name)
            {
                case "runtime.powerState":
                    // The cast expects val to hold a boxed VirtualMachinePowerState; any other
                    // value throws InvalidCastException.
                    PowerState = (VirtualMachinePowerState)dynamicProperty.val;
                    return true;

                case "name":
                    VmName = (string)dynamicProperty.val;
                    return true;

                default:
                    return false;
            }
        }      

        public void AddPerfMetrics(IPerformanceCountersInfo perfCountersInfoById, IReadOnlyCollection<PerfMetricSeriesCSV> perfMetricsValues)
        {
            this.VmPerformance.AddPerfMetrics(perfCountersInfoById, perfMetricsValues);
        }
    }
}
