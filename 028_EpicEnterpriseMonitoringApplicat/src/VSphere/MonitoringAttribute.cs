/*
 * Pairs a log type and attribute name with a delegate that turns a host system into attribute
 * data. BuildMetricResult calls that delegate with the host and this attribute itself, so the
 * delegate can read LogType and Name while building its results.
 */
using System;
using System.Collections.Generic;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
    internal class MonitoringAttribute : IMonitoringAttribute
    {
        private readonly Func<IHostSystem, IMonitoringAttribute, IEnumerable<IAttributeData>> _buildMetricResult;

        public MonitoringAttribute(
            LogTypes.Id logType,
            string name,
            Func<IHostSystem, IMonitoringAttribute, IEnumerable<IAttributeData>> buildMetricResult)
        {
            // Both null and empty names are rejected, each with ArgumentNullException.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            LogType = logType;
            Name = name;
            _buildMetricResult = buildMetricResult ?? throw new ArgumentNullException("buildMetricResult");
        }

        public LogTypes.Id LogType { get; }

        public string Name { get; }

        public IEnumerable<IAttributeData> BuildMetricResult(IHostSystem hostSystem)
        {
            // Each call runs the delegate again; results are not cached.
            return _buildMetricResult(hostSystem, this);
        }
    }
}
