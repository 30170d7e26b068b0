/*
 * Builds the set of active monitored attributes by walking every value of the LogTypes.Id enum,
 * asking a LogTypeDAC for that log type's active attribute rows, and turning each row into an
 * attribute object through the attribute factory. The public method gets a DAC from the injected
 * delegate, disposes it when done, and hands it to the private overload that does the work.
 */
using System;
using Epic.EnterpriseMonitoring.DataAccessLayer;
 
namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
	internal class MonitoredVSphereAttrProvider : IMonitoredVSphereAttrProvider
	{
		private readonly Func<LogTypeDAC> _logTypeDac;
		private readonly IMonitoringAttributeFactory _attributeFactory;
 
		public MonitoredVSphereAttrProvider() : this(LogTypeDAC.GetInstance, new MonitoringAttributeFactory())
		{
		}
 
		internal MonitoredVSphereAttrProvider(Func<LogTypeDAC> logTypeDac, IMonitoringAttributeFactory attributeFactory)
		{
			_logTypeDac = logTypeDac ?? throw new ArgumentNullException(nameof(logTypeDac));
			_attributeFactory = attributeFactory ?? throw new ArgumentNullException(nameof(attributeFactory));
		}
 
		public IMonitoredAttributes GetActiveAttributesById()
		{
			// A new DAC is obtained on each call and disposed only after every log type has been
			// queried, so the private overload must not keep a reference to it.
			using (var logTypeDac = _logTypeDac())
			{
				return GetActiveAttributesById(logTypeDac);
			}
		}
 
		private IMonitoredAttributes GetActiveAttributesById(LogTypeDAC logTypeDac)
		{
			var monitoredAttributes = new MonitoredAttributes();
 
			foreach (LogTypes.Id logTypeId in Enum.GetValues(typeof(LogTypes.Id)))
			{
				foreach (var attributesRow in logTypeDac.GetActiveAttributesForLogType((int)logTypeId))
				{
					// The row ID is cast straight to the Attributes enum and used as the key,
					// while the row's own LogTypeID, not the loop variable, is passed to the
					// factory.
					var attribute = (Attributes)attributesRow.ID;
					monitoredAttributes.Add(attribute, _attributeFactory.CreateAttribute(attribute, (LogTypes.Id)attributesRow.LogTypeID, attributesRow.Name));
				}
			}
 
			return monitoredAttributes;
		}
	}
}
