/*
 * Settings for the validation set: the instances to check and whether health checks run.
 */
using System.Collections.Generic;

namespace Epic.Reporting.Analytical.BIRestfulWebServer.Distributed
{
    public class BIRestfulValidationSettings
    {
        public IReadOnlyCollection<BIRestfulInstance> Instances { get; set; }

        public bool SupportsHealthApi { get; set; }
    }
}
