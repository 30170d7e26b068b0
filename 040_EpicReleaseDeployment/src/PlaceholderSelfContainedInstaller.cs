using System;
using System.Management.Automation;
using Epic.Release.Diagnostics;
using Epic.Release.Versioning;

namespace Epic.Release.Deployment
{
	/// <summary>
	/// Placeholder for an installer that could not be found.
	/// <para/>
	/// This one is a bit odd because it is both of these:
	/// a) an IInstallable because it serves as a representation of a ZipFilePackage (the underlying installer type)
	/// b) an ISelfContainedInstaller which is fascimile of the missing installer type.
	/// NOTE: This one does NOT extend from SelfContainedInstallerBase.
	/// <para/>
	/// Ideally this class is never created, but is instead a safeguard against uninstalling mistakes in the
	/// past. It acts as a placeholder for an installer when that installer has been deleted from the machine
	/// or when the installer that was installed is newer than the one this codebase knows how to deal with.
	/// <para/>
	/// It cannot actually verify if it is installed (because the installer is missing), but
	/// it does assume that it's safe to uninstall.
	/// </summary>
	internal sealed class PlaceholderSelfContainedInstaller : InstallablePackageBase, ISelfContainedInstaller
	{
		/// <summary>
		/// Parameter binding uses a single catch-all array, so any arguments aimed at the missing
		/// installer bind without error.
		/// </summary>
		private readonly PlaceholderParameters _parameters = new PlaceholderParameters();

		/// <summary>
		/// Create a new instance of the <see cref="PlaceholderSelfContainedInstaller"/> type.
		/// </summary>
		/// <param name="missingPath">The cached installer path that is missing</param>
		public PlaceholderSelfContainedInstaller(string missingPath)
		{
			CachedInstallerPath = missingPath;
		}

		/// <summary>The package installer parameters</summary>
		public object Parameters { get { return _parameters; } }

		/// <summary>The path to the missing installer.</summary>
		public string CachedInstallerPath { get; private set; }

		/// <summary>true if installation data is present; otherwise false.</summary>
		public override bool HasInstallData { get { return false; } }

		/// <summary>true if uninstallation data is present; otherwise false.</summary>
		public override bool HasUninstallData { get { return true; } }

		/// <inheritdoc />
		int ISelfContainedInstaller.PackageFileIdentifier { get { return MissingPackageFileIdentifier; } }

		/// <inheritdoc />
		string ISelfContainedInstaller.ProductName { get { return "Placeholder Installer"; } }

		/// <inheritdoc />
		InstallerType ISelfContainedInstaller.Schema { get { return InstallerType.Unknown; } }

		/// <inheritdoc />
		Version ISelfContainedInstaller.SchemaVersion { get { return PlaceholderSchemaVersion; } }

		/// <inheritdoc />
		PackageVersion IEpicInstallable.InstallerVersion { get { return PlaceholderInstallerVersion; } }

		/// <inheritdoc />
		protected override InstallationStatus GetStatus()
		{
			OnVerbose("The cached installer file was not found at {0}, so the package is not installed.", CachedInstallerPath);
			// Reports Incompatible instead of Absent: the installer cannot be checked, yet it
			// still counts as not installed for uninstall checks.
			return InstallationStatus.Incompatible;
		}

		/// <inheritdoc />
		protected override void InstallInternal(bool whatIf, bool isRepair)
		{
			// Install and uninstall do nothing but log at debug level; HasInstallData is false, so
			// install should not reach this point.
			OnDebug("It should not be possible to run an install action on this placeholder class.");
		}

		/// <inheritdoc />
		protected override void UninstallInternal(bool whatIf)
		{
			OnDebug("It should not be possible to run an uninstall action on this placeholder class.");
		}

		/// <inheritdoc />
		protected override string GetStringRepresentation()
		{
			return "Placeholder";
		}

		/// <inheritdoc />
		void ISelfContainedInstaller.FlushParameters()
		{
			// Nothing
		}


		/// <summary>
		/// All-zero versions and identifier -1 mark the values as placeholders, not real installer
		/// metadata.
		/// </summary>
		private static readonly Version PlaceholderSchemaVersion = new Version(0, 0);

		private static readonly PackageVersion PlaceholderInstallerVersion = new PackageVersion(new Version(0, 0, 0));
		/// <summary>
		/// Assign a value of -1 to indicate it's missing.
		/// </summary>
		private const int MissingPackageFileIdentifier = -1;

		/// <summary>
		/// Position int.MaxValue keeps this parameter after any positional ones, and
		/// ValueFromRemainingArguments makes it collect every leftover argument.
		/// </summary>
		private class PlaceholderParameters
		{
			/// <summary>An array value that represents the rest of the parameters given by the user.</summary>
			[Parameter(ValueFromRemainingArguments = true, Position = int.MaxValue)]
			public object[] OtherParameters { get; set; }
		}
	}
}
