using System.Collections.Generic;

namespace Epic.Release.IO
{
	public class RobustDirectoryCopyOptions
	{
		public bool IncludeChildFolders { get; set; }

		public bool IncludeHiddenFolders { get; set; }

		/// <summary>
		/// Regular expressions; a child directory whose full path matches one is not copied, nor anything under it.
		/// </summary>
		public IEnumerable<string> SkipChildDirectoryPatterns { get; set; }
	}
}
