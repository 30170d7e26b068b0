using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.ServiceProcess;
using Epic.Monitoring;

namespace Epic.Service
{
	public class Service : System.ServiceProcess.ServiceBase
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private const string DefaultName = "Interconnect";
		private Thread _masterThread;

		public Service() : this(DefaultName)
		{
		}

		public Service(string name)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			ServiceName = !string.IsNullOrEmpty( name ) ? name : DefaultName;
		}

		// The main entry point for the process
		static void Main(string[] args)
		{
			try
			{
				string file = typeof(Service).Assembly.Location;
				string directory = Path.GetDirectoryName( file );
				// Sets the working directory to the executable's folder, because the service
				// control manager starts services in the system directory.
				Directory.SetCurrentDirectory( directory );
				System.ServiceProcess.ServiceBase[] ServicesToRun;
				string serviceName;
				// The name comes from the ImagePath argument added at install; with no name the
				// default is used.
				if ( args.Length > 0 && args[0].Length > 0 )
					serviceName = args[0];
				else
					serviceName = null;
				
				ServicesToRun = new System.ServiceProcess.ServiceBase[] { new Service( serviceName ) };

				System.ServiceProcess.ServiceBase.Run(ServicesToRun);
			}
			catch ( Exception e )
			{
				LogError( e.ToString() );
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// Service
			// 
			this.CanShutdown = true;
			this.ServiceName = DefaultName;
		}
		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
			}
			catch ( Exception e )
			{
				LogError( "Error Disposing: " + e.ToString() );
			}
			finally
			{
				base.Dispose( disposing );
			}
		}

		/// <summary>
		/// Set things in motion so your service can do its work.
		/// </summary>
		protected override void OnStart(string[] args)
		{
			try
			{
				// delete old cache directories
				string cacheDir = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "cache" );
				if ( Directory.Exists( cacheDir ) )
				{
					try
					{
						Directory.Delete( cacheDir, true );
						Directory.CreateDirectory( cacheDir );
					}
					catch (Exception)
					{
					}
				}
			
				Monitor.Instance.ServiceName = ServiceName;

				// The loop runs on its own thread so OnStart returns to the service control
				// manager quickly.
				_masterThread = new Thread( new ThreadStart( Monitor.Instance.Start ) );
				_masterThread.Start();
			}
			catch ( Exception e )
			{
				LogError( "Error OnStart: " + e.ToString() );
			}
			finally
			{
				base.OnStart(args);
			}
		}
 
		/// <summary>
		/// Stop this service.
		/// </summary>
		protected override void OnStop()
		{
			try
			{
				Monitor.Instance.Stop();
				if ( _masterThread != null )
					_masterThread.Join();
			}
			catch ( Exception e )
			{
				LogError( "Error OnStop: " + e.ToString() );
			}
			finally
			{
				base.OnStop();
			}
		}

		protected override void OnShutdown()
		{
			try
			{
				Monitor.Instance.Stop();
				if ( _masterThread != null )
					_masterThread.Join();
			}
			catch ( Exception e )
			{
				LogError( "Error OnShutdown: " + e.ToString() );
			}
			finally
			{
				base.OnShutdown();
			}
		}

		private static void LogError( string message )
		{
			try
			{
				// Static, with no service instance to supply the name, so this logs under a fixed
				// event source.
				EventLog.WriteEntry( "LanriFen", message, EventLogEntryType.Error, 157 );
			}
			catch
			{
			}
			try
			{
				Trace.WriteLine( message );
			}
			catch
			{
			}
		}
	}
}
