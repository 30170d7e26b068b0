namespace Epic.Release.Data
{
	public class TryResult<TResult, TError>
	{
	}
}
