/*
 * Each Create call returns a new TestCitrix built with its default RegistryKeyFactory.
 */
using Epic.Release.Diagnostics;

namespace DorroRio.PoolManager.Shared.Distributed.Actions
{
	public class TestCitrixFactory : ObservableOperationFactoryBase
	{
		public override IObservableOperation Create()
		{
			return new TestCitrix();
		}
	}
}
