using System;

namespace Epic.Release.Service
{
	public class ServiceUpdateConfiguration : IServiceUpdateConfiguration
	{
		public ServiceUpdateConfiguration(string serviceName)
		{
			if (string.IsNullOrWhiteSpace(serviceName))
			{
				throw new ArgumentNullException(nameof(serviceName));
			}

			ServiceName = serviceName;
		}

		public string ServiceName { get; }
	}
}
