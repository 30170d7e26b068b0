/*
 * Holds the inputs for the MyChart validation set: the instances to check, whether SSL is
 * required, and the major version.
 */
using System.Collections.Generic;
using Epic.Release.Administration.Web;
using Epic.Release.Versioning;

namespace Epic.PatientAccess.Distributed
{
    [System.Serializable]
    public class MyChartValidationSettings
    {
        public IEnumerable<WebApplicationWebsiteModel> Instances { get; set; }

        public bool SslRequired { get; set; }

        public MajorVersion Version { get; set; }
    }
}
