using Epic.Release.IO;

namespace Epic.Release.Distributed.Actions.IO
{
	/// <summary>
	/// The permissions one account (named by its SID) gets.
	/// </summary>
	public class AclRule
	{
		public string SidString { get; set; }

		public DesiredPermissionsSet DesiredPermissionsSet { get; set; }
	}
}
