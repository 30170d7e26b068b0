/*
 * Holds a package file's path and expected hash, and Rehydrate rebuilds one from a deserialized
 * PowerShell object. Equals and GetHashCode both apply OrdinalIgnoreCase to Path and Hash, so they
 * stay consistent: two instances that differ only in letter case compare equal and hash alike.
 * ToString returns just the path.
 */
using System;
using System.Management.Automation;
using Epic.Release.Data;
using Epic.Release.Remoting;

namespace Epic.Release.Deployment
{
	/// <inheritdoc />
	public class PackageFileInfo : IPackageFileInfo
	{
		/// <summary>
		/// Rehydrates a <see cref="IPackageFileInfo"/>
		/// </summary>
		internal static IPackageFileInfo Rehydrate(PSObject deserializedObject)
		{
			return new PackageFileInfo()
			{
				Path = RehydrationHelper.GetPropertyOrDefault<string>(deserializedObject, nameof(PackageFileInfo.Path)),
				Hash = RehydrationHelper.GetPropertyOrDefault<string>(deserializedObject, nameof(PackageFileInfo.Hash))
			};
		}

		/// <inheritdoc />
		public string Path { get; set; }

		/// <inheritdoc />
		public string Hash { get; set; }


		/// <inheritdoc />
		public override string ToString()
		{
			return Path;
		}

		/// <inheritdoc />
		public override bool Equals(Object obj)
		{
			PackageFileInfo info = obj as PackageFileInfo;
			// A null argument or one that is not a PackageFileInfo leaves info null, so the result
			// is false.
			return
				info != null &&
				EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.Path, info.Path, false) &&
				EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.Hash, info.Hash, false);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			// Combines the per-property hashes so that both fields count, matching Equals.
			return EqualityHelper.CompositeHashCode(
				EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.Path),
				EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.Hash)
			);
		}
	}

}
