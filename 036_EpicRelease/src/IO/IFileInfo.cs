namespace Epic.Release.IO
{
	public interface IFileInfo
	{
	}
}
