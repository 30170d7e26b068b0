using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.EpicLicensedFeature
{
	/// <summary>
	/// Licensed features where one can specify which ones pertain to gather data in order to receive a response.
	/// </summary>
	[Serializable, DataContract]
	public class EpicLicensedFeatureIsSystemEnabledRequest : IEpicLicensedFeatureIsSystemEnabledRequest
	{
		/// <summary>
		/// The sequence is stored as given, not copied, and is enumerated only when serialized, so
		/// a lazy query runs at that point.
		/// </summary>
		public EpicLicensedFeatureIsSystemEnabledRequest(IEnumerable<string> features)
		{
			Features = features;
		}
		
		[DataMember]
		public IEnumerable<string> Features { get; set; }
	}

	/// <summary>
	/// Response containing a collection of which licensed features are enabled and not enabled for a given Epic environment.
	/// </summary>
	[Serializable, DataContract]
	public sealed class EpicLicensedFeatureIsSystemEnabledResponse : IEpicLicensedFeatureIsSystemEnabledResponse
	{
		/// <summary>
		/// Feature names map to enabled flags; a feature missing from the dictionary has no
		/// reported state.
		/// </summary>
		[DataMember]
		public Dictionary<string, bool> EpicLicensedFeatures { get; set; }
	}
}
