/*
 * Combines installation statuses and loads self-contained installers. A fixed two-status table
 * merges a pair of statuses into one. The array and sequence overloads fold that table left to
 * right over many statuses. LoadInstaller uses MEF to compose the single ISelfContainedInstaller
 * found in an assembly on disk. IsInstalled and IsNotInstalled reduce a status to a yes or no
 * test.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.ComponentModel.Composition.Registration;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Versioning;

namespace Epic.Release.Deployment
{
    /// <summary>
    /// The part of the Deployment namespace that provides information about deployment.
    /// </summary>
    /// <remarks>
    /// This class is our general API to the information provided by our package namespaces with regard to
    /// getting general information about our package installation.
    /// </remarks>
	public static class DeploymentHelper
	{
        /// <summary>
        /// Merges two statuses with a nested switch on the first status, then the second. Any value
        /// not named in a case, such as an integer cast to the enum, gives Unknown.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1502:ElementMustNotBeOverlyComplex", Justification = "No need to split components of this switch into their own routines/classes.")]
		public static InstallationStatus GetCompositeStatus(InstallationStatus firstStatus, InstallationStatus secondStatus)
		{
			switch (firstStatus)
			{
				// IncompatibleButInstalled wins over every named second status.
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
						default:
							return InstallationStatus.Unknown;
					}

				// Broken paired with something incompatible or unknown becomes
				// IncompatibleButInstalled. Broken paired with anything installed-like or absent
				// stays Broken.
				case InstallationStatus.Broken:
					switch (secondStatus)
					{
						case InstallationStatus.IncompatibleButInstalled:
                        case InstallationStatus.Incompatible:
                        case InstallationStatus.Unknown:
							return InstallationStatus.IncompatibleButInstalled;
						case InstallationStatus.Broken:
                        case InstallationStatus.Absent:
                        case InstallationStatus.InstalledInDifferentConfiguration:
                        case InstallationStatus.Installed:
							return InstallationStatus.Broken;
						default:
							return InstallationStatus.Unknown;
					}

				// Installed with Installed gives Installed. InstalledInDifferentConfiguration with
				// Installed keeps InstalledInDifferentConfiguration. Installed with Absent gives
				// InstalledInDifferentConfiguration.
				case InstallationStatus.InstalledInDifferentConfiguration:
				case InstallationStatus.Installed:
					switch (secondStatus)
					{
						case InstallationStatus.IncompatibleButInstalled:
                        case InstallationStatus.Incompatible:
                        case InstallationStatus.Unknown:
							return InstallationStatus.IncompatibleButInstalled;
						case InstallationStatus.Installed:
							return firstStatus;
						case InstallationStatus.Broken:
						case InstallationStatus.InstalledInDifferentConfiguration:
                            return secondStatus;
						case InstallationStatus.Absent:
							return InstallationStatus.InstalledInDifferentConfiguration;
						default:
							return InstallationStatus.Unknown;
					}

				// Absent gives way to the other status, except that Absent with Installed is
				// reported as InstalledInDifferentConfiguration.
				case InstallationStatus.Absent:
					switch (secondStatus)
					{
						case InstallationStatus.IncompatibleButInstalled:
						case InstallationStatus.InstalledInDifferentConfiguration:
						case InstallationStatus.Broken:
						case InstallationStatus.Unknown:
						case InstallationStatus.Incompatible:
						case InstallationStatus.Absent:
							return secondStatus;
						case InstallationStatus.Installed:
							return InstallationStatus.InstalledInDifferentConfiguration;
						default:
							return InstallationStatus.Unknown;
					}

				// Any installed-like partner gives IncompatibleButInstalled. Absent or
				// Incompatible as the second status keeps the first status, so Unknown with Absent
				// stays Unknown.
				case InstallationStatus.Incompatible:
				case InstallationStatus.Unknown:
					switch (secondStatus)
					{
						case InstallationStatus.Installed:
						case InstallationStatus.Broken:
						case InstallationStatus.InstalledInDifferentConfiguration:
						case InstallationStatus.IncompatibleButInstalled:
							return InstallationStatus.IncompatibleButInstalled;
						case InstallationStatus.Absent:
						case InstallationStatus.Incompatible:
							return firstStatus;
						case InstallationStatus.Unknown:
							return InstallationStatus.Unknown;
						default:
							return InstallationStatus.Unknown;
					}
				default:
					return InstallationStatus.Unknown;
			}
		}

		/// <summary>
		/// Folds the pair table from the left. For example, Installed, Absent, Broken gives
		/// InstalledInDifferentConfiguration after the first step, then Broken. A single status is
		/// returned as is. Null or empty input gives Unknown.
		/// </summary>
		public static InstallationStatus GetCompositeStatus(params InstallationStatus[] componentStatuses)
		{
			if (componentStatuses == null || componentStatuses.Length == 0)
			{
				return InstallationStatus.Unknown;
			}

			InstallationStatus currentStatus = componentStatuses[0];
			for (int i = 1; i < componentStatuses.Length; i++)
			{
				currentStatus = GetCompositeStatus(currentStatus, componentStatuses[i]);
			}

			return currentStatus;
		}

		/// <summary>
		/// Enumerable.ToArray throws ArgumentNullException on a null sequence, so only an empty
		/// sequence reaches the Unknown result.
		/// </summary>
		public static InstallationStatus GetCompositeStatus(IEnumerable<InstallationStatus> componentStatuses)
		{
			return DeploymentHelper.GetCompositeStatus(componentStatuses.ToArray());
		}

		public static ISelfContainedInstaller LoadInstaller(string installerPath)
		{
			// An empty path is also rejected with ArgumentNullException.
			if (string.IsNullOrEmpty(installerPath))
			{
				throw new ArgumentNullException("installerPath");
			}

			var finder = new InstallerFinder(installerPath);

			return finder.Installer;
		}


        /// <summary>
        /// A convience method to determine whether status means installed
        /// </summary>
        /// <param name="status">The status to test</param>
        /// <returns>true if the status indicates that a package is installed</returns>
        public static bool IsInstalled(InstallationStatus status)
        {
            return status == InstallationStatus.Installed;
        }

        /// <summary>
        /// A convenience method to determine whether status means not installed
        /// </summary>
        /// <param name="status">The status to test</param>
        /// <returns>true if the status indicates that a package is not installed</returns>
        public static bool IsNotInstalled(InstallationStatus status)
        {
            // Incompatible counts as not installed here. Broken,
            // InstalledInDifferentConfiguration, IncompatibleButInstalled and Unknown pass neither
            // this test nor IsInstalled.
            return status == InstallationStatus.Absent || status == InstallationStatus.Incompatible;
        }

        /// <summary>
        /// Builds a MEF catalog from the assembly at the path. Every type in it derived from
        /// ISelfContainedInstaller is registered as an export of that interface, and the export is
        /// composed into this object.
        /// </summary>
        private class InstallerFinder
        {
            public InstallerFinder(string path)
            {
                RegistrationBuilder registrationBuilder = new RegistrationBuilder();
                registrationBuilder.ForTypesDerivedFrom<ISelfContainedInstaller>().Export<ISelfContainedInstaller>();

                var catalog = new AssemblyCatalog(path, registrationBuilder);
                var container = new CompositionContainer(catalog);
                container.ComposeParts(this);
            }

            /// <summary>
            /// MEF requires exactly one matching export for this single import, so composition
            /// fails if the assembly has none or several.
            /// </summary>
            [Import(typeof(ISelfContainedInstaller))]
            public ISelfContainedInstaller Installer { get; private set; }
        }
	}
}
