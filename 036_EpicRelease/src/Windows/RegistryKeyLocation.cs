using System;
using Microsoft.Win32;

namespace Epic.Release.Windows
{
	[Serializable]
	public class RegistryKeyLocation : IRegistryKeyLocation
	{
		public RegistryHive Hive { get; set; }
		public RegistryView View { get; set; }
		public string Path { get; set; }

		public override string ToString() => Hive + "\\" + Path + " (" + View + ")";
	}
}
