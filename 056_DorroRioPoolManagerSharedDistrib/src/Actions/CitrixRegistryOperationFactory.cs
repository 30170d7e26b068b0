/*
 * Each Create call builds a fresh CitrixRegistryObservableOperation with its own helper and
 * RegistryKeyFactory, so created operations share no state.
 */
using Epic.Release.Diagnostics;
using Epic.Release.Windows;

namespace DorroRio.PoolManager.Shared.Distributed.Actions
{
	public class CitrixRegistryOperationFactory : ObservableOperationFactoryBase
	{
		public override IObservableOperation Create()
		{
			return new CitrixRegistryObservableOperation(new CitrixRegistryHelper(new RegistryKeyFactory()));
		}
	}
}
