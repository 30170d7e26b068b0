using System;

namespace Epic.Release.Windows
{
	[Serializable]
	public class RegistryEntryLocation : IRegistryEntryLocation
	{
		public RegistryKeyLocation KeyLocation { get; set; } = new RegistryKeyLocation();
		public string Name { get; set; }

		IRegistryKeyLocation IRegistryEntryLocation.KeyLocation => KeyLocation;
	}
}
