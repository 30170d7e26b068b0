using System;
using System.Xml.Serialization;
using Epic.Release.Data;

namespace Epic.Release.Deployment.WindowsInstaller
{
	/// <summary>
	/// A data bag describing a Windows Installer package that uniquely identifies it during its deployment
	/// lifecycle.
	/// </summary>
	public class WindowsInstallerPackageDefinition
		: IWindowsInstallerPackageDefinition, IEquatable<IWindowsInstallerPackageDefinition>
	{
		/// <summary>
		/// Instantiate a WindowsInstallerPackageDefinition object.
		/// </summary>
		public WindowsInstallerPackageDefinition()
		{
		}

		/// <summary>
		/// Instantiate a WindowsInstallerPackageDefinition object.
		/// </summary>
		/// <param name="productCode">The ProductCode of the package</param>
		/// <param name="packageCode">The PackageCode of the package</param>
		public WindowsInstallerPackageDefinition(
			Guid productCode,
			Guid? packageCode
			)
		{
			ProductCode = productCode;
			// PackageCode may be null, and a null code equals only another null code, never any
			// GUID.
			PackageCode = packageCode;
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="copyFrom">The IWindowsInstallerPackageDefinition to copy</param>
		public WindowsInstallerPackageDefinition(IWindowsInstallerPackageDefinition copyFrom)
		{
			// Unlike the parameterless and GUID constructors, a null source is rejected here
			// rather than leaving the codes at their defaults.
			if(copyFrom == null)
			{
				throw new ArgumentNullException(nameof(copyFrom));
			}

			// Only the two codes are copied, and equality reads nothing else, so a copy from any
			// implementation is equal to it as an IWindowsInstallerPackageDefinition.
			ProductCode = copyFrom.ProductCode;
			// A null PackageCode is carried over as null, so the copy compares equal to its source
			// under Equals.
			PackageCode = copyFrom.PackageCode;
		}

		/// <summary>
		/// The Product Code (unique identifier) of the Windows Installer package.
		/// </summary>
		public Guid ProductCode { get; set; }

		/// <summary>
		/// The Package Code (unique identifier) of the Windows Installer package.
		/// </summary>
		public Guid? PackageCode { get; set; }

		/// <summary>
		/// Test for object equality.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns>True if equal, false if not.</returns>
		public override bool Equals(object obj)
			=> (obj?.GetType() == GetType())
				&& this.Equals(obj as IWindowsInstallerPackageDefinition);

		/// <summary>
		/// Test for object equality.
		/// </summary>
		/// <param name="other"></param>
		/// <returns>True if equal, false if not.</returns>
		public bool Equals(IWindowsInstallerPackageDefinition other)
			=> (other != null)
				&& (other.ProductCode == this.ProductCode)
				&& (other.PackageCode == this.PackageCode);

		/// <summary>
		/// Get a representative hash code of this object.
		/// </summary>
		/// <returns>A hash code.</returns>
		public override int GetHashCode()
			=> EqualityHelper.CompositeHashCode(
				this.ProductCode.GetHashCode(),
				this.PackageCode.GetHashCode()
				);
	}
}
