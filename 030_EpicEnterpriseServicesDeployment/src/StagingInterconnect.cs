namespace Epic.EnterpriseServices.Deployment
{
    /// <summary>
    /// A staging Interconnect: the MSI product installed on the machine from which the instances are made, as its
    /// product registration tells it.
    /// </summary>
    internal class StagingInterconnect
    {
        internal string DisplayName { get; set; }

        internal string DisplayVersion { get; set; }

        /// <summary>The MSI product code, "{GUID}".</summary>
        internal string ProductCode { get; set; }

        /// <summary>The folder the product is installed in.</summary>
        internal string Location { get; set; }

        /// <summary>The RestrictFeatures flag of the install (an MCM install); null when its config can't be read.</summary>
        internal bool? HasRestrictedFeatures { get; set; }
    }
}
