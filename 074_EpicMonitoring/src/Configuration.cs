namespace Epic.Monitoring;

using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Configuration;

/// <summary>
/// Monitoring configuration options specific to a single host application.
/// </summary>
[XmlRoot("epic.monitoring", IsNullable=false)]
public class Configuration
{
	/// <summary>Timing related options.</summary>
	public class TimingValues
	{
		/// <summary>The max time the master process can exist before restarting the host application.</summary>
		[XmlElement("maxHostLifetime")]
		public int MaxHostLifetime = 29 * 60 * 60;       // 29 hours

		/// <summary>The time in seconds to wait while restarting the host process before forcing a shutdown.</summary>
		[XmlElement("restartTimeout")]
		public int RestartTimeout = 5 * 60;              // 5 minutes

		/// <summary>The time in seconds to wait while shutting down the host process before forcing a shutdown.</summary>
		[XmlElement("shutdownTimeout")]
		public int ShutdownTimeout = 30;

		/// <summary>The time in seconds to wait while starting the host application.</summary>
		[XmlElement("startupTimeout")]
		public int StartupTimeout = 30;

		/// <summary>The time in seconds to wait for host process activity before forcefully restarting</summary>
		[XmlElement("inactivityTimeout")]
		public int InactivityTimeout = 30;
	}

	/// <summary>Memory consumption related options.</summary>
	public class MemoryConsumptionValues
	{
		/// <summary>The max amount of memory the host process is allowed to consume before restarting (in MB).</summary>
		[XmlElement("maxAllowed")]
		public int MaxAllowed = 750;

		/// <summary>The number of consecutive times the host process must exceed `MaxAllowed` before being recycled.</summary>
		/// <remarks>
		/// This is to allow for a 'warm up' period for the app so that it is not constantly recycling at startup.
		/// </remarks>
		[XmlElement("checksBeforeRecycle")]
		public int ChecksBeforeRecycle = 20;
	}

    /// <summary>The hosted application (service or asp.net app).</summary>
	[XmlElement("hostedApp")]
	public string HostedApp;

	/// <summary>Indicates whether or not to enable ShadowCopy on the AppDomain.</summary>
	[XmlElement("shadowCopy")]
	public bool ShadowCopy = true;

	/// <summary>Indicates if we should wait for the app to shut down before restarting.</summary>
	[XmlElement("shutdownBeforeRestart")]
	public bool ShutdownBeforeRestart;

	/// <summary>An optional set of extra directories for probing assemblies to load.</summary>
	[XmlArray("assemblyDirectories")]
	[XmlArrayItem("directory")]
	public string[] AssemblyDirectories;

	/// <summary>The timing related configuration values.</summary>
	[XmlElement("timing")]
	public TimingValues Timing = new TimingValues();

	/// <summary>The memory consumption related configuration values.</summary>
	[XmlElement("memoryConsumption")]
	public MemoryConsumptionValues MemoryConsumption = new MemoryConsumptionValues();

	/// <summary>A convenience method for reading the configuration.</summary>
	public static Configuration ReadConfiguration(string filename)
	{
		// A missing file is reported as InvalidOperationException, like every other failure in
		// this method, so callers catch a single exception type.
		if (!System.IO.File.Exists(filename))
		{
			throw new InvalidOperationException("The executable configuration file, " + filename + ", does not exist.");
		}

		XmlDocument doc = new XmlDocument();
		// With no resolver, external DTDs and entities referenced in the file are not fetched
		// during Load.
		doc.XmlResolver = null;
		try
		{
			doc.Load(filename);
		}
		catch (Exception ex)
		{
			throw new InvalidOperationException("Error attempting to load the XML configuration file, " + filename + ".  Verify that it is not malformed.", ex);
		}

		// The section must sit directly under a <configuration> root; any other layout throws
		// rather than falling back to defaults.
		XmlNode root = doc.SelectSingleNode("/configuration/epic.monitoring");
		if (root == null)
		{
			throw new InvalidOperationException("Unable to locate the <configuration><epic.monitoring> XML node in the configuration file, " + filename + ".");
		}

		// Null parent and context are passed because the handler uses only the section node.
		return (Configuration)_handler.Create(null, null, root);
	}

	private static ConfigurationHandler _handler = new ConfigurationHandler();
}

/// <summary>
/// Deserializes the monitoring configuration section.
/// </summary>
public class ConfigurationHandler : IConfigurationSectionHandler
{
	/// <summary>
	/// Created once and reused, since constructing an XmlSerializer generates serialization code
	/// for the type.
	/// </summary>
	private readonly XmlSerializer _serializer = new XmlSerializer(typeof(Configuration));

	public object Create(object parent, object configContext, XmlNode section)
	{
		// Elements missing from the section keep their field initializers. A section without
		// <timing> still yields RestartTimeout 300 and ShutdownTimeout 30.
		return (Configuration)_serializer.Deserialize(new XmlNodeReader(section));
	}
}
