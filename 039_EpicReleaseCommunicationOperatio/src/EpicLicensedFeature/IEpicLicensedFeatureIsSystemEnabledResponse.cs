using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.EpicLicensedFeature
{
    /// <summary>
    /// Response that is used to return a list of Epic owned features that are enabled in the ODB system.
    /// </summary>
    public interface IEpicLicensedFeatureIsSystemEnabledResponse
    {
        /// <summary>
        /// List of licensed features that are enabled in the ODB system
        /// </summary>
        [DataMember]
        Dictionary<string, bool> EpicLicensedFeatures { get; set; }
    }
}
