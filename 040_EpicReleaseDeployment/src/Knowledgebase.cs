using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Epic.Release.Deployment.Zip;
using Epic.Release.Diagnostics;

namespace Epic.Release.Deployment
{
	/// <summary>
	/// Provider for diagnostic objects presentable to users of this library
	/// </summary>
	internal static class Knowledgebase
	{
		/// <summary>
		/// Makes a new error for when the hash of a Package File failed
		/// </summary>
		public static MessageEventArgs<ErrorData> GetFailedToCalculatePackageFileHashError(IPackageFileInfo packageInfo, Exception ex, PackageFileValidator target)
		{
			// The original exception is kept as the inner exception so its stack trace survives,
			// and its message is also copied into the text shown to users.
			return
				KnowledgebaseProviderBase.MakeError(
					new ApplicationException(
						"An unexpected error occurred while calculating file hash for \"" + packageInfo.Path + "\". "
						+ "Error: " + ex.Message + ".",
						ex
					),
					"23801",
					"FailedToCalculatePackageFileHashError",
					ErrorDataType.File,
					target
				);
		}

		/// <summary>
		/// Makes a new error for when the hash of a Package File does not match the comparison hash from the registry
		/// </summary>
		public static MessageEventArgs<ErrorData> GetPackageFileHashMismatchError(IPackageFileInfo packageInfo, string actualHash, PackageFileValidator target)
		{
			// No inner exception here: the hash was computed and simply differs, so the expected
			// and actual values are the whole diagnosis.
			return
				KnowledgebaseProviderBase.MakeError(
					new ApplicationException(
						"Package file hash validation failed for \"" + packageInfo.Path + "\". "
					 + "Expected: " + packageInfo.Hash + ", Actual: " + actualHash + "."
					),
					"23802",
					"PackageFileHashMismatchError",
					ErrorDataType.File,
					target
				);
		}

		/// <summary>
		/// Makes a new error for when the Package File is not found on file system
		/// </summary>
		public static MessageEventArgs<ErrorData> GetPackageFileNotFoundError(IPackageFileInfo packageInfo, PackageFileValidator target)
		{
			// Uses ErrorDataType.FileNotFound rather than File, so a missing package can be told
			// apart from an unreadable or corrupt one.
			return
				KnowledgebaseProviderBase.MakeError(
					new ApplicationException("No package file exists at \"" + packageInfo.Path + "\"."),
					"23803",
					"PackageFileNotFoundError",
					ErrorDataType.FileNotFound,
					target
				);
		}

		/// <summary>Gets the install data missing.</summary>
		/// <param name="target">The target.</param>
		/// <returns>The MessageEventArgs&lt;ErrorData&gt; - i.e. the install data missing</returns>
		public static MessageEventArgs<ErrorData> GetInstallDataMissing(InstallablePackageBase target)
		{
			// Codes in the 240xx range cover generic install data problems, apart from the 238xx
			// file and installer codes and the 239xx zip codes.
			return KnowledgebaseProviderBase.MakeError(
				new InvalidOperationException("There is not enough information to perform an installation operation."),
				"24001",
				"InstallDataMissing",
				ErrorDataType.Settings,
				target
			);
		}

		/// <summary>Gets the uninstall data missing.</summary>
		/// <param name="target">The target.</param>
		/// <returns>The MessageEventArgs&lt;ErrorData&gt; - i.e. the uninstall data missing</returns>
		public static MessageEventArgs<ErrorData> GetUninstallDataMissing(InstallablePackageBase target)
		{
			// Same shape as GetInstallDataMissing but with its own code, so install and uninstall
			// failures stay distinguishable in reports.
			return KnowledgebaseProviderBase.MakeError(
				new InvalidOperationException("There is not enough information to perform an uninstallation operation."),
				"24008",
				"UninstallDataMissing",
				ErrorDataType.Settings,
				target
			);
		}


		/// <summary>The installer path is an empty string</summary>
		/// <returns>Structured error information</returns>
		public static ErrorData GetSCPkgNoInstallerPath()
		{
			// Returns bare ErrorData with no target, unlike the MakeError helpers, because it is
			// raised while validating a parameter, before any package object exists.
			return KnowledgebaseProviderBase.CreateErrorData(
				new InvalidOperationException("The path to the installer may not be blank."),
				"23853",
				"SCPkgNoInstallerPath",
				ErrorDataType.InvalidParameter
			);
		}

		/// <summary>The installer path is not a valid path on the file system</summary>
		/// <returns>Structured error information</returns>
		public static ErrorData GetSCPkgInvalidInstallerPath(string path)
		{
			// The path is embedded verbatim; a null path formats as an empty string rather than
			// throwing.
			return KnowledgebaseProviderBase.CreateErrorData(
				new InvalidOperationException(String.Format("The specified path {0} is invalid.", path)),
				"23860",
				"SCPkgInvalidInstallerPath",
				ErrorDataType.InvalidParameter
			);
		}

		/// <summary>The installer file does not exist at the specified path</summary>
		/// <returns>Structured error information</returns>
		public static ErrorData GetSCPkgInstallerNotFound(string path)
		{
			// The SCPkg codes step by 7 (23853, 23860, 23867, 23874), and the zip codes follow the
			// same spacing from 23901 upward; new codes should keep that gap.
			return KnowledgebaseProviderBase.CreateErrorData(
				new FileNotFoundException(String.Format("The installer file could not be found at {0}.", path)),
				"23867",
				"SCPkgInstallerNotFound",
				ErrorDataType.FileNotFound
			);
		}

		/// <summary>An unexpected error occured while attempting to load the installer</summary>
		/// <returns>Structured error information</returns>
		public static ErrorData GetSCPkgInstallerCreationFailed(Exception innerException, string path)
		{
			// innerException must be non-null, since its Message is read while the text is being
			// built.
			return KnowledgebaseProviderBase.CreateErrorData(
				new ApplicationException(String.Format("An error occurred when initializing the installation from the installer at {0}: {1}", path, innerException.Message), innerException),
				"23874",
				"SCPkgInstallerCreationFailed",
				ErrorDataType.Exception
			);
		}


		/// <summary>The zip file path is invalid.</summary>
		/// <param name="target">The zip file package that owns the install failure.</param>
		/// <returns>Structured error information.</returns>
		public static MessageEventArgs<ErrorData> GetZipFilePathInvalid(ZipFilePackage target)
		{
			// FormatException marks a malformed path string; a path that is well formed but absent
			// uses FileNotFoundException in GetZipFileDoesNotExist.
			return
				KnowledgebaseProviderBase.MakeError(
					new FormatException(String.Format("The specified zip file path \"{0}\" is invalid.", target.ZipFilePath)),
					"23901",
					"ZipFilePathInvalid",
					ErrorDataType.SettingUnexpectedValue,
					target
				);
		}

		/// <summary>The zip file does not exist. Check the zip folder path.</summary>
		/// <param name="target">The zip file package that owns the install failure.</param>
		/// <returns>Structured error information.</returns>
		public static MessageEventArgs<ErrorData> GetZipFileDoesNotExist(ZipFilePackage target)
		{
			return
				KnowledgebaseProviderBase.MakeError(
					new FileNotFoundException(String.Format("The specified zip file \"{0}\" was not found.", target.ZipFilePath)),
					"23908",
					"ZipFileDoesNotExist",
					ErrorDataType.FileNotFound,
					target
				);
		}

		/// <summary>The destination folder path is not a valid path.</summary>
		/// <param name="target">The zip file package that owns the install failure.</param>
		/// <returns>Structured error information.</returns>
		public static MessageEventArgs<ErrorData> GetZipDestinationInvalid(ZipFilePackage target)
		{
			// Reports DestinationFolderPath, not ZipFilePath; the destination checks run in the
			// order invalid, relative, then missing root.
			return
				KnowledgebaseProviderBase.MakeError(
					new FormatException(String.Format("The specified destination folder path \"{0}\" is invalid.", target.DestinationFolderPath)),
					"23915",
					"ZipDestinationInvalid",
					ErrorDataType.SettingUnexpectedValue,
					target
				);
		}

		/// <summary>The destination folder path is a relative path instead of an absolute path.</summary>
		/// <param name="target">The zip file package that owns the install failure.</param>
		/// <returns>Structured error information.</returns>
		public static MessageEventArgs<ErrorData> GetZipDestinationRelative(ZipFilePackage target)
		{
			// Relative destinations are rejected because extraction would then depend on the
			// process working directory.
			return
				KnowledgebaseProviderBase.MakeError(
					new FormatException(String.Format("The specified destination folder path \"{0}\" is a relative path. Absolute paths are required.", target.DestinationFolderPath)),
					"23922",
					"ZipDestinationRelative",
					ErrorDataType.SettingUnexpectedValue,
					target
				);
		}

		/// <summary>The root of the destination folder path does not exist or is inaccessible.</summary>
		/// <param name="target">The zip file package that owns the install failure.</param>
		/// <returns>Structured error information.</returns>
		public static MessageEventArgs<ErrorData> GetZipDestinationRootDoesNotExist(ZipFilePackage target)
		{
			// Classified as FileNotFound so callers can treat a missing drive or share root like
			// any other missing file.
			return
				KnowledgebaseProviderBase.MakeError(
					new DirectoryNotFoundException(String.Format("The root for destination path \"{0}\" does not exist or is inaccessible.", target.DestinationFolderPath)),
					"23929",
					"ZipDestinationRootDoesNotExist",
					ErrorDataType.FileNotFound,
					target
				);
		}

		/// <summary>An unexpected error occurred while checking the status of the zip file package.</summary>
		/// <param name="innerException">An exception from a nested method indicating the nature of the problem.</param>
		/// <param name="target">The zip file package that owns the status check failure.</param>
		/// <returns>Structured error information.</returns>
		public static MessageEventArgs<ErrorData> GetUnexpectedZipStatusError(Exception innerException, ZipFilePackage target)
		{
			// The symbolic name reads "UnexpectedZipStatsError" while the method says Status;
			// anything matching on the name must use the string exactly as given here.
			return
				KnowledgebaseProviderBase.MakeError(
					new ApplicationException(String.Format("An unexpected error occurred when checking the status of the zip package: {0}", innerException.Message), innerException),
					"23936",
					"UnexpectedZipStatsError",
					ErrorDataType.Exception,
					target
				);
		}

		/// <summary>An error occurred when reading the files already existing in the destination directory.</summary>
		/// <param name="innerException">An exception from a nested method indicating the nature of the problem.</param>
		/// <param name="target">The zip file package that owns the read error.</param>
		/// <returns>Structured error information.</returns>
		public static MessageEventArgs<ErrorData> GetZipReadDestinationError(Exception innerException, ZipFilePackage target)
		{
			return
				KnowledgebaseProviderBase.MakeError(
					new ApplicationException(String.Format("An error occurred when reading files already present in the destination directory: {0}", innerException.Message), innerException),
					"23943",
					"ZipReadDestinationError",
					ErrorDataType.Exception,
					target
				);
		}

		/// <summary>An error occurred when comparing the zip and destination files at a specific relative path.</summary>
		/// <param name="innerException">An exception from a nested method indicating the nature of the problem.</param>
		/// <param name="relativePath">The relative path at which the error occurred.</param>
		/// <param name="target">The zip file package that owns the comparison error.</param>
		/// <returns>Structured error information.</returns>
		public static MessageEventArgs<ErrorData> GetZipComparisonError(Exception innerException, string relativePath, ZipFilePackage target)
		{
			// relativePath is included so the failing entry can be located among many compared
			// files.
			return
				KnowledgebaseProviderBase.MakeError(
					new ApplicationException(
						String.Format(
							"An error occurred when comparing the zip and destination files at relative path {0}: {1}",
							relativePath,
							innerException.Message
						),
						innerException
					),
					"23950",
					"ZipComparisonError",
					ErrorDataType.Exception,
					target
				);
		}

		/// <summary>An unexpected error occurred when comparing the zip file contents to the destination.</summary>
		/// <param name="innerException">An exception from a nested method indicating the nature of the problem.</param>
		/// <param name="target">The zip file package that owns the comparison error.</param>
		/// <returns>Structured error information.</returns>
		public static MessageEventArgs<ErrorData> GetUnexpectedZipComparisonError(Exception innerException, ZipFilePackage target)
		{
			return
				KnowledgebaseProviderBase.MakeError(
					new ApplicationException(String.Format("An unexpected error occurred when comparing the zip file content and the destination: {0}", innerException.Message), innerException),
					"23957",
					"UnexpectedZipComparisonError",
					ErrorDataType.Exception,
					target
				);
		}

		/// <summary>An unexpected error occurred when installing the zip file package.</summary>
		/// <param name="innerException">An exception from a nested method indicating the nature of the problem.</param>
		/// <param name="target">The zip file package that owns the installation error.</param>
		/// <returns>Structured error information.</returns>
		public static MessageEventArgs<ErrorData> GetUnexpectedZipInstallError(Exception innerException, ZipFilePackage target)
		{
			// Install and uninstall failures are classified as InstallationFailure rather than
			// Exception, even when caused by an unexpected exception.
			return
				KnowledgebaseProviderBase.MakeError(
					new ApplicationException(String.Format("An unexpected error occurred when installing the zip file package: {0}", innerException.Message), innerException),
					"23964",
					"UnexpectedZipInstallError",
					ErrorDataType.InstallationFailure,
					target
				);
		}

		/// <summary>An error occurred when extracting a zip file entry.</summary>
		/// <param name="innerException">An exception from a nested method indicating the nature of the problem.</param>
		/// <param name="entry">The zip file entry the installer was attempting to extract.</param>
		/// <param name="target">The zip file package that owns the installation error.</param>
		/// <returns>Structured error information.</returns>
		public static MessageEventArgs<ErrorData> GetZipExtractFileError(Exception innerException, System.IO.Compression.ZipArchiveEntry entry, ZipFilePackage target)
		{
			// entry must be non-null; its FullName is the path inside the archive, not on disk.
			return
				KnowledgebaseProviderBase.MakeError(
					new ApplicationException(String.Format("An error occurred when extracting zip file entry {0}: {1}", entry.FullName, innerException.Message), innerException),
					"23971",
					"ZipExtractFileError",
					ErrorDataType.InstallationFailure,
					target
				);
		}

		/// <summary>An unexpected error occurred when uninstalling the zip file package.</summary>
		/// <param name="innerException">An exception from a nested method indicating the nature of the problem.</param>
		/// <param name="target">The zip file package that owns the uninstallation error.</param>
		/// <returns>Structured error information.</returns>
		public static MessageEventArgs<ErrorData> GetUnexpectedZipUninstallError(Exception innerException, ZipFilePackage target)
		{
			return
				KnowledgebaseProviderBase.MakeError(
					new ApplicationException(String.Format("An unexpected error occurred when uninstalling the zip file package: {0}", innerException.Message), innerException),
					"23978",
					"UnexpectedZipUninstallError",
					ErrorDataType.InstallationFailure,
					target
				);
		}
	}
}
