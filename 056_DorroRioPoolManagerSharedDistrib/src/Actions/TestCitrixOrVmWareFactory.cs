/*
 * Each Create call returns a new TestCitrixOrVmWare, a type marked Obsolete, built with its
 * default RegistryKeyFactory.
 */
using Epic.Release.Diagnostics;

namespace DorroRio.PoolManager.Shared.Distributed.Actions
{
	public class TestCitrixOrVmWareFactory : ObservableOperationFactoryBase
	{
		public override IObservableOperation Create()
		{
			return new TestCitrixOrVmWare();
		}
	}
}
