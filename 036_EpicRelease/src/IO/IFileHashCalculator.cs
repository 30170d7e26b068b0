namespace Epic.Release.IO
{
	public interface IFileHashCalculator
	{
	}
}
