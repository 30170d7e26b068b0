using Epic.Release.Data;

namespace Epic.Release.Deployment
{
	/// <summary>
	/// Asset builder context for packages installers.
	/// </summary>
	internal class InstallerBuildContextProvider : IBuildContextProvider
	{
		/// <summary>
		/// Downtime tolerant state of compposite assemblie.
		/// </summary>
		private readonly bool _isDowntimeTolerant;

		/// <summary>
		/// Initializes a new instance of the <see cref="InstallerBuildContextProvider"/> class.
		/// </summary>
		/// <param name="isDowntimeTolerant">Downtime tolerance for composite assemblies.</param>
		public InstallerBuildContextProvider(bool isDowntimeTolerant)
		{
			// This is the only value the provider ever hands to builders.
			_isDowntimeTolerant = isDowntimeTolerant;
		}

		/// <summary>
		/// Gets the AssetBuilder context for the packages in the parent resource.
		/// </summary>
		/// <returns>Context for the asset builder.</returns>
		public object[] GetContext()
		{
			// The array always holds one element, the boxed downtime flag, so consumers find it at
			// index 0.
			return new object[] { _isDowntimeTolerant };
		}
	}
}
