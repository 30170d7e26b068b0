/*
 * Pairs a virtual path, normalized through IisFunctions.EnsureValidPathString, with its physical
 * path; both are read-only from outside the class.
 */
#region Using Directives


#endregion

namespace Epic.Release.Administration.Web
{
	public class VirtualPath
	{
		public VirtualPath(string path, string physicalPath)
		{
			Path = IisFunctions.EnsureValidPathString(path);
			PhysicalPath = physicalPath;
		}

		public string Path { get; private set; }
		public string PhysicalPath { get; private set; }
	}
}
