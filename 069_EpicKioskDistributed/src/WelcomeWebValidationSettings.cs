using System.Collections.Generic;

namespace Epic.Kiosk.Distributed
{
	/// <summary>
	/// Serializable so settings can be passed or stored as a whole; Instances must be set before
	/// constructing the validation set.
	/// </summary>
	[System.Serializable]
	public class WelcomeWebValidationSettings
	{ 
		/// <summary>
		/// A collection of <see cref="WelcomeWebInstance"/> storing the web instances of the service.
		/// </summary>
		public IReadOnlyCollection<WelcomeWebInstance> Instances { get; set; }
	}
}
