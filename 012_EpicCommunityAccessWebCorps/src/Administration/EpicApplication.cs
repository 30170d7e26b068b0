namespace Epic.CommunityAccess.WebCorps.Administration
{
    /// <summary>
    /// An enum for Epic Applications.
    /// </summary>
    public enum EpicApplication
    {
        /// <summary>
        /// EpicCareLink.
        /// </summary>
        EpicCareLink,

        /// <summary>
        /// EpicWeb.
        /// </summary>
        EpicWeb,

        /// <summary>
        /// ExecutiveDashboards.
        /// </summary>
        ExecutiveDashboards,

        /// <summary>
        /// HealthyPlanetLink.
        /// </summary>
        HealthyPlanetLink,

        /// <summary>
        /// OutReach.
        /// </summary>
        OutReach,

        /// <summary>
        /// TapestryLink.
        /// </summary>
        TapestryLink,

        /// <summary>
        /// MyChart.
        /// </summary>
        MyChart
    }
}
