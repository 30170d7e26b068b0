/*
 * Runs CitrixRegistryHelper.SetCitrixSettings as an observable operation, with the helper's
 * messages forwarded while it runs. Any exception is turned into a configuration-registry error
 * followed by a debug entry, rather than being allowed to propagate out of Execute.
 */
using System;
using Epic.Release.Diagnostics;

namespace DorroRio.PoolManager.Shared.Distributed.Actions
{
	internal class CitrixRegistryObservableOperation : ObservableOperationBase
	{
		private readonly CitrixRegistryHelper _citrixRegistryHelper;

		public CitrixRegistryObservableOperation(CitrixRegistryHelper citrixRegistryHelper)
		{
			_citrixRegistryHelper = citrixRegistryHelper ?? throw new ArgumentNullException(nameof(citrixRegistryHelper));
		}

		public override void Execute()
		{
			try
			{
				using (SubscribeTo(_citrixRegistryHelper))
				{
					_citrixRegistryHelper.SetCitrixSettings();
				}
			}
			// ReSharper disable once CatchAllClause
			catch (Exception ex)
			{
				// The error entry goes out first, and the raw exception is then logged at debug
				// level.
				OnError(Knowledgebase.GetConfigRegistryError(ex, this));
				OnDebug(ex);
			}
		}
	}
}
