using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Service
{
	[Serializable]
	public class ServiceDoesNotExistErrorData : ErrorData
	{
		public ServiceDoesNotExistErrorData(string serviceName, object target)
			: base(new InvalidOperationException("The service \"" + serviceName + "\" does not exist."), "ServiceDoesNotExist", ErrorDataType.ObjectNotFound, target)
		{
			ServiceName = serviceName;
		}

		public string ServiceName { get; }
	}
}
