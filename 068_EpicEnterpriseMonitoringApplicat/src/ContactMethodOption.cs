namespace Epic.EnterpriseMonitoring.ApplicationData
{
    /// <summary>
    /// The possible options for getting alert notifications
    /// </summary>
    public enum ContactMethodOption
    {
        /// <summary>
        /// send an email
        /// </summary>
        email,

        /// <summary>
        /// send a page
        /// </summary>
        page,

        /// <summary>
        /// send both an email and a page
        /// </summary>
        both,

        /// <summary>
        /// send neither an email nor a page
        /// </summary>
        none,
        /// <summary>
        /// logs alarm to the SNMP trap log
        /// </summary>
        trap,
        // Members its callers in other versions use.
        Trap,
        EmailOnly,
        Both,
        PagerOnly
    }
}
