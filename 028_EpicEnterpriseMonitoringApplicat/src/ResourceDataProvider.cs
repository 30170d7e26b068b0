using System;
using Epic.EnterpriseMonitoring.DataAccessLayer;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
	internal class ResourceDataProvider : IResourceDataProvider
	{
		private readonly Func<ResourceDAC> _resourceDac;

		/// <summary>
		/// The default constructor uses ResourceDAC.GetInstance. The internal one accepts any
		/// factory.
		/// </summary>
		public ResourceDataProvider() : this(ResourceDAC.GetInstance) { }

		internal ResourceDataProvider(Func<ResourceDAC> resourceDac)
		{
			_resourceDac = resourceDac ??
				throw new ArgumentNullException(nameof(resourceDac));
		}
        
		public ApplicationData.ResourceDS.ResourceDataTable GetResources()
		{
			// Each call creates its own DAC and disposes it once the table is returned.
			using (var dbContext = _resourceDac())
			{
				return dbContext.GetResources();
			}
		}
        
        /// <summary>
        /// Returns whether the resource with the specified hostname exists and has monitoring disabled.
        /// </summary>
        /// <param name="hostName">The resource hostname to check.</param>
        /// <returns>True if the resource exists and has monitoring disabled.</returns>
		public bool IsMonitoringDisabled(string hostName)
		{
			ResourceLookupModel model = new ResourceLookupModel();
			model.Hostname = hostName;
			ApplicationData.ResourceDS.ResourceDataTable dt;
			// Reads from the resource cache, not the DAC. Only the first matching row is checked,
			// and only when the lookup succeeds.
			return DataAccessLayer.DataCache.ResourceCacheAccessor.TryBy(model, out dt) && dt[0].MonitoringDisabled;
		}
	}
}
