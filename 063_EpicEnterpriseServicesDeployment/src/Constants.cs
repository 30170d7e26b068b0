using System;

using Epic.Release.Security;
using Epic.Release.Versioning;

namespace Epic.EnterpriseServices.DeploymentUtilities
{
	/// <summary>
	/// Constants that are used for deployment.
	/// </summary>
	public static class Constants
	{
		/// <summary>
		/// Constants for accessing / configuring the registry through the InstallHelper executable.
		/// These are used by InstallHelper, and by the deployment utilities.
		/// Please modify both in tandem when making changes!
		/// </summary>
		public static class Registry
		{
			/// <summary>
			/// The software directory for epic software.
			/// Follow this for going to other registry paths.
			/// </summary>
			public const string Software = "Software";

			/// <summary>
			/// The path for the services entries for installed Interconnect services.
			/// </summary>
			public const string Path_MSServices = @"SYSTEM\CurrentControlSet\Services\";

			/// <summary>
			/// The key for where the service runs as.  User name or system account.
			/// </summary>
			public const string Key_MSServiceObjectName = "ObjectName";

			/// <summary>
			/// The key for where the installed executable is located.
			/// </summary>
			public const string Key_MSServiceImagePath = "ImagePath";

			/// <summary>
			/// The path for the install index of the different versions of Interconnect.
			/// </summary>
			public const string Path_ICInstances = @"Epic Systems Corporation\Interconnect\";

			/// <summary>
			/// The key for the default Interconnect user name.
			/// </summary>
			public const string Key_ICEmpUserName = "EMPUserName";

			/// <summary>
			/// The key for the default Interconnect password.
			/// </summary>
			public const string Key_ICEmpPassword = "EMPPassword";

			/// <summary>
			/// The key format for user name overrides by environment.
			/// </summary>
			public const string Key_ICEmpUserNameOverride = "epic.net_EnvironmentOverride{0}_Username";

			/// <summary>
			/// The key format for password overrides by environment.
			/// </summary>
			public const string Key_ICEmpPasswordOverride = "epic.net_EnvironmentOverride{0}_Password";

			/// <summary>
			/// The key for where the max environment id the user has configured.
			/// This is used to build / validate the epic.net_EnvironmentOverride# entries are properly built.
			/// </summary>
			public const string Key_ICMaxEnvironmentId = "epic.net_MaximumEnvironmentId";

			/// <summary>
			/// The key for where the AES encryption password is stored.
			/// </summary>
			public const string Key_ICAesEncryptionPassword = "AESEncryptionPassword";

			/// <summary>
			/// The key for where the root deployment directory is on the machine.
			/// </summary>
			public const string RootDirectoryPath = "Path";

			/// <summary>
			/// The entropy used in protecting the UTF8 uniquely to elevate
			/// elevate the withstandability of the encryption we use.
			/// </summary>
			private const string EmpEntropy = "Interconnect-ConfigEditor";

			/// <summary>
			/// The entropy used in protecting protected user data.
			/// </summary>
			private const string ProtectedUserEntropy = "Interconnect-Credentials";

			/// <summary>
			/// Gets a safe Dpapi encryptor that protects the EMP password.
			/// Old versions were allowed to store plain text - this allows us to be compatible with plain text.
			/// </summary>
			public static readonly IEncryptor<string, byte[]> EmpEncryptor = new SafeUTF8MachineDpapiEncryptor(EmpEntropy);

			/// <summary>
			/// Gets a safe Dpapi encryptor that protects EMP passwords and .net user passwords.
			/// </summary>
			public static readonly IEncryptor<string, byte[]> ProtectedUserEncryptor = new SafeUTF8MachineDpapiEncryptor(ProtectedUserEntropy);

			/// <summary>
			/// The key for where the DICOMweb WLP gateway plugin gets the EMP user name.
			/// </summary>
			public const string DicomwebGatewayUserName = "epic.dicomwebgateway_Username";

			/// <summary>
			/// The key for where the DICOMweb WLP gateway plugin gets the EMP password.
			/// </summary>
			public const string DicomwebGatewayPassword = "epic.dicomwebgateway_Password";
		}

		/// <summary>
		/// The minimum release version to use user name password encryption against.
		/// </summary>
		public const MajorVersion EncryptedCredentialsMinimumVersion = MajorVersion.Epic2012;

		/// <summary>
		/// Contains the Guids of the mobile upgrade versions.
		/// </summary>
		public static readonly Guid[] MobileUpgradeCodes = new Guid[]
		{
			new Guid("{54290F47-54F6-4BEE-C246-010453F60F0C}"),
			new Guid("{D7ADAA94-3292-11E3-B1EA-3266361E4504}"),
			new Guid("{260AC434-0A98-11E2-8715-3266361E4504}"),
			new Guid("{BD8D424A-546D-4F91-84CA-E160BA961B42}")
		};
	}
}
