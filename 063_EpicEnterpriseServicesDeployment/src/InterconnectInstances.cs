using System;

namespace Epic.EnterpriseServices.DeploymentUtilities
{
	/// <summary>
	/// The deployed Interconnect instances: an instance is known by its name (versioned, e.g. "PRD-10.2.0", or version
	/// independent) and the root folder it is installed in.
	/// </summary>
	public static class InterconnectInstances
	{
		/// <summary>
		/// A located Interconnect instance.
		/// </summary>
		public class Instance
		{
			public Instance(string name, string rootFolderPath)
			{
				if (string.IsNullOrEmpty(name))
				{
					throw new ArgumentNullException(nameof(name));
				}

				Name = name;
				RootFolderPath = rootFolderPath;
			}

			/// <summary>
			/// The instance name as it was looked up.
			/// </summary>
			public string Name { get; }

			/// <summary>
			/// The folder the instance is installed in.
			/// </summary>
			public string RootFolderPath { get; }

			/// <summary>
			/// The version a versioned instance name ends with ("PRD-10.2.0" gives 10.2.0); null for a version
			/// independent name.
			/// </summary>
			public Version Version
			{
				get
				{
					int dash = Name.LastIndexOf('-');
					return dash >= 0 && Version.TryParse(Name.Substring(dash + 1), out Version version) ? version : null;
				}
			}
		}
	}
}
