using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

using Microsoft.Win32;

using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.DataAccessLayer;


namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
	#region Monitor Thread - to be part of Server Monitor update list...

	/// <summary>
	/// One monitoring cycle. MonitorOne has the WaitCallback signature, so it can be queued on the
	/// thread pool directly.
	/// </summary>
	internal interface IVSphereMonitorThread
	{
		/// <summary>
		/// A ManualResetEvent stays signaled once set. A caller that starts waiting after the cycle
		/// ends returns at once.
		/// </summary>
		ManualResetEvent DoneEvent { get; }
		IVSphereDataProvider DataProvider {get;}
		IVSphereDataFiler DataFiler { get;}

		/// <summary>
		/// Represents a single execution cycle, by default MonitorOne is a consume behccket that performs a
		/// single execution cycle for a vSphere host using a DataProvider and (potentially) IVSphereDataFiler
		/// from the monitor context.
		/// </summary>
		/// <param name="threadContext">Conforms to a ThreadPool callback signature.</param>
		void MonitorOne(Object threadContext);
	}
	#endregion
}
