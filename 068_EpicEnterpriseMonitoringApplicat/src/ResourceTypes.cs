/*
 * Resource kinds with explicit numeric values. XmlEnum makes XmlSerializer write and read each
 * member as its number string, such as "16" for SQLDatabase, so stored XML does not depend on
 * member names. Description supplies display text, which can differ from the name, as "Relay" does
 * for BusinessContinuityAccess.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    /// <summary>
    /// Enumerates the possible values for ResourceType (the "feature" that the resource provides)
    /// </summary>
    public enum ResourceTypes
    {
        /// <summary>
        /// These two members carry a SettingBasedDescription instead of a fixed Description: a
        /// setting name, a value to test it against, one text for a match and one for no match.
        /// </summary>
        [SettingBasedDescription(SettingName = "MumpsEngineName", TestValue = "GT.M", DescriptionIfMatch = "GT.M Host", DescriptionIfNoMatch = "ODB Host")]
        [XmlEnum("1")]
        CacheHost = 1,

        [SettingBasedDescription(SettingName = "MumpsEngineName", TestValue = "GT.M", DescriptionIfMatch = "GT.M Instance", DescriptionIfNoMatch = "ODB Instance")]
        [XmlEnum("2")]
        CacheInstance = 2,

        [Description("Epic Environment")]
        [XmlEnum("3")]
        EpicEnvironment = 3,

        [Description("Other")]
        [XmlEnum("4")]
        Other = 4,

        [Description("Windows Host")]
        [XmlEnum("5")]
        WindowsHost = 5,
        
        [Description("Interconnect")]
        [XmlEnum("7")]
        Interconnect = 7,

        [Description("EPS")]
        [XmlEnum("8")]
        EpicPrintService = 8,
        
        [Description("Blob")]
        [XmlEnum("10")]
        Blob = 10,

        [Description("Relay")]
        [XmlEnum("11")]
        BusinessContinuityAccess = 11,
        
        [Description("CitrixFarm")]
        [XmlEnum("12")]
        CitrixFarm = 12,

        [Description("Hyperspace Web")]
        [XmlEnum("13")]
        HyperspaceWeb = 13,

        [Description("Welcome Kiosk")]
        [XmlEnum("14")]
        WelcomeKiosk = 14,

        [Description("vSphere Host")]
        [XmlEnum("15")]
        vSphereHost = 15,

        [Description("SQL Database")]
        [XmlEnum("16")]
        SQLDatabase = 16,

        [Description("Stargate Client")]
        [XmlEnum("17")]
        StargateClient = 17,
        // Members its callers in other versions use.
        All = 18,
        /// <summary>
        /// From All = 18 onward, members have no XmlEnum or Description, so XmlSerializer writes
        /// their names rather than numbers.
        /// </summary>
        WCFService = 19,
        EpicRelayService = 20,
        VSphere = 21,
        SqlServer = 22,
        Server = 23,
        HostItem = 24,
        ComputerResourceType = 25,
        HIEnterpriseIntegration = 26,
        LogType = 27,
        Unregistered = 28,
        Failure = 29,
        DiscDrive = 30,
        PerfCounter = 31,
        Host = 32,
        Machine = 33,
        ServiceInstance = 34
    }
}
