/*
 * Wraps vSphere SDK objects behind the IServiceContent and IPerfCounterInfo interfaces, forwarding
 * each property to the wrapped object on every read. Both constructors reject a null argument, so
 * the getters can dereference the wrapped object directly.
 */
using System;
using Vim25Api;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
    internal class ServiceContentAdapter : IServiceContent
    {
        private readonly ServiceContent _serviceContent;
        public ServiceContentAdapter(ServiceContent serviceContent)
        {
            _serviceContent = serviceContent ?? throw new ArgumentNullException(nameof(serviceContent));
        }
        public ManagedObjectReference SessionManager
        {
            get { return _serviceContent.sessionManager; }
        }

        public ManagedObjectReference PerfManager
        {
            get { return _serviceContent.perfManager; }
        }

        public ManagedObjectReference PropertyCollector
        {
            get { return _serviceContent.propertyCollector; }
        }

        public ManagedObjectReference ViewManager
        {
            get { return _serviceContent.viewManager; }
        }

        public ManagedObjectReference RootFolder
        {
            get { return _serviceContent.rootFolder; }
        }
    }
    internal class PerfCounterInfoAdapter : IPerfCounterInfo
    {
        private readonly PerfCounterInfo _perfCounterInfo;

        public PerfCounterInfoAdapter(PerfCounterInfo perfCounterInfo)
        {
            _perfCounterInfo = perfCounterInfo ?? throw new ArgumentNullException(nameof(perfCounterInfo));
        }
        public int CounterId
        {
            get { return _perfCounterInfo.key; }
        }

        public string GroupName
        {
            get { return _perfCounterInfo.groupInfo.key; }
        }

        public string CounterName
        {
            get { return _perfCounterInfo.nameInfo.key; }
        }

        /// <summary>
        /// The text is the rollup enum member's name as given by ToString.
        /// </summary>
        public string RollupType
        {
            get { return _perfCounterInfo.rollupType.ToString(); }
        }

        /// <summary>
        /// Joins group, counter and rollup names with dots, so group "cpu", counter "usage" and
        /// rollup average give "cpu.usage.average".
        /// </summary>
        public string FullName
        {
            get { return GroupName + "." + CounterName + "." + RollupType; }
        }

        public PerfStatsType StatisticType
        {
            get { return _perfCounterInfo.statsType; }
        }

        public string Unit
        {
            get { return _perfCounterInfo.unitInfo.key; }
        }
    }
}
