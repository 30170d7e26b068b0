/*
 * Passes if either install marker is found in the 32-bit view of HKEY_LOCAL_MACHINE. It checks
 * IsCitrixInstalled first and stops at the first match. A not-installed error is raised only when
 * both probes come back false. Any exception during the reads becomes a registry error instead.
 */
using System;
using Epic.Release.Diagnostics;
using Epic.Release.Windows;
using Microsoft.Win32;

namespace DorroRio.PoolManager.Shared.Distributed.Actions
{
	[Obsolete("Relies on checking registry paths made obsolete with newer versions of Horizon Client. Consider using TestHorizonView or creating a new operation.")]
	public class TestCitrixOrVmWare : ObservableOperationBase
	{
		private readonly RegistryKeyFactory _registryKeyFactory;

		public TestCitrixOrVmWare()
			: this(new RegistryKeyFactory())
		{
		}

		public TestCitrixOrVmWare(RegistryKeyFactory registryKeyFactory)
		{
			_registryKeyFactory = registryKeyFactory ?? throw new ArgumentNullException(nameof(registryKeyFactory));
		}

		public override void Execute()
		{
			try
			{
				using (var key = _registryKeyFactory.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
				{
					if (PrerequisiteHelper.IsCitrixInstalled(key))
					{
						OnVerbose("Citrix ICA client is installed");
						return;
					}

					// Reached only when the first probe finds nothing, so a machine with both
					// clients reports only the first.
					if (PrerequisiteHelper.IsVmWareInstalled(key))
					{
						OnVerbose("VMWare Horizon Client is installed");
						return;
					}

					OnError(Knowledgebase.GetCitrixOrVmWareNotInstalledError(this));
				}
			}
			// ReSharper disable once CatchAllClause
			catch (Exception ex)
			{
				// An exception from the first probe lands here, so the second probe is then never
				// tried.
				OnError(Knowledgebase.GetCitrixOrVmWareRegistryError(ex, this));
			}
		}
	}
}
