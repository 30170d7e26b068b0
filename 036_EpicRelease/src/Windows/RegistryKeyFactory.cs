using System;
using Microsoft.Win32;

namespace Epic.Release.Windows
{
	/// <summary>
	/// Opens registry keys as IRegistryKey / IReadOnlyRegistryKey.
	/// </summary>
	public class RegistryKeyFactory
	{
		public virtual IRegistryKey OpenBaseKey(RegistryHive hive, RegistryView view)
		{
			return new RegistryKeyAdapter(RegistryKey.OpenBaseKey(hive, view));
		}

		/// <summary>
		/// Opens the key at the location for reading, or returns null when it does not exist.
		/// </summary>
		public virtual IReadOnlyRegistryKey OpenKeyReadOnly(IRegistryKeyLocation location)
		{
			if (location == null)
			{
				throw new ArgumentNullException(nameof(location));
			}

			var baseKey = OpenBaseKey(location.Hive, location.View);
			if (string.IsNullOrEmpty(location.Path))
			{
				return baseKey;
			}

			using (baseKey)
			{
				return baseKey.OpenSubKeyReadOnly(location.Path);
			}
		}
	}
}
