/*
 * For each host system, gathers metric values from every monitoring attribute and writes them
 * through a data filer ambassador, after registering the host's name as a computer resource.
 * Metrics are grouped by log type into one EntryList each, and every list for a host carries the
 * same UTC timestamp. Any exception is logged and swallowed, so hosts after a failing one are not
 * filed and the caller sees no error.
 */
using System;
using System.Collections.Generic;
using Epic.EnterpriseMonitoring.ApplicationData;
 
namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
	internal class VSphereDataFiler:IVSphereDataFiler
	{
		private readonly IDataFilerAmbassadorFactory _dataFilerAmbassadorFactory;
 
		public VSphereDataFiler():this(new DataFilerAmbassadorFactory())
		{
		}
 
		internal VSphereDataFiler(IDataFilerAmbassadorFactory dataFilerAmbassadorFactory)
		{
			_dataFilerAmbassadorFactory = dataFilerAmbassadorFactory ?? throw new ArgumentNullException(nameof(dataFilerAmbassadorFactory));
		}
 
		public void FileVSphereMetrics(IEnumerable<IHostSystem> hostSystems, IEnumerable<IMonitoringAttribute> monitoredAttributes)
		{
			try
			{
				// A null host collection means there is nothing to file, so the method returns
				// without logging.
				if (hostSystems == null)
				{
					return;
				}
 
				foreach (IHostSystem hostSystem in hostSystems)
				{
					IReadOnlyList<IAttributeData> retrievedMetrics = BuildMetricResults(hostSystem, monitoredAttributes);
					StoreMetrics(hostSystem.Name, retrievedMetrics);
				}
			}
			catch (Exception ex)
			{
				CommonALC.LogError(ex);
			} 
 
		}
 
 
		private IReadOnlyList<IAttributeData> BuildMetricResults(IHostSystem hostSystem, IEnumerable<IMonitoringAttribute> monitoredAttributes)
		{
			List<IAttributeData> resultList = new List<IAttributeData>();
			foreach(IMonitoringAttribute monitoringAttribute in monitoredAttributes)
			{
				// A single attribute may yield several results for one host, and all of them are
				// appended.
				resultList.AddRange(monitoringAttribute.BuildMetricResult(hostSystem));
			}
			return resultList;
		}
 
		private void StoreMetrics(string realHostName, IEnumerable<IAttributeData> retrievedMetrics)
		{
			// A new ambassador is created for each host from the current WCF data service URI.
			IDataFilerAmbassador ambassador = GetDataFilerAmbassador();		
			ambassador.RegisterResource(realHostName, ResourceTypes.ComputerResourceType);
			// The time is read once per host so that all of that host's entry lists share one
			// timestamp.
			DateTime now = DateTime.UtcNow;
			foreach (EntryList entryList in BuildEntryLists(retrievedMetrics))
			{
				ambassador.WriteEntryList(realHostName, now, entryList);
			}
		}
 
		private IDataFilerAmbassador GetDataFilerAmbassador()
		{
			string wcfDataServiceUri = CommonUtilities.WcfDataServiceUri.ToString();
			return _dataFilerAmbassadorFactory.CreateAmbassador(wcfDataServiceUri);
		}
 
		private IEnumerable<EntryList> BuildEntryLists(IEnumerable<IAttributeData> retrievedMetrics)
		{
			// Groups the metrics by log type. For example, three metrics with log types A, B, A
			// give two entry lists, with A's list holding two attributes.
			var entryLists = new Dictionary<LogTypes.Id, EntryList>();
			foreach (IAttributeData retrievedMetric in retrievedMetrics)
			{
				LogTypes.Id logTypeId = retrievedMetric.LogTypeId;
 
				EntryList entryList;
				if (!entryLists.TryGetValue(logTypeId, out entryList))
				{
					entryList = new EntryList();
					entryLists.Add(logTypeId, entryList);
				}
				string logTypeName = LogTypes.Name(logTypeId);
				entryList.AddAttribute(logTypeName, retrievedMetric.ContextName, retrievedMetric.AttributeName, retrievedMetric.Value);
			}
			return entryLists.Values;
		}
 
	}
}
