using System.Collections.Generic;
using System.Security.AccessControl;

namespace Epic.Release.IO
{
	/// <summary>
	/// Paths whose permissions are checked.
	/// </summary>
	public interface IPathsForPermissionsChecking
	{
		IEnumerable<string> PhysicalPaths { get; }
	}

	/// <summary>
	/// Paths whose permissions are set; protected paths also stop inheriting from their parent.
	/// </summary>
	public interface IPathsForPermissions : IPathsForPermissionsChecking
	{
		IEnumerable<string> ProtectedPhysicalPaths { get; }
		bool CreateFolderIfDoesNotExist { get; }
	}

	public class PathsForPermissions : IPathsForPermissions
	{
		public IEnumerable<string> PhysicalPaths { get; set; } = new string[0];
		public IEnumerable<string> ProtectedPhysicalPaths { get; set; } = new string[0];
		public bool CreateFolderIfDoesNotExist { get; set; }
	}

	/// <summary>
	/// Rights of one access rule; on folders the inheritance and propagation flags apply (by default the rule
	/// reaches subfolders and files).
	/// </summary>
	public interface IDesiredPermissions
	{
		FileSystemRights DesiredRights { get; }
		InheritanceFlags DesiredInheritanceFlags { get; }
		PropagationFlags DesiredPropagationFlags { get; }
	}

	public class DesiredPermissions : IDesiredPermissions
	{
		public FileSystemRights DesiredRights { get; set; }
		public InheritanceFlags DesiredInheritanceFlags { get; set; } = InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit;
		public PropagationFlags DesiredPropagationFlags { get; set; } = PropagationFlags.None;
	}

	/// <summary>
	/// The allow rule and the deny rule an account should have; either may be null.
	/// </summary>
	public interface IDesiredPermissionsSet
	{
		IDesiredPermissions AllowDesiredPermissions { get; }
		IDesiredPermissions DenyDesiredPermissions { get; }

		/// <summary>
		/// Whether all the account's existing rules are dropped when its permissions change.
		/// </summary>
		bool ResetAllPermissionsForIdentityIfChanging { get; }

		string DesiredPermissionsToString();
	}

	public class DesiredPermissionsSet : IDesiredPermissionsSet
	{
		public IDesiredPermissions AllowDesiredPermissions { get; set; }
		public IDesiredPermissions DenyDesiredPermissions { get; set; }
		public bool ResetAllPermissionsForIdentityIfChanging { get; set; }

		/// <summary>
		/// "Allow: ...; Deny: ..." with the rights of each rule that is set.
		/// </summary>
		public string DesiredPermissionsToString()
		{
			var parts = new List<string>();
			if (AllowDesiredPermissions != null)
			{
				parts.Add("Allow: " + AllowDesiredPermissions.DesiredRights);
			}

			if (DenyDesiredPermissions != null)
			{
				parts.Add("Deny: " + DenyDesiredPermissions.DesiredRights);
			}

			return parts.Count == 0 ? "none" : string.Join("; ", parts);
		}
	}
}
