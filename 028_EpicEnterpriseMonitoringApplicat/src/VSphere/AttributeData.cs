/*
 * Immutable holder for one collected attribute value: its log type, attribute name, context and
 * value, all as text.
 */
using System;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
	class AttributeData : IAttributeData
	{
		public AttributeData(LogTypes.Id logTypeId, string attributeName, string contextName, string value)
		{
			// Empty names are rejected as well as null ones, both as ArgumentNullException.
			if (string.IsNullOrEmpty(attributeName))
			{
				throw new ArgumentNullException(nameof(attributeName));
			}

			LogTypeId = logTypeId;
			AttributeName = attributeName;
			ContextName = contextName;
			Value = value;
		}

		public LogTypes.Id LogTypeId { get; }
		public string AttributeName { get; }
		public string ContextName { get; }
		public string Value { get; }
	}
}
