namespace Epic.CommunityAccess.WebCorps.Administration
{
    using System;

    /// <summary>
    /// Tracking enum for instance updates.
    /// </summary>
    [Flags]
    public enum InstanceUpdateTracking
    {
        /// <summary>
        /// The instance update is not tracked.
        /// </summary>
        None = 0,

        /// <summary>
        /// The IIS application update tracked.
        /// </summary>
        IisApplicationUpdated = 1,

        /// <summary>
        /// The IIS web site update tracked.
        /// </summary>
        IisWebSiteUpdated = 1 << 1,

        /// <summary>
        /// The default locale update tracked.
        /// </summary>
        DefaultLocaleUpdated = 1 << 2,

        /// <summary>
        /// The selected locales update tracked.
        /// </summary>
        SelectedLocalesUpdated = 1 << 3,

        /// <summary>
        /// The epic environment update tracked.
        /// </summary>
        EpicEnvironmentUpdated = 1 << 4,

        /// <summary>
        /// The directory update tracked.
        /// </summary>
        DirectoryUpdated = 1 << 5,

        /// <summary>
        /// The error log directory path update tracked.
        /// </summary>
        ErrorLogDirectoryPathUpdated = 1 << 6,

        /// <summary>
        /// The load balancer host name update tracked.
        /// </summary>
        LoadBalancedHostNameUpdated = 1 << 7,

        /// <summary>
        /// The theme update tracked.
        /// </summary>
        ThemeUpdated = 1 << 8,

        /// <summary>
        /// The TraceX update tracked.
        /// </summary>
        TraceXUpdated = 1 << 9,

        /// <summary>
        /// The affiliates update tracked.
        /// </summary>
        AffiliatesUpdated = 1 << 10,

        /// <summary>
        /// The MyChart.ini file update tracked.
        /// </summary>
        MyChartIniFileUpdated = 1 << 11,

        /// <summary>
        /// The MyChart customizations directory update tracked.
        /// </summary>
        MyChartCustomizationsUpdated = 1 << 12,

        /// <summary>
        /// The MyChart instanceSpecific directory update tracked.
        /// </summary>
        MyChartInstanceSpecificUpdated = 1 << 13,

        /// <summary>
        /// The MyChart SSO update tracked.
        /// </summary>
        MyChartSSOUpdated = 1 << 14
    }
}
