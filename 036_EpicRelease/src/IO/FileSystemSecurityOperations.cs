using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Epic.Release.IO
{
	public class FileSystemSecurityOperations : IFileSystemSecurityOperations
	{
		private const FileSystemRights ReadAndExecute = FileSystemRights.ReadAndExecute | FileSystemRights.Synchronize;

		public string GetBuiltinUserName()
		{
			try
			{
				return new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null).Translate(typeof(NTAccount)).Value;
			}
			catch (Exception ex) when (ex is IdentityNotMappedException || ex is SystemException)
			{
				return @"BUILTIN\Users";
			}
		}

		public void UpdatePermissionsAllowReadExecute(IDirectoryInfo directory, IEnumerable<string> accountNames, out bool hasChanges)
		{
			if (directory == null)
			{
				throw new ArgumentNullException(nameof(directory));
			}

			var accounts = (accountNames ?? Enumerable.Empty<string>()).Select(n => new NTAccount(n)).ToList();
			var directoryInfo = new DirectoryInfo(directory.FullName);
			DirectorySecurity security = directoryInfo.GetAccessControl();

			bool Matches(IdentityReference reference) =>
				accounts.Any(a => string.Equals(a.Value, reference.Value, StringComparison.OrdinalIgnoreCase));

			List<FileSystemAccessRule> allowRules = security.GetAccessRules(true, true, typeof(NTAccount)).Cast<FileSystemAccessRule>()
				.Where(r => r.AccessControlType == AccessControlType.Allow && Matches(r.IdentityReference)).ToList();

			hasChanges = allowRules.Any(r => r.IsInherited && (r.FileSystemRights & ~ReadAndExecute) != 0);
			if (hasChanges)
			{
				security.SetAccessRuleProtection(true, true);
				directoryInfo.SetAccessControl(security);
				security = directoryInfo.GetAccessControl();
			}

			foreach (NTAccount account in accounts)
			{
				security.PurgeAccessRules(account);
				security.AddAccessRule(new FileSystemAccessRule(account, ReadAndExecute,
					InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
			}

			directoryInfo.SetAccessControl(security);
		}
	}
}
