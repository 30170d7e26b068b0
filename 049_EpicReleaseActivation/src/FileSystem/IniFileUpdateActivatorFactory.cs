/*
 * Creates an IniFileUpdateActivator from a typed INI configuration; the create context plays no
 * part in the result.
 */
using System;

namespace Epic.Release.Activation.FileSystem
{
	/// <summary>
	/// Factory for providing a configured IniFileUpdateActivator
	/// </summary>
	public class IniFileUpdateActivatorFactory : ComponentActivatorFactoryBase<IIniFileUpdateActivatorConfiguration>
	{
		/// <inheritdoc />
		protected internal override IComponentActivator Create(
			IIniFileUpdateActivatorConfiguration configuration,
			IComponentActivatorFactoryCreateContext componentActivatorFactoryCreateContext)
		{
			// Needed because the activator's public constructor reads configuration.Path before
			// its own null check.
			if (configuration == null)
			{
				throw new ArgumentNullException("configuration");
			}

			return new IniFileUpdateActivator(configuration);
		}
	}
}
