/*
 * Checks for the client install by opening the 32-bit view of HKEY_LOCAL_MACHINE and calling
 * PrerequisiteHelper.IsCitrixInstalled. A found install is reported as verbose output. A missing
 * install, or any exception while reading, is reported as an error instead of being thrown.
 */
using System;
using Epic.Release.Diagnostics;
using Epic.Release.Windows;
using Microsoft.Win32;

namespace DorroRio.PoolManager.Shared.Distributed.Actions
{
	public class TestCitrix : ObservableOperationBase
	{
		private readonly RegistryKeyFactory _registryKeyFactory;

		public TestCitrix()
			: this(new RegistryKeyFactory())
		{
		}

		public TestCitrix(RegistryKeyFactory registryKeyFactory)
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
						// Returning inside the using block still disposes the base key.
						return;
					}

					OnError(Knowledgebase.GetCitrixNotInstalledError(this));
				}
			}
			// ReSharper disable once CatchAllClause
			catch (Exception ex)
			{
				OnError(Knowledgebase.GetCitrixRegistryError(ex, this));
			}
		}
	}
}
