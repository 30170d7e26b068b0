using System;
using Epic.Release.Data;

namespace Epic.Release.Distributed.ActionData
{
    /// <summary>
    /// Data transfer for downloading executables specific to only feature upgrades 
    /// </summary>
    [Serializable]
    public class DownloadFeaturePackageData : DownloadFileData
    {
        /// <summary>
        /// The feature id of this feature
        /// </summary>
        public int FeatureId { get; set; }

        /// <summary>
        /// Optional configuration of a custom processor to determine already installed status for feature checks 
        /// </summary>
        public SerializedBuilderSpecification FeatureCheckConfiguration { get; set; }
    }
}
