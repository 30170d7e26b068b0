using System;
using System.Security.Principal;

namespace Epic.Release.Security
{
	public static class PrincipalHelper
	{
		public static bool IsElevated()
		{
			using (var identity = WindowsIdentity.GetCurrent())
			{
				return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
			}
		}

		/// <summary>
		/// Throws UnauthorizedAccessException unless the process runs as an administrator.
		/// </summary>
		public static void ThrowIfNotElevated()
		{
			if (!IsElevated())
			{
				throw new UnauthorizedAccessException("This operation requires an elevated (administrator) process.");
			}
		}
	}
}
