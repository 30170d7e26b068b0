using System;
using System.Threading.Tasks;

namespace Epic.Release.Threading.Global
{
	/// <summary>
	/// Obtains a synchronizer through its interface.
	/// </summary>
	public static class IGlobalSynchronizerHelper
	{
		public static Task<IDisposable> ObtainAsync(IGlobalSynchronizer synchronizer) => synchronizer.ObtainAsync();
	}
}
