namespace Epic.Release.Service
{
	public interface IServiceOperatorFactory
	{
		IServiceOperator GetServiceOperator();
	}
}
