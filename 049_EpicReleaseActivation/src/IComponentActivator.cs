using Epic.Release.Diagnostics;

namespace Epic.Release.Activation
{
	/// <summary>
	/// Defines an activator that activates (i.e. turns on) a component with specific configurations.
	/// </summary>
	public interface IComponentActivator : IAutomationObservable
	{
		/// <summary>
		/// Determines whether a component activator is performing its actions in WhatIf mode,
		/// which will ignore certain steps. Implementations of component activators should respect this.
		/// </summary>
		bool WhatIf { get; set; }

		/// <summary>
		/// Activate the component activator. Ideally, activation should occur within the same operating procedure context.
		/// </summary>
		/// <returns>A value indicating whether or not the activation was successful.</returns>
		bool Activate();
	}
}
