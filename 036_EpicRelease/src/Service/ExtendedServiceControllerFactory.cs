/*
 * Wraps ServiceController objects as IExtendedServiceController, either every one from
 * ServiceController.GetServices or one built by service name; both methods are virtual, so
 * subclasses can supply other controllers.
 */
using System.Collections.Generic;
using System.ServiceProcess;

namespace Epic.Release.Service
{
	public class ExtendedServiceControllerFactory
	{
		public virtual IReadOnlyCollection<IExtendedServiceController> GetAllServices()
		{
			List<IExtendedServiceController> items = new List<IExtendedServiceController>();
			// One wrapper per returned controller, kept in the same order.
			foreach (ServiceController sc in ServiceController.GetServices())
			{
				items.Add(new ExtendedServiceController(sc));
			}

			return items;
		}

		public virtual IExtendedServiceController GetServiceController(string serviceName)
		{
			return new ExtendedServiceController(serviceName);
		}
	}
}
