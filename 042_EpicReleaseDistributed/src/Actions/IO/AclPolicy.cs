using System.Collections.Generic;

namespace Epic.Release.Distributed.Actions.IO
{
	/// <summary>
	/// The access rules WriteFileToDynamicLocation applies to the file it writes.
	/// </summary>
	public class AclPolicy
	{
		/// <summary>
		/// Stop inheriting rules from the parent folder (the inherited ones are dropped).
		/// </summary>
		public bool RemoveInheritance { get; set; }

		public List<AclRule> Rules { get; set; }
	}
}
