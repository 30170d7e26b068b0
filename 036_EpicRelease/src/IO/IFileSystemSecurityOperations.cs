using System.Collections.Generic;

namespace Epic.Release.IO
{
	public interface IFileSystemSecurityOperations
	{
		/// <summary>
		/// The local name of the built-in Users group (BUILTIN\Users in English).
		/// </summary>
		string GetBuiltinUserName();

		/// <summary>
		/// Leaves the accounts only read and execute rights on the directory. When they inherit more, inheritance is
		/// turned off (the inherited rules kept as explicit ones) and hasChanges is set.
		/// </summary>
		void UpdatePermissionsAllowReadExecute(IDirectoryInfo directory, IEnumerable<string> accountNames, out bool hasChanges);
	}
}
