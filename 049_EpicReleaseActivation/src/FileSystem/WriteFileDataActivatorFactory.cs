/*
 * Wraps a typed file-write configuration in a new WriteFileDataActivator; the create context is
 * not used.
 */
using System;

namespace Epic.Release.Activation.FileSystem
{
	/// <summary>
	/// Class to create instances of the <see cref="WriteFileDataActivator"/>.
	/// </summary>
	public class WriteFileDataActivatorFactory : ComponentActivatorFactoryBase<IWriteFileDataActivatorConfiguration>
	{
		/// <inheritdoc />
		protected internal override IComponentActivator Create(
			IWriteFileDataActivatorConfiguration configuration,
			IComponentActivatorFactoryCreateContext componentActivatorFactoryCreateContext)
		{
			// The activator's constructor stores the configuration without checking it, so null is
			// stopped only here.
			if (configuration == null)
			{
				throw new ArgumentNullException("configuration");
			}

			return new WriteFileDataActivator(configuration);
		}
	}
}
