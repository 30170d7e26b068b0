namespace Epic.Release.IO
{
	public class FilePermissionOperations
	{
	}
}
