using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.EpicLicensedFeature
{
    /// <summary>
    /// Information used to return a list of Epic owned features that are enabled in the ODB system.
    /// </summary>
    public interface IEpicLicensedFeatureIsSystemEnabledRequest
    {
        /// <summary>
        /// List of features to check whether they are enabled in the ODB system
        /// </summary>
        [DataMember]
        IEnumerable<string> Features { get; set; }
    }
}
