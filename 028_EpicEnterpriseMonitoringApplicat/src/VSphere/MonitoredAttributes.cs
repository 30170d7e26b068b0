/*
 * Keeps the monitored attributes keyed by their Attributes id and exposes the ids and the
 * attribute objects as two live views of one dictionary.
 */
using System.Collections.Generic;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
    internal class MonitoredAttributes : IMonitoredAttributes
    {
        public MonitoredAttributes()
        {
            _monitoredAttributes = new Dictionary<Attributes, IMonitoringAttribute>();
        }

        public void Add(Attributes attrId, IMonitoringAttribute attribute)
        {
            // Dictionary.Add throws ArgumentException when attrId was already added, so each id
            // can be registered only once.
            _monitoredAttributes.Add(attrId, attribute);
        }

        public IEnumerable<Attributes> AttributeIds
        {
            get
            {
                return _monitoredAttributes.Keys;
            }
        }

        public IEnumerable<IMonitoringAttribute> Attributes
        {
            get
            {
                return _monitoredAttributes.Values;
            }
        }

        private readonly IDictionary<Attributes, IMonitoringAttribute> _monitoredAttributes;
    }
}
