using Epic.Release.Deployment.WindowsInstaller.Linq;
using Epic.Release.Deployment.WindowsInstaller.Linq.Entities;
using Epic.Release.Versioning;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Deployment.WindowsInstaller.Linq;
using Microsoft.Deployment.WindowsInstaller.Package;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Epic.Release.Deployment.WindowsInstaller
{
	/// <summary>
	/// Methods and extensions to help interact with MS Windows Installer.
	/// </summary>
	public static class WindowsInstallerHelper
	{
		/// <summary>
		/// Determines if a Windows Installer Product installation is in an advertised state by looking for advertised features.
		/// </summary>
		/// <param name="installation">The <see cref="ProductInstallation"/> to evaluate.</param>
		/// <returns>true if the instance has any Advertised features; otherwise, false.</returns>
		/// <exception cref="ArgumentNullException">Thrown if the specified product installation is null.</exception>
		/// <exception cref="ArgumentException">Thrown if the specified product installation is not installed.</exception>
		public static bool IsInAdvertisedState(ProductInstallation installation)
		{
			if (installation == null)
			{
				throw new ArgumentNullException("installation");
			}

			if (!installation.IsInstalled)
			{
				throw new ArgumentException("The given installation is not installed, and cannot be evaluated for advertise state.", "installation");
			}

			foreach (var feature in installation.Features)
			{
				if (feature.State == Microsoft.Deployment.WindowsInstaller.InstallState.Advertised)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Gets the version of a setup package.
		/// </summary>
		/// <param name="database">The opened windows installer database.</param>
		/// <returns>The package's version</returns>
		/// <exception cref="System.ArgumentNullException">Thrown when database library is null.</exception>
		public static PackageVersion GetPackageVersion(EpicQDatabase database)
		{
			if (database == null)
			{
				throw new ArgumentNullException("database");
			}

			Version productVersion = new Version(database.ExecutePropertyQuery("ProductVersion"));
			// The revision is dropped, so the package version is always major.minor.build.
			Version majorMinorBuild = new Version(productVersion.Major, productVersion.Minor, productVersion.Build);

			List<Update> updates = new List<Update>();
			bool parsedEpicSUInstalled = false;
			if (database.EpicSUInstalled != null)
			{
				foreach (var epicSUInstalled in database.EpicSUInstalled)
				{
					parsedEpicSUInstalled = true;
					// Each update version is built from the product major version and the row's IU
					// value, for example 10 and 3 giving 10.3.
					updates.Add(new Update(epicSUInstalled.UpdateID, new System.Version(majorMinorBuild.Major, epicSUInstalled.IUVersion)));
				}
			}

			// Registry keys are read only when the package has no EpicSUInstalled rows at all.
			if (!parsedEpicSUInstalled && database.Registry != null)
			{
				// The pattern is matched anywhere in the key, case-insensitively, and is specific
				// to the major version.
				string updateKeyPattern = string.Format(@"SOFTWARE\Epic Systems Corporation\{0}HotFix\", majorMinorBuild.Major);
				Dictionary<string, int> upToMaximumIU = new Dictionary<string, int>();

				foreach (var reg in database.Registry)
				{
					int indexOfUpdateId = reg.Key.IndexOf(updateKeyPattern, StringComparison.OrdinalIgnoreCase);
					if (indexOfUpdateId >= 0)
					{
						// A matching key without a MaximumIU value, or with a non-numeric one,
						// counts as the product minor version.
						int maximumIU = majorMinorBuild.Minor;

						string substring = reg.Key.Substring(indexOfUpdateId + updateKeyPattern.Length);
						// The update id is the text after the pattern up to the first '-'
						// character. For example, "ABC-12\Sub" gives "ABC".
						string updateId = substring.Split('-')[0];

						if (reg.Name.Equals("MaximumIU", StringComparison.OrdinalIgnoreCase))
						{
							if (!int.TryParse(reg.Value, out maximumIU))
							{
								maximumIU = majorMinorBuild.Minor;
							}
						}

						if (!upToMaximumIU.ContainsKey(updateId))
						{
							upToMaximumIU.Add(updateId, maximumIU);
						}
						else
						{
							// When the same update id appears more than once, the highest IU value
							// is kept.
							upToMaximumIU[updateId] = Math.Max(maximumIU, upToMaximumIU[updateId]);
						}
					}
				}

				foreach (var update in upToMaximumIU.Keys)
				{
					updates.Add(new Update(update, new System.Version(majorMinorBuild.Major, upToMaximumIU[update])));
				}
			}

			IReadOnlyList<IReleaseAuthorizationIdentifiers> authorizationIds = ParseRAs(database.EpicReleaseAuthorization);

			// Any ISICC value that is not blank marks the package as an ICC installer.
			bool isICCInstaller = !string.IsNullOrWhiteSpace(database.ExecutePropertyQuery("ISICC"));

			PackageVersion version = new PackageVersion(majorMinorBuild, isICCInstaller, updates, null, null, null, authorizationIds);

			return version;
		}

		private static IReadOnlyList<IReleaseAuthorizationIdentifiers> ParseRAs(QTable<EpicReleaseAuthorization_> epicReleaseAuthorizationTable)
		{
			// A null result means the table is absent. An empty list means the table exists but no
			// row had a numeric RANumber.
			if (epicReleaseAuthorizationTable == null)
			{
				// EpicReleaseAuthorization table is optional
				return null;
			}

			ICollection<IReleaseAuthorizationIdentifiers> authorizationIdentifierResult = new List<IReleaseAuthorizationIdentifiers>();
			foreach (EpicReleaseAuthorization_ releaseAuthorization in epicReleaseAuthorizationTable)
			{
				string raNumberString = releaseAuthorization.RANumber;

				int displayId;
				// Rows whose RANumber is not numeric are skipped. An XpgId that is missing or not
				// numeric is left unset rather than rejecting the row.
				if (int.TryParse(raNumberString, out displayId))
				{
					string xpgId = releaseAuthorization.XpgId;
					int xpgIdValue;
					if (!string.IsNullOrEmpty(xpgId) && int.TryParse(xpgId, out xpgIdValue))
					{
						authorizationIdentifierResult.Add(new ReleaseAuthorizationIdentifiers { DisplayId = displayId, XpgId = xpgIdValue });
					}
					else
					{
						authorizationIdentifierResult.Add(new ReleaseAuthorizationIdentifiers { DisplayId = displayId });
					}
				}
			}

			return new ReadOnlyCollection<IReleaseAuthorizationIdentifiers>(authorizationIdentifierResult.ToList());
		}

		/// <summary>
		/// Gets the version of a client pack.
		/// </summary>
		/// <param name="clientPack">The opened windows installer patch package which is a client pack.</param>
		/// <returns>The client pack's version</returns>
		/// <exception cref="System.ArgumentNullException">Thrown when database library is null.</exception>
		public static PackageVersion GetPackageVersion(EpicQPatchDatabase clientPack)
		{
			if (clientPack == null)
			{
				throw new ArgumentNullException("clientPack");
			}

			// The client pack check guarantees exactly one MajorVersion row and one sequence row.
			// Because of that, the Single calls below do not throw for those reasons.
			if (!IsClientPack(clientPack))
			{
				throw new ArgumentException("The given patch package is not a client pack.", "clientPack");
			}

			try
			{
				PackData_ packData = clientPack.PackData.AsEnumerable().Single(packData => StringComparer.OrdinalIgnoreCase.Equals(packData.Name, "MajorVersion"));
				int majorVersion = -1;
				// A MajorVersion value that is not an integer is reported through the knowledge
				// base exception rather than a parse error.
				if (!int.TryParse(packData.Property, out majorVersion))
				{
					throw Knowledgebase.GetNoCPMajorVersionException();
				}

				MsiPatchSequence_ sequence = clientPack.MsiPatchSequence.AsEnumerable().Single();
				int minorVersion = sequence.Sequence.Minor;

				// Version components that were not set are -1, so negative minor or build values
				// mean the sequence lacks those parts.
				if (minorVersion < 0)
				{
					throw Knowledgebase.GetNoCPMinorVersionException();
				}

				int buildVersion = sequence.Sequence.Build;
				if (buildVersion < 0)
				{
					throw Knowledgebase.GetNoCPPackVersionException();
				}

				Version majorMinorBuild = new Version(majorVersion, minorVersion, buildVersion);

				List<Update> updates = new List<Update>();
				foreach (var superseded in clientPack.SupersededPatches)
				{
					// Superseded rows whose Patch is not a valid update id are dropped without
					// error.
					if (Update.IsUpdateIdValid(superseded.Patch))
					{
						updates.Add(new Update(superseded.Patch, new Version(majorVersion, superseded.MaxIU), superseded.Locale));
					}
				}

				IReadOnlyList<IReleaseAuthorizationIdentifiers> authorizationIds = ParseRAs(clientPack.EpicReleaseAuthorization);

				PackageVersion version = new PackageVersion(majorMinorBuild, false, updates, null, null, null, authorizationIds);

				return version;
			}
			catch (InstallerException ex)
			{
				throw Knowledgebase.GetCPVersionExtractInstallerException(ex);
			}
		}

		/// <summary>
		/// Gets the related installations that are relevant for the upgrade row.
		/// </summary>
		/// <param name="upgradeRow">The upgrade to be performed.</param>
		/// <returns>The related products, this will always return a list even if empty.</returns>
		/// <exception cref="ArgumentNullException">Thrown when any of the required parameters are null.</exception>
		public static IEnumerable<ProductInstallation> GetRelevantRelatedProducts(Upgrade_ upgradeRow)
		{
			if (upgradeRow == null)
			{
				throw new ArgumentNullException(nameof(upgradeRow));
			}

			return GetRelevantRelatedProducts(upgradeRow, ProductInstallation.GetRelatedProducts(upgradeRow.UpgradeCode.ToBracketedString()));
		}

		/// <summary>
		/// Gets the relevant related products where the passed upgradeCode is the UpgradeCode of the data set.
		/// </summary>
		/// <param name="upgradeRow">The upgrade to be performed.</param>
		/// <param name="allForUpgradeCode">All installed products for a given upgrade code. <paramref name="upgradeRow"/>'s upgrade code.</param>
		/// <returns>The related products, this will always return a list even if empty.</returns>
		/// <exception cref="ArgumentNullException">Thrown when any of the required parameters are null.</exception>
		public static IEnumerable<ProductInstallation> GetRelevantRelatedProducts(Upgrade_ upgradeRow, IEnumerable<ProductInstallation> allForUpgradeCode)
		{
			if (upgradeRow == null)
			{
				throw new ArgumentNullException(nameof(upgradeRow));
			}

			if (allForUpgradeCode == null)
			{
				throw new ArgumentNullException(nameof(allForUpgradeCode));
			}

			// Version.CompareTo returns -1, 0 or 1. With "< 1" an equal version passes, and with
			// "< 0" only strictly lower versions pass. For example, VersionMax 5.0 with the
			// inclusive flag keeps an install at 5.0.
			int maxCompareValue = upgradeRow.Attributes.HasFlag(UpgradeAttributes.VersionMaxInclusive) ? 1 : 0;
			// A missing VersionMax means there is no upper bound, and a missing VersionMin falls
			// back to 0.0, which is the lowest bound.
			Version maxVersion = upgradeRow.VersionMax == null ? new Version(Int32.MaxValue, Int32.MaxValue, Int32.MaxValue, Int32.MaxValue) : upgradeRow.VersionMax;

			// With "> -1" an equal minimum passes, and with "> 0" only strictly higher versions
			// pass.
			int minCompareValue = upgradeRow.Attributes.HasFlag(UpgradeAttributes.VersionMinInclusive) ? -1 : 0;
			Version minVersion = upgradeRow.VersionMin == null ? new Version(0, 0) : upgradeRow.VersionMin;

			// This method is an iterator, so its null checks and the installer queries run only
			// when the caller first enumerates the result.
			foreach (ProductInstallation installation in allForUpgradeCode)
			{
				if (installation.IsInstalled)
				{
					// Filter using product version or advertised version
					Version installationVersion;
					// Installs whose version cannot be read from either source are skipped and
					// never returned.
					if (installation.TryGetInstallationVersion(out installationVersion))
					{
						if (installationVersion.CompareTo(maxVersion) < maxCompareValue && installationVersion.CompareTo(minVersion) > minCompareValue)
						{
							yield return installation;
						}
					}
				}
			}
		}

		/// <summary>
		/// Attempts to get the version of the installed product, falling back to advertised version when the product version is unavailable.
		/// </summary>
		/// <param name="productInstallation">The product installation.</param>
		/// <param name="productVersion">Receives the version, which could be null if both version and advertised version are null.</param>
		/// <returns><c>true</c> when productVersion is not null; otherwise, <c>false</c>.</returns>
		public static bool TryGetInstallationVersion(this ProductInstallation productInstallation, out Version productVersion)
		{
			// This falls back to the advertised version, after conversion, only when
			// ProductVersion is null.
			Version result = productInstallation?.ProductVersion;

			if (result == null)
			{
				// Safe fallback version number if the product version is unavailble
				result = ConvertAdvertisedVersion(productInstallation?.AdvertisedVersion);
			}

			productVersion = result;
			return productVersion != null;
		}

		/// <summary>
		/// Converts from a product's advertised version to a numeric version. Advertised versions are <c>4 bytes</c> encoded as a <c>signed 32 bit integer</c> <c>with each decimal position holding up to 255 (0xFF) therefore, value overflow is possible, i.e. <c>3.255.X</c> versus <c>3.31.X</c>.</c>
		/// </summary>
		/// <param name="advertisedVersion">The advertised version.</param>
		/// <returns>The numeric version.</returns>
		internal static Version ConvertAdvertisedVersion(Version advertisedVersion)
		{
			if (advertisedVersion == null)
			{
				return null;
			}

			System.Int32 version = advertisedVersion.Major;
			// The advertised version packs its fields into one Int32. The top byte is major and
			// the next byte is minor. For example, 0x04050006 gives major 4, minor 5 and build 6.
			System.Int32 major = version >> 24;
			System.Int32 minor = (version >> 16) % 0x100;
			// The build takes the low 16 bits as a whole, so it can never exceed 65535.
			System.Int32 build = version % 0x10000;
			Version convertedVersion = new Version(major, minor, build);

			return convertedVersion;
		}

		/// <summary>
		/// Determines whether the specified patch is a client pack.
		/// </summary>
		/// <param name="patch">The patch.</param>
		/// <returns>
		///   <c>true</c> if the specified patch is client pack; otherwise, <c>false</c>.
		/// </returns>
		public static bool IsClientPack(EpicQPatchDatabase patch)
		{
			if (patch == null)
			{
				throw new ArgumentNullException("patch");
			}

			// These table checks come before the typed table accessors are touched below, so a
			// plain patch returns false here instead of failing.
			if (!patch.Tables.Contains("PackData")
				|| !patch.Tables.Contains("SupersededPatches")
				|| !patch.Tables.Contains("MsiPatchMetadata")
				|| !patch.Tables.Contains("MsiPatchSequence"))
			{
				return false;
			}

			// Exactly one MajorVersion row is required. GetPackageVersion relies on this check
			// when it calls Single.
			if (patch.PackData.AsEnumerable().Count(packData => StringComparer.OrdinalIgnoreCase.Equals(packData.Name, "MajorVersion")) != 1)
			{
				return false;
			}

			try
			{
				// Single throws InvalidOperationException when there are zero rows or several
				// rows. The catch below turns that into false.
				if (!patch.MsiPatchSequence.AsEnumerable().Single().Attributes.HasFlag(PatchSequenceAttributes.SupersedeEarlier))
				{
					return false;
				}

				// The comparison is ordinal, so only the exact value "1" counts as removable.
				if (patch.MsiPatchMetadata.AsEnumerable().Single(data => data.Property == "AllowRemoval").Value != "1")
				{
					return false;
				}
			}
			catch (InvalidOperationException)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Gets the installed patches for the given product code in the applied, superseded and obsoleted states. The user context is fixed to: <see cref="UserContexts.Machine"/>.
		/// </summary>
		/// <param name="productCode">The product code.</param>
		/// <returns>The patches that are installed for the given product.</returns>
		public static IEnumerable<PatchInstallation> GetInstalledPatches(Guid productCode)
		{
			return GetInstalledPatches(productCode, PatchStates.Applied | PatchStates.Superseded | PatchStates.Obsoleted);
		}

		/// <summary>
		/// Gets the installed patches for the given product code in the given <see cref="PatchStates"/>. The user context is fixed to: <see cref="UserContexts.Machine"/>.
		/// </summary>
		/// <param name="productCode">The product code.</param>
		/// <param name="states">One or more <see cref="PatchStates"/>.</param>
		/// <returns>The patches that are installed for the given product.</returns>
		public static IEnumerable<PatchInstallation> GetInstalledPatches(Guid productCode, PatchStates states)
		{
			// Passing null as the first argument queries every patch of the product in the machine
			// context.
			return PatchInstallation.GetPatches(null, productCode.ToBracketedString(), null, UserContexts.Machine, states);
		}

		/// <summary>
		/// Gets the installed patch for the given patch code in the applied, superseded and obsoleted states for the product code. The user context is fixed to: <see cref="UserContexts.Machine"/>.
		/// </summary>
		/// <param name="productCode">The product code.</param>
		/// <param name="patchCode">The patch code.</param>
		/// <returns>The specific patch, or null if not found.</returns>
		public static PatchInstallation GetInstalledPatch(Guid productCode, Guid patchCode)
		{
			// SingleOrDefault throws if more than one patch matches, and returns null when none
			// does.
			return PatchInstallation.GetPatches(patchCode.ToBracketedString(), productCode.ToBracketedString(), null, UserContexts.Machine, PatchStates.Applied | PatchStates.Superseded | PatchStates.Obsoleted).SingleOrDefault();
		}

		/// <summary>
		/// Using the MSI LogModes string, create the bit-flag <see cref="InstallLogModes"/>.
		/// </summary>
		/// <param name="msiLogModes">The LogMode string.</param>
		/// <returns>The generated <see cref="InstallLogModes"/> flag.</returns>
		public static InstallLogModes GetLogModes(string msiLogModes)
		{
			bool append;
			bool autoFlush;
			return GetLogModes(msiLogModes, out append, out autoFlush);
		}

		/// <summary>
		/// Using the MSI LogModes string, create the bit-flag <see cref="InstallLogModes"/>.
		/// </summary>
		/// <param name="msiLogModes">The logging modes string from msi.</param>
		/// <param name="append">Receives true when the Logmode of `+` is passed</param>
		/// <param name="autoFlush">Receives true when the logMode of `!` is passed</param>
		/// <returns>The <see cref="InstallLogModes"/> A microsoft compatible bit-flag containing the log settings.</returns>
		/// <remarks>
		/// Implements the LogMode specification for the MsiEnableLog "method extended" definition of the MsiEnableLog method as defined here: https://msdn.microsoft.com/en-us/library/windows/desktop/aa371203%28v=vs.85%29.aspx
		/// </remarks>
		public static InstallLogModes GetLogModes(string msiLogModes, out bool append, out bool autoFlush)
		{
			InstallLogModes modeFlags = 0;
			append = false;
			autoFlush = false;
			// A null or blank string yields no flags, with append and autoFlush both false.
			if (!string.IsNullOrWhiteSpace(msiLogModes))
			{
				// Letters are matched case-insensitively. Repeated characters are handled once,
				// and any character not listed is ignored.
				foreach (char character in msiLogModes.ToUpperInvariant().Distinct())
				{
					switch (character)
					{
						case 'I':
							modeFlags |= InstallLogModes.Info;
							break;
						case 'W':
							modeFlags |= InstallLogModes.Warning;
							break;
						case 'E':
							modeFlags |= InstallLogModes.Error;
							break;
						case 'A':
							modeFlags |= InstallLogModes.ActionStart;
							break;
						case 'R':
							modeFlags |= InstallLogModes.ActionData;
							break;
						case 'U':
							modeFlags |= InstallLogModes.User;
							break;
						case 'C':
							modeFlags |= InstallLogModes.CommonData;
							break;
						case 'M':
							modeFlags |= InstallLogModes.FatalExit;
							break;
						case 'O':
							modeFlags |= InstallLogModes.OutOfDiskSpace;
							break;
						case 'P':
							modeFlags |= InstallLogModes.PropertyDump;
							break;
						case 'V':
							modeFlags |= InstallLogModes.Verbose;
							break;
						case 'X':
							modeFlags |= InstallLogModes.ExtraDebug;
							break;
						case '*':
							// '*' expands to every letter mode except V and X, which must be given
							// separately.
							modeFlags |= GetLogModes("OICEWARMUP");
							break;
						case '+':
							append = true;
							break;
						case '!':
							autoFlush = true;
							break;
					}
				}
			}

			return modeFlags;
		}

		/// <summary>
		/// Determines if the given database is an administrative image (AIP).
		/// </summary>
		/// <param name="database">The database to check.</param>
		/// <returns>True if the database is an Administrative Image (AIP), otherwise false.</returns>
		/// <exception cref="ArgumentNullException">If database is null.</exception>
		/// <exception cref="ArgumentException">If the database is also compressed (MSI).</exception>
		public static bool IsAdministrativeImage(Database database)
		{
			if (database == null)
			{
				throw new ArgumentNullException("database");
			}

			// In the Word Count summary property, bit 2 marks a compressed source and bit 4 marks
			// an administrative image. Both being set is treated as contradictory.
			bool sourceWideWords = (database.SummaryInfo.WordCount & 2) == 2;
			bool longFilenames = (database.SummaryInfo.WordCount & 4) == 4;

			if (sourceWideWords && longFilenames)
			{
				throw new ArgumentException(string.Format("The database {0} is marked as being Compressed but also an Administrative Image.", database.FilePath));
			}

			return longFilenames;
		}

		/// <summary>
		/// Determines if any version of the product with matching upgrade code of the given version is installed.
		/// </summary>
		/// <param name="upgradeCode">The upgrade code to test against.</param>
		/// <param name="minimumVersion">The minimum version to check.</param>
		/// <returns><c>True</c> when any version, since 4.4, of the installation that its upgrade codes match the one passed in exists; otherwise <c>false</c>.</returns>
		public static bool IsCompatibleProductInstalled(Guid upgradeCode, Version minimumVersion)
		{
			MsiSeriesInstallation series = new MsiSeriesInstallation(new MsiSeriesDefinition { UpgradeCode = upgradeCode, MinimumProductVersion = minimumVersion });
			return series.IsCompatibleProductInstalled() == InstallStatus.Installed;
		}

		/// <summary>
		/// Determines if the any versions of the product with matching upgrade code  is installed and sets a flag indicating where it is compatible with the current version or not.
		/// </summary>
		/// <param name="upgradeCode">The upgrade code to test against.</param>
		/// <param name="minimumVersion">The minimum version to check.</param>
		/// <param name="minimumCompatibleVersion">The minimum version to consider compatible.</param>
		/// <param name="isCompatible">Receives true where the given product is installed and compatible.</param>
		/// <returns><c>True</c> when any version, since 4.4, of the installation that its upgrade codes match the one passed in exists; otherwise <c>false</c>.</returns>
		public static bool IsCompatibleProductInstalled(Guid upgradeCode, Version minimumVersion, Version minimumCompatibleVersion, out bool isCompatible)
		{
			MsiSeriesInstallation series = new MsiSeriesInstallation(new MsiSeriesDefinition { UpgradeCode = upgradeCode, MinimumProductVersion = minimumVersion, MinimumCompatibleVersion = minimumCompatibleVersion });
			// Both results come from separate calls to IsCompatibleProductInstalled, so each call
			// performs its own query.
			isCompatible = series.IsCompatibleProductInstalled() == InstallStatus.Compatible;
			return series.IsCompatibleProductInstalled() == InstallStatus.Installed;
		}

		/// <summary>
		/// Formatted product name for display in help/logging. ex: Epic Cache Service (Version: 4.5.0.0, ProductCode: {33C98C1E-39EE-4F7C-8F13-B4B12664800F})
		/// </summary>
		/// <param name="productInstallation">The product installation.</param>
		/// <returns>Formatted product name string.</returns>
		public static string FormatProductName(this ProductInstallation productInstallation)
		{
			if (productInstallation == null)
			{
				throw new ArgumentNullException("productInstallation");
			}

			string productName = productInstallation.ProductName;
			if (string.IsNullOrEmpty(productName))
			{
				productName = "[Product Name Unavailable]";
			}

			List<string> attributes = new List<string>();

			string version = productInstallation.ProductVersion?.ToString();
			if (!string.IsNullOrEmpty(version))
			{
				attributes.Add("Version: " + version);
			}

			string code = productInstallation.ProductCode;
			if (!string.IsNullOrEmpty(code))
			{
				attributes.Add("ProductCode: " + code);
			}

			// The parentheses are left out entirely when neither version nor product code is
			// available.
			if (attributes.Count > 0)
			{
				return productName + " (" + string.Join(", ", attributes) + ")";
			}

			return productName;
		}

		/// <summary>
		/// Converts a guid to the format compliant with windows installer Guid values constrained as follows: Alphabetical characters must be upper-case.  The set(0-9, A-Z, {}, and -) are the only valid characters in GUID Constant RegEdit format which includes only literal GUID Constants.  All other RegEdit, DLL/OCX names (such as typelibs), ProgIds, and Feature Names are manageable.
		/// </summary>
		/// <param name="code">The guid</param>
		/// <returns>GUID Constant</returns>
		internal static string ToBracketedString(this Guid code)
		{
			// IMPORTANT never use System.String.ToUpper or System.String.ToLower use invariant specific versions instead as it changes string semantics based on the culture.
			return code.ToString("B").ToUpperInvariant();
		}

		/// <summary>
		/// Converts a guid to the format compliant with windows installer Guid values constrained as follows: Alphabetical characters must be upper-case.  The set(0-9, A-Z, {}, and -) are the only valid characters in GUID Constant RegEdit format which includes only literal GUID Constants.  All other RegEdit, DLL/OCX names (such as typelibs), ProgIds, and Feature Names are manageable. If code is null then empty string is returned, ensuring the bracketing is consistent even when searching for an unknown value.
		/// </summary>
		/// <param name="code">The guid.</param>
		/// <returns>GUID Constant, or empty string when Guid is null.</returns>
		internal static string ToBracketedString(this Guid? code)
		{
			// A null code gives an empty string, which is not a valid GUID constant.
			return code.HasValue ? code.Value.ToBracketedString() : "";
		}

		/// <summary>
		/// Resequences the guid formating from the common 32-bit byte sequence,  - 16-bit byte sequence, - 16-bit byte sequence - 16-bit byte sequence - 48-bit byte sequence) to the windows Installer observered 32-bit byte sequence (no -), 16-bit byte sequence, 16-bit byte sequence, 8-bit byte sequence per byte (no -) 8-bit byte sequence per byte. http://msdn.microsoft.com/en-us/library/windows/desktop/aa372392(v=vs.85).aspx Shows an example of how a guid is encoded to be stored in the registry. Note the method originally saw semantics as: MSI 2.0 version Packed GUID (GUID without the curly brackets and dash)This is curious because you don't need to remove the dash if all byte pairs are reversed, but it is very similiar with exception to its not explaining the dash...
		/// </summary>
		/// <param name="inputForm">The guid to be formatted.</param>
		/// <returns>Guid formatted in the windows installer observered byte sequence format.</returns>
		internal static Guid ResequenceGuid(Guid inputForm)
		{
			byte[] outputForm = inputForm.ToByteArray();
			byte[] result = new byte[16];

			// Swap and reverse the first 4 bytes
			for (int i = 0; i < 4; i++)
			{
				// ToByteArray stores the first three GUID fields little-endian, so the index
				// mirroring here works on that layout and not on the order of the text form. Each
				// byte also has its two hex digits swapped by Reverse.
				result[i] = Reverse(outputForm[3 - i]);
			}

			// Swap and reverse the next 2 bytes
			for (int i = 4; i < 6; i++)
			{
				result[i] = Reverse(outputForm[9 - i]);
			}

			// Swap and reverse the next 2 bytes
			for (int i = 6; i < 8; i++)
			{
				result[i] = Reverse(outputForm[13 - i]);
			}

			// Reverse the remaining 8 bytes
			for (int i = 8; i < 16; i++)
			{
				result[i] = Reverse(outputForm[i]);
			}

			// The 16 rearranged bytes go back through the byte-array constructor, so the result
			// reads as the packed form when printed.
			Guid resequencedResults = new Guid(result);
			return resequencedResults;
		}

		/// <summary>
		/// Swaps bits on byte wide scale from EFEFEFEF to FEFEFEFE or 246 to 111.
		/// </summary>
		/// <param name="input">The input.</param>
		/// <returns>Bit swapped output byte.</returns>
		private static byte Reverse(byte input)
		{
			// Shifting the top off and shifting it over is swapping bits hence (all & front) << 4 | (all & back) >> 4 we are just shifting the bits around.
			return System.Convert.ToByte(((input & 15) << 4) | ((input & 240) >> 4));
		}
	}
}
