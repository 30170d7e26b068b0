using System.Collections.Generic;

namespace Epic.Release.Threading.Global
{
	public class GlobalSynchronizerInput<TAccessRule> : IGlobalSynchronizerInput<TAccessRule> where TAccessRule : class
	{
		public string BaseName { get; set; }

		/// <summary>
		/// -1 waits forever.
		/// </summary>
		public int TimeoutMilliseconds { get; set; } = -1;

		/// <summary>
		/// Applied only by the process that creates the synchronizer.
		/// </summary>
		public IReadOnlyList<TAccessRule> AddAccessRules { get; set; } = new List<TAccessRule>();
	}
}
