/*
 * Declares the vSphere monitor operations: a blocking, a task-based and a SOAP connection test,
 * cluster listing, and monitoring runs with default or given interval and real-time settings. Also
 * declares a provider of the connection settings to monitor.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
	public interface IVSphereMonitor
	{
		bool TestConnection(ApplicationData.vSphereSSOSettings settings);
		Task<bool> TestConnectionAsync(ApplicationData.vSphereSSOSettings settings);
		bool TestConnectionSoap( ApplicationData.vSphereSSOSettings settings );
		IEnumerable<ApplicationData.VSphereCluster> GetVSphereClusters(ApplicationData.vSphereSSOSettings settings);
		void MonitorVSphere();
		/// <summary>
		/// intervalMs is in milliseconds.
		/// </summary>
		void MonitorVSphere( int intervalMs, bool realTime );
	}

	/// <summary>
	/// Provides the vSphere connection settings to monitor.
	/// </summary>
	internal interface IVSphereSettingsProvider
	{
		IReadOnlyList<ApplicationData.vSphereSSOSettings> GetSettings();
	}
}
