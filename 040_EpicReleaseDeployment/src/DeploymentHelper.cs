using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.ComponentModel.Composition.Registration;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;

namespace Epic.Release.Deployment
{
	/// <summary>
	/// Provides <see cref="ISelfContainedInstaller"/> assembly statuses.
	/// </summary>
	public static class DeploymentHelper
	{
		#region Public members

		/// <summary>
		/// Computes the status of a component based on statuses of its elements (which could be components or other element
		/// types).
		/// </summary>
		/// <param name="firstStatus">A status.</param>
		/// <param name="secondStatus">A second status.</param>
		/// <returns>The composite <see cref="InstallationStatus"/>.</returns>
		public static InstallationStatus GetCompositeStatus(InstallationStatus firstStatus,
		InstallationStatus secondStatus)
		{
			// Every pair below gives the same result in either order. IncompatibleButInstalled
			// absorbs any status it meets.
			switch (firstStatus)
			{
				case InstallationStatus.IncompatibleButInstalled:
					switch (secondStatus)
					{
						case InstallationStatus.Unknown:
						case InstallationStatus.Installed:
						case InstallationStatus.InstalledInDifferentConfiguration:
						case InstallationStatus.Absent:
						case InstallationStatus.Incompatible:
						case InstallationStatus.Broken:
						case InstallationStatus.IncompatibleButInstalled:
							return InstallationStatus.IncompatibleButInstalled;
					}
					break;

				// Broken stays Broken beside an installed, absent or broken partner. An unknown or
				// incompatible partner turns the pair into IncompatibleButInstalled.
				case InstallationStatus.Broken:
					switch (secondStatus)
					{
						case InstallationStatus.Unknown:
						case InstallationStatus.Incompatible:
						case InstallationStatus.IncompatibleButInstalled:
							return InstallationStatus.IncompatibleButInstalled;

						case InstallationStatus.Broken:
						case InstallationStatus.Installed:
						case InstallationStatus.Absent:
						case InstallationStatus.InstalledInDifferentConfiguration:
							return InstallationStatus.Broken;
					}
					break;

				case InstallationStatus.Installed:
				case InstallationStatus.InstalledInDifferentConfiguration:
					switch (secondStatus)
					{
						case InstallationStatus.Installed:
							return firstStatus;

						case InstallationStatus.Incompatible:
						case InstallationStatus.Unknown:
						case InstallationStatus.IncompatibleButInstalled:
							return InstallationStatus.IncompatibleButInstalled;

						// One installed and one absent element means the component is only partly
						// present, so the pair reads as InstalledInDifferentConfiguration.
						case InstallationStatus.Absent:
							return InstallationStatus.InstalledInDifferentConfiguration;

						case InstallationStatus.InstalledInDifferentConfiguration:
						case InstallationStatus.Broken:
							return secondStatus;
					}
					break;

				case InstallationStatus.Absent:
					switch (secondStatus)
					{
						case InstallationStatus.Installed:
							return InstallationStatus.InstalledInDifferentConfiguration;

						case InstallationStatus.Absent:
						case InstallationStatus.InstalledInDifferentConfiguration:
						case InstallationStatus.Incompatible:
						case InstallationStatus.Unknown:
						case InstallationStatus.Broken:
						case InstallationStatus.IncompatibleButInstalled:
							return secondStatus;
					}
					break;

				// Unknown outranks Incompatible: the pair Unknown and Incompatible gives Unknown.
				// Both give way to anything that is even partly installed.
				case InstallationStatus.Unknown:
				case InstallationStatus.Incompatible:
					switch (secondStatus)
					{
						case InstallationStatus.Absent:
						case InstallationStatus.Incompatible:
							return firstStatus;

						case InstallationStatus.Unknown:
							return secondStatus;

						case InstallationStatus.Installed:
						case InstallationStatus.InstalledInDifferentConfiguration:
						case InstallationStatus.Broken:
						case InstallationStatus.IncompatibleButInstalled:
							return InstallationStatus.IncompatibleButInstalled;
					}
					break;
			}

			// Reached only for a status value that none of the cases above lists.
			return InstallationStatus.Unknown;
		}

		/// <summary>
		/// Computes the aggregate status of multiple components based on each component's individual status.
		/// The sequence of status results is important due to the way assemblies can be installed overlapping files with
		/// other assemblies.
		/// </summary>
		/// <param name="componentStatuses">Component status results to be combined.</param>
		/// <returns>The compound status.</returns>
		public static InstallationStatus GetCompositeStatus(params InstallationStatus[] componentStatuses)
		{
			// A null or empty list gives Unknown, and a single status is returned unchanged.
			if (componentStatuses == null || componentStatuses.Length == 0)
			{
				return InstallationStatus.Unknown;
			}

			var compositeStatus = componentStatuses[0];
			// This is a left fold, so statuses combine in sequence. For example Installed, Absent,
			// Broken gives InstalledInDifferentConfiguration after two steps, then Broken.
			for (int i = 1; i < componentStatuses.Length; i++)
			{
				compositeStatus = GetCompositeStatus(compositeStatus, componentStatuses[i]);
			}

			return compositeStatus;
		}

		/// <summary>
		/// Computes the aggregate status of multiple components based on each component's individual status.
		/// The sequence of status results is important due to the way assemblies can be installed overlapping files with
		/// other assemblies.
		/// </summary>
		/// <param name="componentStatuses">The status of each package.</param>
		/// <returns>The aggregate status of the provided ordered status list.</returns>
		public static InstallationStatus GetCompositeStatus(IEnumerable<InstallationStatus> componentStatuses)
		{
			// Unlike the params overload, a null sequence throws ArgumentNullException from
			// ToArray instead of giving Unknown.
			return GetCompositeStatus(componentStatuses.ToArray());
		}

		/// <summary>
		/// Loads the self-contained framework installer at the specified path into the current application domain.
		/// </summary>
		/// <param name="installerPath">Path of the installer assembly.</param>
		/// <returns>
		/// A new instance of the installer initialized from the specified path.
		/// </returns>
		public static ISelfContainedInstaller LoadInstaller(string installerPath)
		{
			// An empty path also throws ArgumentNullException, not ArgumentException.
			if (string.IsNullOrEmpty(installerPath))
			{
				throw new ArgumentNullException(nameof(installerPath));
			}

			return new InstallerFinder(installerPath).Installer;
		}

		/// <summary>
		/// Gets a value indicating whether the specified <see cref="InstallationStatus"/> is incompatible or absent.
		/// </summary>
		/// <param name="status">The <see cref="InstallationStatus"/> to consider.</param>
		/// <returns>True if the status is incompatible or absent; otherwise, false.</returns>
		public static bool IsNotInstalled(InstallationStatus status)
		{
			// This is not the complement of IsInstalled. Unknown, Broken,
			// InstalledInDifferentConfiguration and IncompatibleButInstalled count as neither
			// installed nor not installed.
			return status == InstallationStatus.Absent || status == InstallationStatus.Incompatible;
		}

		/// <summary>
		/// Gets a value indicating whether the specified <see cref="InstallationStatus"/> is installed.
		/// </summary>
		/// <param name="status">The <see cref="InstallationStatus"/> to consider.</param>
		/// <returns>True if the status is installed; otherwise, false.</returns>
		public static bool IsInstalled(InstallationStatus status)
		{
			return status == InstallationStatus.Installed;
		}

		#endregion

		#region Privates

		/// <summary>
		/// Assembly finder for installers locates the installer.
		/// </summary>
		[SuppressMessage(
			"StyleCop.CSharp.MaintainabilityRules",
			"SA1402:FileMayOnlyContainASingleClass",
			Justification = "Private class necessary to load assembly.")]
		private class InstallerFinder
		{
			/// <summary>
			/// Initializes a new instance of the <see cref="InstallerFinder" /> class.
			/// </summary>
			/// <param name="path">The path.</param>
			public InstallerFinder(string path)
			{
				var registrationBuilder = new RegistrationBuilder();
				// Every type in the assembly that derives from ISelfContainedInstaller is
				// exported. The single Import needs exactly one such type, or composition fails.
				registrationBuilder.ForTypesDerivedFrom<ISelfContainedInstaller>().Export<ISelfContainedInstaller>();

				var assemblyCatalog = new AssemblyCatalog(path, registrationBuilder);
				var container = new CompositionContainer(assemblyCatalog);
				// Fills Installer from the catalog. With no matching type, or with several, this
				// call throws.
				container.ComposeParts(this);
			}

			/// <summary>
			/// Gets the installer.
			/// </summary>
			[Import(typeof(ISelfContainedInstaller))]
			public ISelfContainedInstaller Installer { get; private set; }
		}

		#endregion
	}
}
