using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using Epic.Release.Diagnostics;
using Epic.Release.Security;

namespace Epic.Release.IO
{
	/// <summary>
	/// Reads and sets the NTFS access rules an account has on files and folders. Failures are reported as errors
	/// to subscribers and by the result.
	/// </summary>
	public class FilePermissionOperations : AutomationObservableBase
	{
		/// <summary>
		/// Replaces the account's explicit rules on each path with the desired allow and deny rules.
		/// </summary>
		public bool UpdatePermissions(IPathsForPermissions paths, EncapsulatedIdentityReference identity, IDesiredPermissionsSet desiredPermissions)
		{
			if (paths == null) throw new ArgumentNullException(nameof(paths));
			if (identity == null) throw new ArgumentNullException(nameof(identity));
			if (desiredPermissions == null) throw new ArgumentNullException(nameof(desiredPermissions));

			return Apply(paths.PhysicalPaths, paths.ProtectedPhysicalPaths, paths.CreateFolderIfDoesNotExist, "UpdatePermissions", security =>
			{
				security.PurgeAccessRules(identity.IdentityReference);
				AddRule(security, identity, desiredPermissions.AllowDesiredPermissions, AccessControlType.Allow);
				AddRule(security, identity, desiredPermissions.DenyDesiredPermissions, AccessControlType.Deny);
			}, identity);
		}

		/// <summary>
		/// Adds an allow rule for the account to each path, keeping the rules already there.
		/// </summary>
		public bool AddPermissions(IEnumerable<string> paths, IEnumerable<string> protectedPaths, bool createFolderIfDoesNotExist,
			EncapsulatedIdentityReference identity, IDesiredPermissions desiredPermissions)
		{
			if (identity == null) throw new ArgumentNullException(nameof(identity));
			if (desiredPermissions == null) throw new ArgumentNullException(nameof(desiredPermissions));

			return Apply(paths, protectedPaths, createFolderIfDoesNotExist, "AddPermissions",
				security => AddRule(security, identity, desiredPermissions, AccessControlType.Allow), identity);
		}

		/// <summary>
		/// True when on every path the account is allowed at least the desired rights and denied the desired deny rights.
		/// </summary>
		public bool CheckPermissions(IPathsForPermissionsChecking paths, EncapsulatedIdentityReference identity, IDesiredPermissionsSet desiredPermissions)
		{
			if (paths == null) throw new ArgumentNullException(nameof(paths));
			if (identity == null) throw new ArgumentNullException(nameof(identity));

			foreach (string path in paths.PhysicalPaths ?? Enumerable.Empty<string>())
			{
				FileSystemSecurity security;
				try
				{
					security = GetSecurity(path);
				}
				catch (Exception ex) when (IsAccessFailure(ex))
				{
					OnDebug(ex);
					return false;
				}

				var rules = security.GetAccessRules(true, true, typeof(SecurityIdentifier)).Cast<FileSystemAccessRule>()
					.Concat(security.GetAccessRules(true, true, typeof(NTAccount)).Cast<FileSystemAccessRule>())
					.Where(r => Matches(r.IdentityReference, identity)).ToList();

				if (!HasRights(rules, desiredPermissions?.AllowDesiredPermissions, AccessControlType.Allow)
					|| !HasRights(rules, desiredPermissions?.DenyDesiredPermissions, AccessControlType.Deny))
				{
					OnVerbose("\"" + path + "\" lacks the desired permissions for " + identity + ".");
					return false;
				}
			}

			return true;
		}

		private bool Apply(IEnumerable<string> paths, IEnumerable<string> protectedPaths, bool createFolderIfDoesNotExist, string errorId,
			Action<FileSystemSecurity> change, EncapsulatedIdentityReference identity)
		{
			var protectedSet = new HashSet<string>(protectedPaths ?? Enumerable.Empty<string>(), StringComparer.OrdinalIgnoreCase);
			bool succeeded = true;
			foreach (string path in (paths ?? Enumerable.Empty<string>()).Concat(protectedSet).Distinct(StringComparer.OrdinalIgnoreCase))
			{
				try
				{
					if (!File.Exists(path) && !Directory.Exists(path))
					{
						if (!createFolderIfDoesNotExist)
						{
							throw new DirectoryNotFoundException("\"" + path + "\" does not exist.");
						}

						Directory.CreateDirectory(path);
					}

					FileSystemSecurity security = GetSecurity(path);
					if (protectedSet.Contains(path))
					{
						security.SetAccessRuleProtection(true, true);
					}

					change(security);
					SetSecurity(path, security);
					OnVerbose("Updated the permissions of " + identity + " on \"" + path + "\".");
				}
				catch (Exception ex) when (IsAccessFailure(ex))
				{
					OnError(new ErrorData(ex, errorId, ErrorDataType.FilePermissions, this));
					succeeded = false;
				}
			}

			return succeeded;
		}

		private static void AddRule(FileSystemSecurity security, EncapsulatedIdentityReference identity, IDesiredPermissions permissions, AccessControlType type)
		{
			if (permissions == null)
			{
				return;
			}

			bool isDirectory = security is DirectorySecurity;
			security.AddAccessRule(new FileSystemAccessRule(identity.IdentityReference, permissions.DesiredRights,
				isDirectory ? permissions.DesiredInheritanceFlags : InheritanceFlags.None,
				isDirectory ? permissions.DesiredPropagationFlags : PropagationFlags.None, type));
		}

		private static bool HasRights(IEnumerable<FileSystemAccessRule> rules, IDesiredPermissions permissions, AccessControlType type)
		{
			if (permissions == null)
			{
				return true;
			}

			FileSystemRights granted = rules.Where(r => r.AccessControlType == type)
				.Aggregate((FileSystemRights)0, (all, r) => all | r.FileSystemRights);
			return (granted & permissions.DesiredRights) == permissions.DesiredRights;
		}

		private static bool Matches(IdentityReference reference, EncapsulatedIdentityReference identity)
		{
			return (identity.Sid != null && reference.Equals(identity.Sid))
				|| (identity.NTAccount != null && string.Equals(reference.Value, identity.NTAccount.Value, StringComparison.OrdinalIgnoreCase));
		}

		private static FileSystemSecurity GetSecurity(string path)
		{
			return Directory.Exists(path) ? new DirectoryInfo(path).GetAccessControl() : new FileInfo(path).GetAccessControl();
		}

		private static void SetSecurity(string path, FileSystemSecurity security)
		{
			if (security is DirectorySecurity directorySecurity)
			{
				new DirectoryInfo(path).SetAccessControl(directorySecurity);
			}
			else
			{
				new FileInfo(path).SetAccessControl((FileSecurity)security);
			}
		}

		private static bool IsAccessFailure(Exception ex) =>
			ex is IOException || ex is UnauthorizedAccessException || ex is NotSupportedException || ex is InvalidOperationException
			|| ex is IdentityNotMappedException || ex is ArgumentException;
	}
}
