/*
 * Registers the executable as a Windows service that runs as LocalSystem, starts automatically and
 * depends on the event log and RPC services. Install parameters "name" and "helptext" can override
 * the service name, display name and description. After the base install, the service name is
 * appended to the registered command line, which Service.Main reads as args[0]. An empty
 * Parameters key is created on install and removed on uninstall.
 */
using System;
using Microsoft.Win32;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;
using System.Runtime.InteropServices;

namespace Epic.Service
{
	[RunInstaller(true)]
	public class ProjectInstaller : System.Configuration.Install.Installer
	{
		private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstaller;
		private System.ServiceProcess.ServiceInstaller serviceInstaller;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private enum NodeClusterState 
		{
			ClusterStateNotInstalled = 0,
			ClusterStateNotConfigured = 1,
			ClusterStateNotRunning = 3,
			ClusterStateRunning = 19
		};

		/// <summary>
		/// For this call, a null node name means the local node; the result goes to the out
		/// parameter and the return value is an error code.
		/// </summary>
		[DllImportAttribute("Clusapi.dll", CharSet=CharSet.Auto)]
		private static extern int GetNodeClusterState(string nodeName, out NodeClusterState clusterState);

		private const int ERROR_SUCCESS = 0;

		public ProjectInstaller()
		{
			// This call is required by the Designer.
			InitializeComponent();

			// The default display name is a fixed label, used when no "name" parameter overrides
			// it.
			this.serviceInstaller.DisplayName = "Fabrikam Interconnect";
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.serviceProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
			this.serviceInstaller = new System.ServiceProcess.ServiceInstaller();
			// 
			// serviceProcessInstaller
			// 
			this.serviceProcessInstaller.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
			this.serviceProcessInstaller.Password = null;
			this.serviceProcessInstaller.Username = null;
			// 
			// serviceInstaller
			// 
			this.serviceInstaller.Description = "Provides an enterprise messaging platform that supports communications to and fr" +
				"om OLTP servers.";
			this.serviceInstaller.ServiceName = "Interconnect";
			this.serviceInstaller.ServicesDependedOn = new string[] {
																		"Eventlog",
																		"RpcSs"};
			this.serviceInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
			// 
			// ProjectInstaller
			// 
			this.Installers.AddRange(new System.Configuration.Install.Installer[] {
																					  this.serviceProcessInstaller,
																					  this.serviceInstaller});

		}
		#endregion

		protected override void OnBeforeInstall(IDictionary savedState)
		{
			base.OnBeforeInstall (savedState);

			string name = Context.Parameters["name"];
			string help = Context.Parameters["helptext"];

			if ( string.IsNullOrEmpty( name ) == false )
			{
				serviceInstaller.ServiceName = name;
				serviceInstaller.DisplayName = "Fabrikam " + name;
				// A name beginning with the default service name (compared in lowercase) keeps the
				// default description unless help text is supplied. Any other name always takes
				// the help text, even if it is null or empty.
				if ( name.ToLower().StartsWith( "interconnect" ) )
				{
					if ( string.IsNullOrEmpty( help ) == false )
						serviceInstaller.Description = help;
				}
				else
				{
					serviceInstaller.Description = help;
				}
			}
			else
			{
				if ( string.IsNullOrEmpty( help ) == false )
					serviceInstaller.Description = help;
			}
		}

		private bool ServiceExists(string serviceName)
		{
			using ( ServiceController scm = new ServiceController(serviceName) )
			{
				try
				{
					// Reading DisplayName queries the service control manager, which throws for an
					// unknown service; any exception yields false.
					scm.DisplayName = scm.DisplayName;

					return true;
				}
				catch
				{
					return false;
				}
			}
		}

		private bool IsOnACluster()
		{
			NodeClusterState nodeState;

			int retVal = GetNodeClusterState(null, out nodeState);
			if(retVal == ERROR_SUCCESS)
			{
				// NotInstalled and NotConfigured mean no cluster. Every other state, such as
				// NotRunning, counts as clustered, and a failed call counts as not clustered.
				if((nodeState == NodeClusterState.ClusterStateNotInstalled) ||
					(nodeState == NodeClusterState.ClusterStateNotConfigured))
					return false;
				else
					return true;
			}
			else
			{
				return false;
			}
		}

		public override void Install(IDictionary stateServer)
		{
			// The base install runs first, so the service's registry key exists before it is
			// opened here.
			base.Install (stateServer);
			
			using (RegistryKey system = Registry.LocalMachine.OpenSubKey("System"))
			{
				using (RegistryKey controlSet = system.OpenSubKey("CurrentControlSet"))
				{
					using (RegistryKey services = controlSet.OpenSubKey("Services"))
					{
						using (RegistryKey service = services.OpenSubKey(serviceInstaller.ServiceName, true))
						{
							string currentPath = (string) service.GetValue("ImagePath");
							// For example, with the name Foo the command line gains " Foo", so
							// Main starts the service under that name.
							currentPath = currentPath + " " + serviceInstaller.ServiceName;
							service.SetValue("ImagePath", currentPath);

							using (RegistryKey parameters = service.CreateSubKey("Parameters"))
							{
							}
						}
					}
				}
			}
		}

		protected override void OnBeforeUninstall(IDictionary savedState)
		{
			base.OnBeforeUninstall(savedState);
			
			string name = Context.Parameters["name"];

			if ( string.IsNullOrEmpty( name ) == false )
			{
				// The same "name" parameter must be given as at install, or the uninstall targets
				// the default service.
				serviceInstaller.ServiceName = name;
				serviceInstaller.DisplayName = "Fabrikam " + name;
			}
		}
		
		public override void Uninstall(IDictionary stateServer)
		{
			// The base uninstall runs first and may already have removed the key, hence the null
			// check and the swallowed exception.
			base.Uninstall(stateServer);

			using (RegistryKey system = Registry.LocalMachine.OpenSubKey("System"))
			{
				using (RegistryKey controlSet = system.OpenSubKey("CurrentControlSet"))
				{
					using (RegistryKey services = controlSet.OpenSubKey("Services"))
					{
						using (RegistryKey service = services.OpenSubKey(serviceInstaller.ServiceName, true))
						{
							try
							{
								if ( service != null )
								{
									service.DeleteSubKeyTree("Parameters");
								}
							}
							catch
							{
							}
						}
					}
				}
			}
		}
	}
}
